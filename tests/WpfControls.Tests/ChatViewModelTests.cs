/*
 * Checks that CheckReadyToWork raises the static change event on each call, and that it is ready
 * only with an open document and a non-empty user name.
 */
using System.Collections.Generic;
using WpfControls.ViewModel;
using Xunit;

namespace WpfControls.Tests
{
    public class ChatViewModelTests
    {
        [Fact]
        public void ReadyOnlyWithAnOpenDocumentAndAUserName()
        {
            List<bool> seen = new List<bool>();
            // The handler reads the property while the event fires, so seen records the value just
            // set.
            ChatViewModel.StaticPropertyChanged += (sender, e) => seen.Add(ChatViewModel.IsReadyToWork);
            Helpers.UserInfo.Name = "Alice";
            Helpers.DocumentInfo.IsOpened = false;
            ChatViewModel.CheckReadyToWork();
            Helpers.DocumentInfo.IsOpened = true;
            ChatViewModel.CheckReadyToWork();
            Helpers.UserInfo.Name = "";
            ChatViewModel.CheckReadyToWork();

            // The three calls each flip the state: closed, then open, then an empty name.
            Assert.Equal(new List<bool> { false, true, false }, seen);
        }
    }
}
