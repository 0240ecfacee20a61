/*
 * Plain set of document properties, all strings except IsEditor4, which
 * CSideToolbarProxy.ShowPreferenceWindow copies field by field into the preference window.
 */
namespace WpfControls
{
    public class DocInfo
    {
        public string Title;
        public string Subject;
        public string Author;
        public string CreationDate;
        public string ModDate;
        public string NumPage;
        public string PageSize;
        public string PDFVersion;
        public string FilePath;
        public string FileSize;
        public string SecurityMethods;
        public string Print;
        public string CopyContents;
        public string Annotations;
        public string DocAssembly;
        public string FormField;
        public bool IsEditor4;
    }
}
