/*
 * Keeps a chat transcript in a ChatViewModel that serves as the view's DataContext. Sending adds
 * the user's line to the transcript, prefixed with the shared user name, then raises Send with the
 * question and clears the box. The host's answers arrive through AddTexts and are added to the
 * same list.
 */
using System.Windows;
using WpfControls.ViewModel;

namespace WpfControls
{
    /// <summary>
    /// Sends the user's question to the host, which answers with AddTexts.
    /// </summary>
    public partial class AiDialog : WPFControl
    {
        private readonly ChatViewModel _viewModel = new ChatViewModel();

        public AiDialog()
        {
            InitializeComponent();
            DataContext = _viewModel;
        }

        public void AddTexts(string text)
        {
            _viewModel.Messages.Add(text);
        }

        private void OnSend(object sender, RoutedEventArgs e)
        {
            // When Name is "Ann" and the question is "Hi", the transcript line is "Ann: Hi".
            _viewModel.Messages.Add(Helpers.UserInfo.Name + ": " + Question.Text);
            RaiseWPFControlEvent("Send", Question.Text);
            // The box is cleared only after the event is raised, so Send still carries the
            // question.
            Question.Text = "";
        }
    }
}
