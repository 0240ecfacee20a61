/*
 * Wraps one AiDialog created with the proxy, so native callers can subscribe to its
 * WPFControlEvent and pass it keys, size and text. Two calls do not touch the dialog: SetUserInfo
 * writes the shared Helpers.UserInfo, and CheckReadyToWork calls the static ChatViewModel.
 */
using System;

namespace WpfControls
{
    public class CAiDialogProxy : CManagedObjectProxy
    {
        public CAiDialogProxy()
            : base(new AiDialog())
        {
        }

        private AiDialog Dialog
        {
            get { return (AiDialog)Target; }
        }

        public void AddEventHandler(CWPFControlEventHandlerProxy WPFControlEventHandler)
        {
            // The explicit cast turns a null Target into a null delegate, which += ignores; a
            // Target of any other delegate type throws InvalidCastException.
            EventHandler<WPFControlEventArgs> handler = (EventHandler<WPFControlEventArgs>)WPFControlEventHandler.Target;
            Dialog.WPFControlEvent += handler;
        }

        public void RemoveEventHandler(CWPFControlEventHandlerProxy WPFControlEventHandler)
        {
            EventHandler<WPFControlEventArgs> handler = (EventHandler<WPFControlEventArgs>)WPFControlEventHandler.Target;
            Dialog.WPFControlEvent -= handler;
        }

        public void TransferKeyMessage(uint key)
        {
            // In the default unchecked context, a key above int.MaxValue wraps to a negative
            // value, e.g. 0x80000000 becomes -2147483648.
            Dialog.TransferKeyMessage((int)key);
        }

        public void UpdateSize(int cx, int cy)
        {
            Dialog.UpdateSize(cx, cy);
        }

        public void SetUserInfo(string userName, string userImgPath)
        {
            // These values go into static state, so every reader of Helpers.UserInfo sees them,
            // not just this dialog.
            Helpers.UserInfo.Name = userName;
            Helpers.UserInfo.FigurePath = userImgPath;
        }

        public void AddTexts(string text)
        {
            Dialog.AddTexts(text);
        }

        public void CheckReadyToWork()
        {
            ViewModel.ChatViewModel.CheckReadyToWork();
        }
    }
}
