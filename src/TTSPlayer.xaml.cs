namespace WpfControls
{
    /// <summary>
    /// Controls the reading aloud and shows the text being read.
    /// </summary>
    public partial class TTSPlayer : WPFControl
    {
        public TTSPlayer()
        {
            InitializeComponent();
        }

        public void SetText(string text)
        {
            ReadText.Text = text;
        }
    }
}
