/*
 * Holds one WatermarkItem, which starts at size 48 and opacity 0.5, and binds it to the window
 * when it loads. On Apply, WPFControlEvent is raised with the name "Watermark" and a value made of
 * key=value pairs built from the item. The window then closes.
 */
using System;
using System.Globalization;
using System.Windows;

namespace WpfControls
{
    /// <summary>
    /// Edits a watermark over the page thumbnail; Apply hands it to the host.
    /// </summary>
    public partial class WatermarkWindow : Window
    {
        public WatermarkItem _WatermarkItem = new WatermarkItem { FontSize = 48, Opacity = 0.5 };

        public WatermarkWindow()
        {
            InitializeComponent();
        }

        public event EventHandler<WPFControlEventArgs> WPFControlEvent;

        public void SetDocPage(string page)
        {
            _WatermarkItem.Pages = page;
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // The item has no change notification, so values written before Loaded, such as Pages
            // from SetDocPage, are what the bindings first show.
            DataContext = _WatermarkItem;
        }

        private void OnApply(object sender, RoutedEventArgs e)
        {
            EventHandler<WPFControlEventArgs> handler = WPFControlEvent;
            if (handler != null)
            {
                // Invariant culture keeps the decimal point, so the defaults with Text "X" and
                // Pages "1-3" give "text=X;size=48;opacity=0.5;pages=1-3". A null Text gives
                // "text=;".
                handler(this, new WPFControlEventArgs("Watermark", string.Format(CultureInfo.InvariantCulture, "text={0};size={1};opacity={2};pages={3}",
                    _WatermarkItem.Text, _WatermarkItem.FontSize, _WatermarkItem.Opacity, _WatermarkItem.Pages)));
            }
            // The window closes even when no handler is attached, and then the edit is dropped.
            Close();
        }
    }

    public class WatermarkItem
    {
        public string Text { get; set; }

        public double FontSize { get; set; }

        public double Opacity { get; set; }

        public string Pages { get; set; }

        public string ThumbnailImage { get; set; }
    }
}
