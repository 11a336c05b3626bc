/*
 * Tests run the app through Host as its console loop does: they start it, take the tree, click
 * items by header and drain the shared dispatcher, then compare the tree text or what reached
 * standard error.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Automation;
using Telerik.Windows.Controls;
using Xunit;

namespace SilverlightApplication19.Tests
{
    public class AppTests
    {
        [Fact]
        public void StartupShowsBothFamiliesWithCheckBoxes()
        {
            RadTreeView tree = Host.TreeOf(Host.Start());

            Assert.Equal("[ ] Simpsons\n  [ ] Homer\n  [ ] Marge\n  [ ] Bart\n  [ ] Lisa\n  [ ] Maggie\n"
                + "[ ] Flanders\n  [ ] Ned\n  [ ] Maude\n  [ ] Todd\n  [ ] Rod\n", Host.Show(tree.Items, ""));
        }

        [Fact]
        public void CheckIsHeldBackUntilTheDispatcherRuns()
        {
            App app = Host.Start();
            RadTreeView tree = Host.TreeOf(app);
            // Homer is the first child of the first root, in the order the startup test expects.
            RadTreeViewItem homer = tree.Items[0].Items[0];

            Host.Click(tree.Items, "Homer");
            // The click alone is expected to leave Homer off until the dispatcher has run.
            Assert.Equal(ToggleState.Off, homer.CheckState);
            Deployment.Current.Dispatcher.Run(app);
            Assert.Equal(ToggleState.On, homer.CheckState);

            Host.Click(tree.Items, "Homer");
            // After the check has landed, a second click is expected to leave Homer checked.
            Assert.Equal(ToggleState.On, homer.CheckState);
        }

        [Fact]
        public void DispatcherExceptionIsReportedToThePage()
        {
            App app = Host.Start();
            StringWriter page = new StringWriter();
            // HtmlWindow writes each script to standard error, so this redirect captures the
            // page's Eval output.
            Console.SetError(page);

            Deployment.Current.Dispatcher.BeginInvoke(() => throw new InvalidOperationException("a \"bad\" day"));
            Deployment.Current.Dispatcher.Run(app);

            // The expected text shows the message's double quotes turned into single ones.
            Assert.StartsWith("throw new Error(\"Unhandled Error in Silverlight Application a 'bad' day", page.ToString());
        }
    }
}
