/*
 * Wraps one AnnotationPopupTool so native code can attach WPFControlEvent handlers, add annotation
 * entries by index, type and property string, and then have the tool build its text popup items.
 */
using System;

namespace WpfControls
{
    public class CAnnotationPopupToolProxy : CManagedObjectProxy
    {
        public CAnnotationPopupToolProxy()
            : base(new AnnotationPopupTool())
        {
        }

        private AnnotationPopupTool Tool
        {
            get { return (AnnotationPopupTool)Target; }
        }

        public void AddEventHandler(CWPFControlEventHandlerProxy WPFControlEventHandler)
        {
            // The handler proxy must hold an EventHandler<WPFControlEventArgs> as its Target; a
            // null Target subscribes nothing.
            EventHandler<WPFControlEventArgs> handler = (EventHandler<WPFControlEventArgs>)WPFControlEventHandler.Target;
            Tool.WPFControlEvent += handler;
        }

        public void RemoveEventHandler(CWPFControlEventHandlerProxy WPFControlEventHandler)
        {
            EventHandler<WPFControlEventArgs> handler = (EventHandler<WPFControlEventArgs>)WPFControlEventHandler.Target;
            // Removal matches by delegate equality, so it detaches only if the proxy still holds
            // the delegate that was added.
            Tool.WPFControlEvent -= handler;
        }

        public void AddAnnotProperties(int annotIdx, int annotType, string annotProperties)
        {
            Tool.AddAnnotProperties(annotIdx, annotType, annotProperties);
        }

        public void MakeTextPopupItems()
        {
            Tool.MakeTextPopupItems();
        }
    }
}
