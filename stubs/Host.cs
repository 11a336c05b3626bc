// Stand-in for the Silverlight plug-in that starts App.
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace SilverlightApplication19
{
    public static class Host
    {
        public static void Main()
        {
            App app = Start();
            RadTreeView tree = TreeOf(app);
            Console.WriteLine(Show(tree.Items, ""));
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                Click(tree.Items, line);
                // The queue is drained only here, once per input line, unlike the Silverlight
                // plug-in, which keeps running dispatcher work on its UI thread by itself.
                Deployment.Current.Dispatcher.Run(app);
                Console.WriteLine(Show(tree.Items, ""));
            }
        }

        public static App Start()
        {
            App app = new App();
            app.RaiseStartup();
            return app;
        }

        public static RadTreeView TreeOf(App app)
        {
            return (RadTreeView)((Grid)((UserControl)app.RootVisual).Content).Children[0];
        }

        public static string Show(List<RadTreeViewItem> items, string indent)
        {
            string text = "";
            foreach (RadTreeViewItem item in items)
            {
                string box = !item.ParentTreeView.IsOptionElementsEnabled ? "" : item.CheckState == ToggleState.On ? "[x] " : "[ ] ";
                text += indent + box + item.Header + "\n" + Show(item.Items, indent + "  ");
            }
            return text;
        }

        public static void Click(List<RadTreeViewItem> items, string header)
        {
            foreach (RadTreeViewItem item in items)
            {
                if (header.Equals(item.Header))
                {
                    item.CheckState = item.CheckState == ToggleState.On ? ToggleState.Off : ToggleState.On;
                }
                Click(item.Items, header);
            }
        }
    }
}
