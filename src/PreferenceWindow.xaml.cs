/*
 * Shows the document information from an InfoGeneralItem that the host fills before the window is
 * shown. When IsEditor4 is true, OK compares the title, subject and author boxes with the values
 * the host gave and raises WPFControlEvent for each one that differs, named by the box. OK always
 * sets _result to "OK" and closes.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace WpfControls
{
    /// <summary>
    /// The document information; OK raises WPFControlEvent for each changed editable field.
    /// </summary>
    public partial class PreferenceWindow : Window
    {
        /// <summary>
        /// The host fills this before the window loads, and the window binds to it on Loaded.
        /// </summary>
        public InfoGeneralItem _infoGeneralItem = new InfoGeneralItem();
        public string _result;

        public PreferenceWindow()
        {
            InitializeComponent();
        }

        public event EventHandler<WPFControlEventArgs> WPFControlEvent;

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // InfoGeneralItem raises no change notifications, so the bindings read the host's
            // values at this point.
            DataContext = _infoGeneralItem;
        }

        private void OnOK(object sender, RoutedEventArgs e)
        {
            // Without IsEditor4, no change events are raised at all.
            if (_infoGeneralItem.IsEditor4)
            {
                RaiseIfChanged(DocInfo_Title, _infoGeneralItem.DocInfo_Title);
                RaiseIfChanged(DocInfo_Subject, _infoGeneralItem.DocInfo_Subject);
                RaiseIfChanged(DocInfo_Author, _infoGeneralItem.DocInfo_Author);
            }
            // OK is reported even when nothing changed.
            _result = "OK";
            Close();
        }

        private void RaiseIfChanged(TextBox box, string oldValue)
        {
            EventHandler<WPFControlEventArgs> handler = WPFControlEvent;
            // A null original counts as "", so an empty box against a null title raises nothing,
            // while "Report" against "Draft" raises an event.
            if (handler != null && box.Text != (oldValue ?? ""))
            {
                // The box's name is the event name, for example "DocInfo_Title".
                handler(this, new WPFControlEventArgs(box.Name, box.Text));
            }
        }
    }

    /// <summary>
    /// The document information as the host formats it.
    /// </summary>
    public class InfoGeneralItem
    {
        public string DocInfo_Title { get; set; }

        public string DocInfo_Subject { get; set; }

        public string DocInfo_Author { get; set; }

        public string DocInfo_CreationDate { get; set; }

        public string DocInfo_ModDate { get; set; }

        public string PDFInfo_NumPage { get; set; }

        public string PDFInfo_PageSize { get; set; }

        public string PDFInfo_PDFVersion { get; set; }

        public string PDFInfo_FilePath { get; set; }

        public string PDFInfo_FileSize { get; set; }

        public string SecInfo_SecurityMethods { get; set; }

        public string SecInfo_Print { get; set; }

        public string SecInfo_CopyContents { get; set; }

        public string SecInfo_Annotations { get; set; }

        public string SecInfo_DocAssembly { get; set; }

        public string SecInfo_FormField { get; set; }

        public bool IsEditor4 { get; set; }
    }
}
