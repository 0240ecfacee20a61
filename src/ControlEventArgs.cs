using System;

namespace WpfControls
{
    /// <summary>
    /// A user action on a control: the x:Name of the element used and its value.
    /// </summary>
    public class WPFControlEventArgs : EventArgs
    {
        public WPFControlEventArgs(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; private set; }

        public string Value { get; private set; }
    }

    /// <summary>
    /// A command of the backstage page; IsFavChange tells that a favourite mark was toggled.
    /// </summary>
    public class CommandExecuteEventArgs : EventArgs
    {
        public CommandExecuteEventArgs(string name, bool isChecked, bool isFavChange)
        {
            Name = name;
            IsChecked = isChecked;
            IsFavChange = isFavChange;
        }

        public string Name { get; private set; }

        public bool IsChecked { get; private set; }

        public bool IsFavChange { get; private set; }
    }

    public class GotFocusEventArgs : EventArgs
    {
        public GotFocusEventArgs(IntPtr hwndLostFocus)
        {
            HwndLostFocus = hwndLostFocus;
        }

        public IntPtr HwndLostFocus { get; private set; }
    }
}
