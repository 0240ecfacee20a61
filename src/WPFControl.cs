using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace WpfControls
{
    /// <summary>
    /// Base of every control: raises WPFControlEvent with the name of the element the user used.
    /// </summary>
    public class WPFControl : UserControl
    {
        public event EventHandler<WPFControlEventArgs> WPFControlEvent;

        protected virtual void RaiseWPFControlEvent(string name, string value)
        {
            EventHandler<WPFControlEventArgs> handler = WPFControlEvent;
            if (handler != null)
            {
                handler(this, new WPFControlEventArgs(name, value));
            }
        }

        /// <summary>
        /// Set once on a container: the value is IsChecked for a toggle, else the Tag. Buttons of
        /// other controls' templates (a ComboBox's) are not in this name scope.
        /// </summary>
        protected void OnButtonClick(object sender, RoutedEventArgs e)
        {
            FrameworkElement element = (FrameworkElement)e.OriginalSource;
            ToggleButton toggle = element as ToggleButton;
            if (FindName(element.Name) == element)
            {
                RaiseWPFControlEvent(element.Name, Convert.ToString(toggle != null ? toggle.IsChecked : element.Tag));
            }
        }

        /// <summary>
        /// The value is the Tag of the selected item; a cleared selection raises nothing.
        /// </summary>
        protected void OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Selector list = (Selector)e.OriginalSource;
            FrameworkElement item = list.SelectedItem as FrameworkElement;
            if (item != null)
            {
                RaiseWPFControlEvent(list.Name, Convert.ToString(item.Tag));
            }
        }

        /// <summary>
        /// Passes a virtual key that the host caught to the focused element inside this control.
        /// </summary>
        public void TransferKeyMessage(int key)
        {
            UIElement focused = Keyboard.FocusedElement as UIElement;
            if (focused != null && IsAncestorOf(focused))
            {
                KeyEventArgs args = new KeyEventArgs(Keyboard.PrimaryDevice, PresentationSource.FromVisual(focused), Environment.TickCount, KeyInterop.KeyFromVirtualKey(key));
                args.RoutedEvent = Keyboard.KeyDownEvent;
                focused.RaiseEvent(args);
            }
        }

        public void UpdateSize(int cx, int cy)
        {
            Width = cx;
            Height = cy;
        }

        public void UpdateEnableMenu(string strCommandID, bool bEnable)
        {
            UIElement element = FindName(strCommandID) as UIElement;
            if (element != null)
            {
                element.IsEnabled = bEnable;
            }
        }

        protected static void CheckOnly(Panel panel, int index)
        {
            for (int i = 0; i < panel.Children.Count; i++)
            {
                ToggleButton button = panel.Children[i] as ToggleButton;
                if (button != null)
                {
                    button.IsChecked = i == index;
                }
            }
        }

        protected static void ShowOnly(Panel panel, int index)
        {
            for (int i = 0; i < panel.Children.Count; i++)
            {
                panel.Children[i].Visibility = i == index ? Visibility.Visible : Visibility.Collapsed;
            }
        }
    }

    /// <summary>
    /// A toolbar with a Login button and, once logged in, a User panel that shows Helpers.UserInfo.
    /// </summary>
    public class UserToolbar : WPFControl
    {
        public void UpdateUserData(string strUserProfile, string strUserName)
        {
            Helpers.UserInfo.FigurePath = strUserProfile;
            Helpers.UserInfo.Name = strUserName;
        }

        public void SetLoginState(bool blogined)
        {
            ((UIElement)FindName("Login")).Visibility = blogined ? Visibility.Collapsed : Visibility.Visible;
            ((UIElement)FindName("User")).Visibility = blogined ? Visibility.Visible : Visibility.Collapsed;
        }
    }
}
