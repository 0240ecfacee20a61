using System.Windows.Controls;

namespace WpfControls
{
    /// <summary>
    /// A sample text for the host to place.
    /// </summary>
    public partial class SampleContent : UserControl
    {
        public SampleContent()
        {
            InitializeComponent();
        }
    }
}
