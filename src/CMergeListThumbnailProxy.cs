/*
 * Wraps a MergeListThumbnailView: native code sets its template path, shows it, and gets back the
 * selecttemplate field as read after ShowDialog returns.
 */
namespace WpfControls
{
    public class CMergeListThumbnailProxy : CManagedObjectProxy
    {
        public CMergeListThumbnailProxy()
            : base(new MergeListThumbnailView())
        {
        }

        private MergeListThumbnailView View
        {
            get { return (MergeListThumbnailView)Target; }
        }

        public string ShowDialog()
        {
            View.ShowDialog();
            return View.selecttemplate;
        }

        public void SetTemplatePath(string path)
        {
            View.SetTemplatePath(path);
        }
    }
}
