/*
 * Wraps an AnnotProperties instance and passes it key, annotation-property, mode and text-edit
 * settings by plain delegation; event subscriptions go to the type rather than to the instance.
 */
using System;

namespace WpfControls
{
    public class CAnnotPropProxy : CManagedObjectProxy
    {
        public CAnnotPropProxy()
            : base(new AnnotProperties())
        {
        }

        private AnnotProperties Properties
        {
            get { return (AnnotProperties)Target; }
        }

        public void AddEventHandler(CWPFControlEventHandlerProxy WPFControlEventHandler)
        {
            // AnnotProperties here names the type, so this is a static event: the subscription is
            // not tied to this proxy's instance and is shared with every other subscriber.
            AnnotProperties.WPFControlEvent += (EventHandler<WPFControlEventArgs>)WPFControlEventHandler.Target;
        }

        public void RemoveEventHandler(CWPFControlEventHandlerProxy WPFControlEventHandler)
        {
            AnnotProperties.WPFControlEvent -= (EventHandler<WPFControlEventArgs>)WPFControlEventHandler.Target;
        }

        public void TransferKeyMessage(uint key)
        {
            // The uint-to-int cast wraps values above int.MaxValue to negative ones in the default
            // unchecked context.
            Properties.TransferKeyMessage((int)key);
        }

        public void SetAnnotProperties(int annotType, string annotProperties)
        {
            Properties.SetAnnotProperties(annotType, annotProperties);
        }

        public void SetPropertyMode(int mode)
        {
            Properties.SetPropertyMode(mode);
        }

        public void SetTextEditProperties(string properties)
        {
            Properties.SetTextEditProperties(properties);
        }
    }
}
