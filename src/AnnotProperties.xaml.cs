/*
 * Edits the properties of an annotation or of edited text, shown as key/value rows. The host fills
 * the rows from "key=value;..." strings, and SetPropertyMode picks which of the two views is
 * visible. A value whose text changed when its box loses focus is raised as an event named by the
 * property key. Every panel raises through one static event, so a single subscription hears all of
 * them.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace WpfControls
{
    /// <summary>
    /// The properties of the selected annotation (mode 0) or of the edited text (mode 1).
    /// </summary>
    public partial class AnnotProperties : WPFControl
    {
        public AnnotProperties()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Static: the proxy's handler hears every panel.
        /// </summary>
        public static new event EventHandler<WPFControlEventArgs> WPFControlEvent;

        /// <summary>
        /// The override sends events to the static event, with the panel as sender, so the base
        /// class's per-instance event is never raised from here.
        /// </summary>
        protected override void RaiseWPFControlEvent(string name, string value)
        {
            EventHandler<WPFControlEventArgs> handler = WPFControlEvent;
            if (handler != null)
            {
                handler(this, new WPFControlEventArgs(name, value));
            }
        }

        /// <summary>
        /// annotType (0 to 5) picks the header AnnotType{annotType}.
        /// </summary>
        public void SetAnnotProperties(int annotType, string annotProperties)
        {
            // A resource reference rather than a copied string, so the header follows later
            // changes to the resource; annotType 3 looks up "AnnotType3".
            AnnotHeader.SetResourceReference(TextBlock.TextProperty, "AnnotType" + annotType);
            // A null string gives an empty list, and so no rows.
            _annotItems.ItemsSource = Helpers.ParseProperties(annotProperties);
        }

        public void SetTextEditProperties(string properties)
        {
            _textEditItems.ItemsSource = Helpers.ParseProperties(properties);
        }

        public void SetPropertyMode(int mode)
        {
            ShowOnly(_modes, mode);
        }

        private void OnValueLostFocus(object sender, RoutedEventArgs e)
        {
            TextBox box = (TextBox)sender;
            PropertyItem item = (PropertyItem)box.DataContext;
            // Leaving a box without changing it raises nothing.
            if (box.Text != item.Value)
            {
                // The row's value is updated before raising, so a second loss of focus without a
                // new edit does not raise again.
                item.Value = box.Text;
                RaiseWPFControlEvent(item.Key, box.Text);
            }
        }
    }
}
