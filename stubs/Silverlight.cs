// Stand-in for Silverlight's runtime.
using System;
using System.Collections.Generic;
using System.Windows.Threading;

namespace System.Windows
{
    public class Application
    {
        public event EventHandler<StartupEventArgs> Startup;

        /// <summary>
        /// Nothing in this stub ever raises Exit, unlike Silverlight, which raises it when the
        /// application shuts down.
        /// </summary>
        public event EventHandler Exit;

        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        public UIElement RootVisual { get; set; }

        public void RaiseStartup()
        {
            this.Startup?.Invoke(this, new StartupEventArgs());
        }

        public void RaiseUnhandledException(Exception exception)
        {
            var e = new ApplicationUnhandledExceptionEventArgs { ExceptionObject = exception };
            this.UnhandledException?.Invoke(this, e);
            if (!e.Handled)
            {
                throw exception;
            }
        }
    }

    public class StartupEventArgs : EventArgs
    {
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public Exception ExceptionObject { get; set; }

        public bool Handled { get; set; }
    }

    public class Deployment
    {
        public static Deployment Current { get; } = new Deployment();

        public Dispatcher Dispatcher { get; } = new Dispatcher();
    }

    public class UIElement
    {
        public Dispatcher Dispatcher
        {
            get { return Deployment.Current.Dispatcher; }
        }
    }
}

namespace System.Windows.Threading
{
    public class Dispatcher
    {
        private readonly Queue<Action> queue = new Queue<Action>();

        /// <summary>
        /// Queued actions wait until the host calls Run, unlike Silverlight, whose UI thread runs
        /// them by itself once the current work returns.
        /// </summary>
        public void BeginInvoke(Action action)
        {
            this.queue.Enqueue(action);
        }

        public void BeginInvoke(Delegate method, params object[] args)
        {
            this.queue.Enqueue(() => method.DynamicInvoke(args));
        }

        // Run by the host; an exception goes to the application.
        public void Run(Application application)
        {
            while (this.queue.Count > 0)
            {
                try
                {
                    this.queue.Dequeue()();
                }
                catch (Exception exception)
                {
                    application.RaiseUnhandledException(exception);
                }
            }
        }
    }
}

namespace System.Windows.Controls
{
    public class UserControl : UIElement
    {
        public UIElement Content { get; set; }
    }

    public class Grid : UIElement
    {
        public List<UIElement> Children { get; } = new List<UIElement>();
    }
}

namespace System.Windows.Automation
{
    public enum ToggleState
    {
        Off,
        On,
        Indeterminate
    }
}

namespace System.Windows.Browser
{
    public static class HtmlPage
    {
        public static HtmlWindow Window { get; } = new HtmlWindow();
    }

    // The web page: writes each script to standard error.
    public class HtmlWindow
    {
        /// <summary>
        /// Unlike Silverlight, which runs the script inside the browser page, the script is never
        /// executed.
        /// </summary>
        public void Eval(string code)
        {
            Console.Error.WriteLine(code);
        }
    }
}
