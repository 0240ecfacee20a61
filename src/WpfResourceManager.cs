using System;
using System.IO;
using System.Windows;

namespace WpfControls
{
    /// <summary>
    /// Loads the language file whose strings every control shows.
    /// </summary>
    public static class WpfResourceManager
    {
        /// <summary>
        /// The native host has no Application, so one is made that only holds the resources; an
        /// unknown language code loads English.
        /// </summary>
        public static void InitializeLanguage(string langCode)
        {
            if (Application.Current == null)
            {
                new Application { ShutdownMode = ShutdownMode.OnExplicitShutdown };
            }
            ResourceDictionary dictionary;
            try
            {
                dictionary = LoadLanguage(langCode);
            }
            catch (IOException)
            {
                dictionary = LoadLanguage("en");
            }
            Application.Current.Resources.MergedDictionaries.Clear();
            Application.Current.Resources.MergedDictionaries.Add(dictionary);
        }

        private static ResourceDictionary LoadLanguage(string langCode)
        {
            Uri uri = new Uri("/WpfControls;component/Languages/" + langCode + ".xaml", UriKind.Relative);
            return (ResourceDictionary)Application.LoadComponent(uri);
        }
    }
}
