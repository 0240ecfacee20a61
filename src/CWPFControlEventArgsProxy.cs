/*
 * Read-only view of a WPFControlEventArgs, built for each event by CWPFControlEventHandler,
 * exposing its Name and Value.
 */
namespace WpfControls
{
    public class CWPFControlEventArgsProxy : CManagedObjectProxy
    {
        /// <summary>
        /// Internal, so only this assembly can wrap new args.
        /// </summary>
        internal CWPFControlEventArgsProxy(WPFControlEventArgs args)
            : base(args)
        {
        }

        /// <summary>
        /// Gets its own handle to the same args object.
        /// </summary>
        public CWPFControlEventArgsProxy(CWPFControlEventArgsProxy o)
            : base(o)
        {
        }

        public CWPFControlEventArgsProxy Assign(CWPFControlEventArgsProxy o)
        {
            // Self-assignment skips the base call and leaves the target as it is.
            if (o != this) {
                base.Assign(o);
            }
            return this;
        }

        public string GetControlName()
        {
			return ((WPFControlEventArgs)Target).Name;

        }

        public string Value()
        {
			return ((WPFControlEventArgs)Target).Value;

        }

    }
}
