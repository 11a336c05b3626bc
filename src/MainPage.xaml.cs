using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using System.Windows.Automation;

namespace SilverlightApplication19
{
    public partial class MainPage : UserControl
    {
        public MainPage()
        {
            this.InitializeComponent();

            this.treeView1.ItemsSource = new HierarchicalDataSource();
            this.SetPreviewCheckedEvents(this.treeView1, true);
        }

        public void SetPreviewCheckedEvents(RadTreeView treeView, bool enable)
        {
            if (enable)
            {
                treeView.PreviewChecked += TreeView_UserChecked;
                treeView.PreviewUnchecked += TreeView_UserChecked;
            }
            else
            {
                treeView.PreviewChecked -= TreeView_UserChecked;
                treeView.PreviewUnchecked -= TreeView_UserChecked;
            }
        }

        void TreeView_UserChecked(object sender, Telerik.Windows.RadRoutedEventArgs e)
        {
            e.Handled = true;
            var treeViewItem = (RadTreeViewItem)e.Source;

            treeViewItem.Dispatcher.BeginInvoke(new DelayChecking(this.DelayedCheck), treeViewItem, treeViewItem.CheckState);
        }

        private void DelayedCheck(RadTreeViewItem treeItemData, ToggleState checkState)
        {
            this.SetPreviewCheckedEvents(treeItemData.ParentTreeView, false);
            treeItemData.CheckState = checkState;
            this.SetPreviewCheckedEvents(treeItemData.ParentTreeView, true);
        }
        
        private delegate void DelayChecking(RadTreeViewItem treeItemData, ToggleState checkState);
    }
}
