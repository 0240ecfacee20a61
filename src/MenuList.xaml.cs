using System.Windows.Controls;

namespace WpfControls
{
    /// <summary>
    /// The colours, line widths and opacities of the annotation menu.
    /// </summary>
    public partial class MenuList : WPFControl
    {
        public MenuList()
        {
            InitializeComponent();
            // As a field, "Opacity" would hide UIElement.Opacity; the list's event name is set here.
            OpacityList.Name = "Opacity";
        }

        /// <summary>
        /// Shows list group with item param selected and param2 as its title.
        /// </summary>
        public void SetGroup(int group, int param, string param2)
        {
            ShowOnly(_groups, group);
            GroupTitle.Text = param2;
            UpdateList(group, param);
        }

        public void UpdateList(int group, int param)
        {
            ((ListBox)_groups.Children[group]).SelectedIndex = param;
        }
    }
}
