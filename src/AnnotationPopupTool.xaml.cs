/*
 * Collects annotation rows one at a time with AddAnnotProperties, then shows them all at once with
 * MakeTextPopupItems. Each row's Tag keeps the annotation's index for the Annot event.
 */
using System.Collections.Generic;
using System.Windows.Controls;

namespace WpfControls
{
    /// <summary>
    /// Lists the annotations under the pointer; choosing one raises Annot with its index.
    /// </summary>
    public partial class AnnotationPopupTool : WPFControl
    {
        public AnnotationPopupTool()
        {
            InitializeComponent();
        }

        private readonly List<ListBoxItem> _items = new List<ListBoxItem>();

        public void AddAnnotProperties(int annotIdx, int annotType, string annotProperties)
        {
            // For annotType 2 with properties "color=red", the text is the "AnnotType2" resource
            // followed by ": color=red"; FindResource throws when the key does not exist.
            _items.Add(new ListBoxItem { Content = FindResource("AnnotType" + annotType) + ": " + annotProperties, Tag = annotIdx });
        }

        public void MakeTextPopupItems()
        {
            // The list is shown from a copy, so clearing the buffer leaves the shown list intact
            // and the next batch starts empty.
            Annot.ItemsSource = _items.ToArray();
            _items.Clear();
        }
    }
}
