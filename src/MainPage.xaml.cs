/*
 * Shows the sample families in a RadTreeView and intercepts its check and uncheck preview events.
 * Each event is cancelled, and the item's check state is reapplied later through the dispatcher
 * while the handlers are detached.
 */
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
            // Marking the preview handled stops the tree from applying the change itself; the
            // state read below is the item's CheckState at preview time, which is passed on to
            // DelayedCheck.
            e.Handled = true;
            var treeViewItem = (RadTreeViewItem)e.Source;

            treeViewItem.Dispatcher.BeginInvoke(new DelayChecking(this.DelayedCheck), treeViewItem, treeViewItem.CheckState);
        }

        private void DelayedCheck(RadTreeViewItem treeViewItem, ToggleState checkState)
        {
            // The handlers are removed around the assignment so that, if setting CheckState raises
            // the preview events, it does not loop back into TreeView_UserChecked.
            this.SetPreviewCheckedEvents(treeViewItem.ParentTreeView, false);
            treeViewItem.CheckState = checkState;
            this.SetPreviewCheckedEvents(treeViewItem.ParentTreeView, true);
        }
        
        private delegate void DelayChecking(RadTreeViewItem treeViewItem, ToggleState checkState);
    }
}
