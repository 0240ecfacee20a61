/*
 * Wraps a MenuList and passes WPFControlEvent subscriptions, group selection and list updates to
 * it.
 */
using System;

namespace WpfControls
{
    public class CMenuListProxy : CManagedObjectProxy
    {
        public CMenuListProxy()
            : base(new MenuList())
        {
        }

        private MenuList List
        {
            get { return (MenuList)Target; }
        }

        public void AddEventHandler(CWPFControlEventHandlerProxy WPFControlEventHandler)
        {
            // A null Target casts to a null delegate, so nothing is attached.
            EventHandler<WPFControlEventArgs> handler = (EventHandler<WPFControlEventArgs>)WPFControlEventHandler.Target;
            List.WPFControlEvent += handler;
        }

        public void RemoveEventHandler(CWPFControlEventHandlerProxy WPFControlEventHandler)
        {
            EventHandler<WPFControlEventArgs> handler = (EventHandler<WPFControlEventArgs>)WPFControlEventHandler.Target;
            List.WPFControlEvent -= handler;
        }

        public void SetGroup(int group, int param, string param2)
        {
            // SetGroup takes an extra string that UpdateList does not; all arguments pass through
            // unchanged.
            List.SetGroup(group, param, param2);
        }

        public void UpdateList(int group, int param)
        {
            List.UpdateList(group, param);
        }
    }
}
