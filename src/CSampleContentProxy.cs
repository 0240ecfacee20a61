/*
 * Holds a new SampleContent as Target, reachable only through the base class methods.
 */
namespace WpfControls
{
    public class CSampleContentProxy : CManagedObjectProxy
    {
        public CSampleContentProxy()
            : base(new SampleContent())
        {
        }
    }
}
