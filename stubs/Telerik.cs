// Stand-in for Telerik UI for Silverlight's RadTreeView.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Automation;

namespace Telerik.Windows
{
    public class RadRoutedEventArgs : EventArgs
    {
        public object Source { get; set; }

        public bool Handled { get; set; }
    }
}

namespace Telerik.Windows.Controls
{
    public class RadTreeView : UIElement
    {
        public event EventHandler<RadRoutedEventArgs> PreviewChecked;

        public event EventHandler<RadRoutedEventArgs> PreviewUnchecked;

        public bool IsOptionElementsEnabled { get; set; }

        public HierarchicalDataTemplate ItemTemplate { get; set; }

        public List<RadTreeViewItem> Items { get; private set; }

        /// <summary>
        /// Setting ItemsSource rebuilds Items at once and it cannot be read back, unlike
        /// Silverlight's ItemsControl, where ItemsSource is both readable and writable.
        /// </summary>
        public IEnumerable ItemsSource
        {
            set { this.Items = this.MakeItems(value); }
        }

        internal List<RadTreeViewItem> MakeItems(IEnumerable source)
        {
            var items = new List<RadTreeViewItem>();
            foreach (object item in source ?? new object[0])
            {
                items.Add(new RadTreeViewItem(this, item));
            }
            return items;
        }

        // True when a handler marked the change handled.
        internal bool RaisePreview(RadTreeViewItem item)
        {
            var e = new RadRoutedEventArgs { Source = item };
            (item.CheckState == ToggleState.On ? this.PreviewChecked : this.PreviewUnchecked)?.Invoke(this, e);
            return e.Handled;
        }
    }

    public class RadTreeViewItem : UIElement
    {
        private ToggleState checkState;

        internal RadTreeViewItem(RadTreeView parentTreeView, object item)
        {
            var template = parentTreeView.ItemTemplate;
            this.ParentTreeView = parentTreeView;
            this.Header = template.Read(item, template.TextPath);
            this.Items = parentTreeView.MakeItems(template.Read(item, template.ItemsSourcePath) as IEnumerable);
        }

        public RadTreeView ParentTreeView { get; }

        public object Header { get; }

        public List<RadTreeViewItem> Items { get; }

        public ToggleState CheckState
        {
            get { return this.checkState; }
            set
            {
                ToggleState oldState = this.checkState;
                this.checkState = value;
                if (this.ParentTreeView.RaisePreview(this))
                {
                    this.checkState = oldState;
                }
            }
        }
    }

    public class HierarchicalDataTemplate
    {
        public string ItemsSourcePath { get; set; }

        public string TextPath { get; set; }

        internal object Read(object item, string path)
        {
            return item.GetType().GetProperty(path)?.GetValue(item);
        }
    }
}
