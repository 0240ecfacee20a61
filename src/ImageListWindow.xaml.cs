using System.Collections.Generic;
using System.IO;
using System.Windows;

namespace WpfControls
{
    /// <summary>
    /// Lists the images of a folder; OK keeps the chosen one's path.
    /// </summary>
    public partial class ImageListWindow : Window
    {
        public ImageListWindow()
        {
            InitializeComponent();
        }

        protected string SelectedPath { get; private set; }

        protected void LoadImages(string folder)
        {
            List<string> files = new List<string>();
            if (Directory.Exists(folder))
            {
                foreach (string pattern in new string[] { "*.png", "*.jpg", "*.bmp" })
                {
                    files.AddRange(Directory.GetFiles(folder, pattern));
                }
            }
            Images.ItemsSource = files;
        }

        private void OnOK(object sender, RoutedEventArgs e)
        {
            SelectedPath = Images.SelectedItem as string;
            Close();
        }
    }

    /// <summary>
    /// Chooses a stamp image from the host's seal folder.
    /// </summary>
    public class DigitalStampWindow : ImageListWindow
    {
        public DigitalStampWindow(string sealpath)
        {
            LoadImages(sealpath);
        }

        public string SelectedStampPath
        {
            get { return SelectedPath; }
        }
    }

    /// <summary>
    /// Chooses a sticker from the Stickers folder beside the assembly.
    /// </summary>
    public class StickerWindow : ImageListWindow
    {
        public StickerWindow()
        {
            LoadImages(Path.Combine(Path.GetDirectoryName(typeof(StickerWindow).Assembly.Location), "Stickers"));
        }

        public string ResultFullPath
        {
            get { return SelectedPath; }
        }
    }

    /// <summary>
    /// Chooses a merge template from the folder that the host gives.
    /// </summary>
    public class MergeListThumbnailView : ImageListWindow
    {
        public string selecttemplate
        {
            get { return SelectedPath; }
        }

        public void SetTemplatePath(string path)
        {
            LoadImages(path);
        }
    }
}
