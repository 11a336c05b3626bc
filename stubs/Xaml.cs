// Stand-in for what the Silverlight build makes of App.xaml and MainPage.xaml: it must stay alike to them.
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace SilverlightApplication19
{
    public partial class App
    {
        /// <summary>
        /// Loads nothing, unlike generated code, which loads App.xaml.
        /// </summary>
        private void InitializeComponent()
        {
        }
    }

    public partial class MainPage
    {
        internal Grid LayoutRoot;
        internal RadTreeView treeView1;

        private void InitializeComponent()
        {
            this.LayoutRoot = new Grid();
            this.treeView1 = new RadTreeView
            {
                IsOptionElementsEnabled = true,
                ItemTemplate = new HierarchicalDataTemplate { ItemsSourcePath = "Members", TextPath = "Name" }
            };
            this.LayoutRoot.Children.Add(this.treeView1);
            this.Content = this.LayoutRoot;
        }
    }
}
