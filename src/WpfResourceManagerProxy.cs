/*
 * Static entry point that passes a language code to WpfResourceManager and holds no handle.
 */
namespace WpfControls
{
    public static class WpfResourceManagerProxy
    {
        public static void InitializeLanguage(string langCode)
        {
            WpfResourceManager.InitializeLanguage(langCode);
        }
    }
}
