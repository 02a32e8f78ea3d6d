// The stand-in phone's driver: launches the app and taps, types, selects and goes back as a user
// would, runs the app's asynchronous completions on the caller's thread, and prints the screen.
// The shell (stubs/PhoneHost) and the tests drive the app through it. See the README.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Device.Location;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using System.Xml.Linq;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;

namespace StandIn
{
    public static class PhoneDriver
    {
        private static readonly Dispatcher s_dispatcher = new Dispatcher();
        private static bool s_deactivated;

        /// <summary>
        /// The tasks and message boxes shown by the last command.
        /// </summary>
        public static readonly List<object> Tasks = new List<object>();
        public static readonly List<string> Messages = new List<string>();

        public static PhoneApplicationFrame Frame
        {
            get { return (PhoneApplicationFrame)Application.Current.RootVisual; }
        }

        public static PhoneApplicationPage Page
        {
            get { return (PhoneApplicationPage)Frame.Content; }
        }

        /// <summary>
        /// Raises Launching and opens the first page that the app's manifest names.
        /// </summary>
        public static void Launch(Application app)
        {
            XElement task = XamlLoader.ReadResource(app.GetType().Assembly, "WMAppManifest.xml").Descendants("DefaultTask").First();
            s_deactivated = false;
            Run(delegate
            {
                PhoneApplicationService.Current.OnLaunching();
                Frame.Navigate(new Uri("/" + (string)task.Attribute("NavigationPage"), UriKind.Relative));
            });
        }

        public static void Navigate(string uri)
        {
            Run(delegate { Frame.Navigate(new Uri(uri, UriKind.Relative)); });
        }

        public static void Tap(string name)
        {
            Button button = Find<Button>(name);
            Run(button.OnClick);
        }

        public static void Type(string name, string text)
        {
            TextBox box = Find<TextBox>(name);
            Run(delegate { box.Text = text; });
        }

        public static void Select(string name, int index)
        {
            ListBox list = Find<ListBox>(name);
            Run(delegate { list.SelectedIndex = index; });
        }

        public static void AppBar(string text)
        {
            ApplicationBarIconButton button = Page.ApplicationBar == null ? null :
                Page.ApplicationBar.Buttons.OfType<ApplicationBarIconButton>().FirstOrDefault(b => b.Text == text);
            if (button == null)
            {
                throw new ArgumentException("The app bar has no button " + text);
            }
            Run(button.OnClick);
        }

        /// <summary>
        /// The hardware back key: false when there is no back entry, which closes the app.
        /// </summary>
        public static bool Back()
        {
            if (!Frame.CanGoBack)
            {
                return false;
            }
            Run(Frame.GoBack);
            return true;
        }

        /// <summary>
        /// Sets the location device's reading; null is no fix.
        /// </summary>
        public static void Location(GeoCoordinate reading)
        {
            Run(delegate { GeoCoordinateWatcher.Reading = reading; });
        }

        /// <summary>
        /// Comes back from a task: Activated, and the page is navigated to again.
        /// </summary>
        public static void Return()
        {
            if (!s_deactivated)
            {
                return;
            }
            s_deactivated = false;
            Run(delegate
            {
                PhoneApplicationService.Current.OnActivated();
                Frame.Show(Page, NavigationMode.Back);
            });
        }

        internal static void ShowTask(object task)
        {
            Tasks.Add(task);
            s_deactivated = true;
        }

        public static string Screen()
        {
            StringBuilder screen = new StringBuilder("== " + Page.GetType().FullName + "\n");
            Describe(Page, screen);
            if (Page.ApplicationBar != null)
            {
                screen.Append("app bar: " + string.Join(" | ", Page.ApplicationBar.Buttons.OfType<ApplicationBarIconButton>().Select(b => b.Text)) + "\n");
            }
            if (SystemTray.Indicator != null && SystemTray.Indicator.IsVisible)
            {
                screen.Append("tray: " + SystemTray.Indicator.Text + "\n");
            }
            foreach (string message in Messages)
            {
                screen.Append("message box: " + message + "\n");
            }
            foreach (object task in Tasks)
            {
                screen.Append("task shown: " + Format(task) + "\n");
            }
            return screen.ToString();
        }

        private static T Find<T>(string name) where T : class
        {
            T found = Page.FindName(name) as T;
            if (found == null)
            {
                throw new ArgumentException("The page has no " + typeof(T).Name + " named " + name);
            }
            return found;
        }

        private static void Describe(FrameworkElement element, StringBuilder screen)
        {
            string text = null;
            switch (element)
            {
                case TextBlock block: text = block.Text; break;
                case TextBox box: text = "[" + box.Text + "]"; break;
                case Button button: text = "(" + button.Content + ")"; break;
                case ListBox list: text = string.Concat(list.Items.Select((item, i) => "\n  [" + i + "] " + item)); break;
                case global::Phone.Controls.ScrollableTextBlock block: text = block.Text; break;
                case WebBrowser browser: text = "browser at " + browser.Source; break;
            }
            if (element.Name != null && text != null)
            {
                screen.Append(element.Name + ": " + text + "\n");
            }
            foreach (FrameworkElement child in element.LogicalChildren)
            {
                Describe(child, screen);
            }
        }

        /// <summary>
        /// A value that has its own ToString is printed so; anything else with its properties.
        /// </summary>
        private static string Format(object value)
        {
            if (value == null || value.GetType().GetMethod("ToString", System.Type.EmptyTypes).DeclaringType != typeof(object))
            {
                return value == null ? "null" : value.ToString();
            }
            return value.GetType().Name + " {" + string.Join(", ", value.GetType().GetProperties().Select(p => p.Name + "=" + Format(p.GetValue(value)))) + "}";
        }

        /// <summary>
        /// Runs one command of the user and every completion it starts, as the phone's UI thread
        /// would, before the caller looks at the screen.
        /// </summary>
        private static void Run(Action action)
        {
            Tasks.Clear();
            Messages.Clear();
            SynchronizationContext previous = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(s_dispatcher);
            try
            {
                s_dispatcher.Post(delegate { action(); }, null);
                s_dispatcher.Pump();
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(previous);
            }
        }

        /// <summary>
        /// An exception that escapes the app's code goes to Application.UnhandledException; one
        /// that the app leaves unhandled ends it, and reaches the caller.
        /// </summary>
        internal static void Crash(Exception exception)
        {
            if (exception is TargetInvocationException && exception.InnerException != null)
            {
                exception = exception.InnerException;
            }
            ApplicationUnhandledExceptionEventArgs args = new ApplicationUnhandledExceptionEventArgs(exception, false);
            Application.Current.OnUnhandledException(args);
            if (!args.Handled)
            {
                ExceptionDispatchInfo.Capture(exception).Throw();
            }
        }
    }

    /// <summary>
    /// The UI thread's dispatcher: posted work waits here until the driver pumps it, and the pump
    /// lasts while an asynchronous operation (such as WebClient's) is still pending.
    /// </summary>
    internal sealed class Dispatcher : SynchronizationContext
    {
        private readonly BlockingCollection<Action> m_queue = new BlockingCollection<Action>();
        private int m_pending;

        public override void Post(SendOrPostCallback d, object state)
        {
            m_queue.Add(delegate { d(state); });
        }

        public override void OperationStarted()
        {
            Interlocked.Increment(ref m_pending);
        }

        public override void OperationCompleted()
        {
            Interlocked.Decrement(ref m_pending);
        }

        public void Pump()
        {
            Action next;
            while (m_queue.TryTake(out next, Volatile.Read(ref m_pending) > 0 ? 100 : 0) || Volatile.Read(ref m_pending) > 0)
            {
                try
                {
                    if (next != null)
                    {
                        next();
                    }
                }
                catch (Exception exception)
                {
                    PhoneDriver.Crash(exception);
                }
            }
        }
    }
}
