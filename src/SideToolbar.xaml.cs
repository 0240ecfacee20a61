/*
 * The side toolbar: pane toggles, page buttons, page and zoom texts, and the View menu's check
 * marks. The page and zoom texts are bound to a PageItem, so the host sets them by writing its
 * properties. Menu groups are found by name, as a prefix followed by an index.
 */
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace WpfControls
{
    /// <summary>
    /// The panes, the page buttons, the page and zoom texts and the View menu.
    /// </summary>
    public partial class SideToolbar : WPFControl
    {
        /// <summary>
        /// The DataContext; setting CurPage, TotalPage or CurZoom updates the bound texts.
        /// </summary>
        public PageItem _pageItem = new PageItem();

        public SideToolbar()
        {
            InitializeComponent();
            DataContext = _pageItem;
        }

        public void ShowPane(int paneId)
        {
            CheckOnly(_panes, paneId);
        }

        public void InitializePanes()
        {
            CheckOnly(_panes, -1);
        }

        public void SetCheckValue(string btnName, bool bValue)
        {
            // An unknown name, or an element that is not a ToggleButton, is ignored.
            ToggleButton button = FindName(btnName) as ToggleButton;
            if (button != null)
            {
                button.IsChecked = bValue;
            }
        }

        public void SetEnablePageBtn(bool prev, bool next)
        {
            Prev.IsEnabled = prev;
            Next.IsEnabled = next;
        }

        public void SetMenuChecked(int nFit, int ViewMode, int useCover, int pageTurnMode)
        {
            // With nFit = 1, Fit1 is checked and Fit0 and Fit2 are unchecked; an index outside the
            // group's count leaves every item in it unchecked.
            CheckGroup("Fit", 3, nFit);
            CheckGroup("View", 4, ViewMode);
            CheckGroup("Cover", 2, useCover);
            CheckGroup("Turn", 2, pageTurnMode);
        }

        private void CheckGroup(string group, int count, int index)
        {
            // The count must match the number of named items, because FindName is cast directly to
            // MenuItem.
            for (int i = 0; i < count; i++)
            {
                ((MenuItem)FindName(group + i)).IsChecked = i == index;
            }
        }
    }

    /// <summary>
    /// The page and zoom values are strings, shown as the host formats them.
    /// </summary>
    public class PageItem : NotifyObject
    {
        private string _curPage;
        private string _totalPage;
        private string _curZoom;

        public string CurPage
        {
            get { return _curPage; }
            set { SetValue(ref _curPage, value); }
        }

        public string TotalPage
        {
            get { return _totalPage; }
            set { SetValue(ref _totalPage, value); }
        }

        public string CurZoom
        {
            get { return _curZoom; }
            set { SetValue(ref _curZoom, value); }
        }
    }
}
