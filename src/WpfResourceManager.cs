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
        /// Makes an Application for the resources when the host has none; an unknown code loads en.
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
