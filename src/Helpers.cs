/*
 * Holds the user and document state that every control shares, plus two readers for text the host
 * provides. ReadRecentList turns the recent-files text file into RecentFile items, and
 * ParseProperties turns "key=value;..." strings into PropertyItem rows. UserInfoItem and
 * DocumentInfoItem raise change notifications through NotifyObject, so views bound to them update
 * when a property is set.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace WpfControls
{
    /// <summary>
    /// State shared by every control, and the readers of the host's data.
    /// </summary>
    public static class Helpers
    {
        /// <summary>
        /// A single instance, so a value set here is seen by every control that reads it.
        /// </summary>
        public static readonly UserInfoItem UserInfo = new UserInfoItem();

        public static readonly DocumentInfoItem DocumentInfo = new DocumentInfoItem();

        /// <summary>
        /// Written by the host: one file a line, a line that starts with * is a favourite.
        /// </summary>
        public static string RecentListPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "WpfControls", "RecentList.txt");

        public static List<RecentFile> ReadRecentList()
        {
            List<RecentFile> list = new List<RecentFile>();
            // A missing file gives an empty list rather than an error.
            if (!File.Exists(RecentListPath))
            {
                return list;
            }
            foreach (string line in File.ReadAllLines(RecentListPath))
            {
                // Blank lines are skipped, so they produce no entries.
                if (line.Length == 0)
                {
                    continue;
                }
                // "*a.pdf" gives Path "a.pdf" with IsFavorite true, and "b.pdf" gives Path "b.pdf"
                // with IsFavorite false.
                bool favorite = line.StartsWith("*");
                list.Add(new RecentFile { Path = favorite ? line.Substring(1) : line, IsFavorite = favorite });
            }
            return list;
        }

        /// <summary>
        /// Reads "key=value;key=value"; a pair without '=' has an empty value.
        /// </summary>
        public static List<PropertyItem> ParseProperties(string properties)
        {
            List<PropertyItem> list = new List<PropertyItem>();
            // A null string gives an empty list.
            if (properties == null)
            {
                return list;
            }
            // Empty pairs are dropped, so "a=1;;b" gives two rows.
            foreach (string pair in properties.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int index = pair.IndexOf('=');
                // Only the first '=' splits the pair, so "k=a=b" gives Key "k" and Value "a=b",
                // while "flag" gives Key "flag" and Value "".
                list.Add(index < 0 ? new PropertyItem { Key = pair, Value = "" } : new PropertyItem { Key = pair.Substring(0, index), Value = pair.Substring(index + 1) });
            }
            return list;
        }
    }

    public class UserInfoItem : NotifyObject
    {
        private string _name;
        private string _figurePath;

        public string Name
        {
            get { return _name; }
            set { SetValue(ref _name, value); }
        }

        public string FigurePath
        {
            get { return _figurePath; }
            set { SetValue(ref _figurePath, value); }
        }
    }

    public class DocumentInfoItem : NotifyObject
    {
        private bool _isOpened;
        private bool _isSyncCloud;

        public bool IsOpened
        {
            get { return _isOpened; }
            set { SetValue(ref _isOpened, value); }
        }

        public bool IsSyncCloud
        {
            get { return _isSyncCloud; }
            set { SetValue(ref _isSyncCloud, value); }
        }
    }

    /// <summary>
    /// A plain data item with no change notification.
    /// </summary>
    public class RecentFile
    {
        public string Path { get; set; }

        public bool IsFavorite { get; set; }
    }

    /// <summary>
    /// The row that AnnotProperties edits; its Value is overwritten there when the user changes the
    /// text.
    /// </summary>
    public class PropertyItem
    {
        public string Key { get; set; }

        public string Value { get; set; }
    }
}
