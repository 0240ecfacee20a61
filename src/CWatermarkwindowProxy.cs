/*
 * Wraps a WatermarkWindow: native code sets the page and the thumbnail image, subscribes to
 * WPFControlEvent, and shows the window.
 */
using System;

namespace WpfControls
{
    public class CWatermarkwindowProxy : CManagedObjectProxy
    {
        public CWatermarkwindowProxy()
            : base(new WatermarkWindow())
        {
        }

        private WatermarkWindow Window
        {
            get { return (WatermarkWindow)Target; }
        }

        public string ShowDialog()
        {
            Window.ShowDialog();
            // Always returns null; nothing from the window is read back here.
            return null;
        }

        public void SetDocPage(string page)
        {
            Window.SetDocPage(page);
        }

        public void SetThumbnailImage(string imgpath)
        {
            // Writes the window's item field directly rather than through a method.
            Window._WatermarkItem.ThumbnailImage = imgpath;
        }

        public void AddEventHandler(CWPFControlEventHandlerProxy WPFControlEventHandler)
        {
            // A null Target casts to a null delegate, so nothing is attached.
            EventHandler<WPFControlEventArgs> handler = (EventHandler<WPFControlEventArgs>)WPFControlEventHandler.Target;
            Window.WPFControlEvent += handler;
        }

        public void RemoveEventHandler(CWPFControlEventHandlerProxy WPFControlEventHandler)
        {
            EventHandler<WPFControlEventArgs> handler = (EventHandler<WPFControlEventArgs>)WPFControlEventHandler.Target;
            Window.WPFControlEvent -= handler;
        }
    }
}
