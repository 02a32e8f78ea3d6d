// Stand-in of the phone platform's System.Windows core (application, elements, message box):
// only what the app's code and XAML use. See the README.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace System.Windows
{
    public class DependencyObject
    {
    }

    public class UIElement : DependencyObject
    {
    }

    public class FrameworkElement : UIElement
    {
        private object m_dataContext;
        private readonly List<KeyValuePair<PropertyInfo, string>> m_bindings = new List<KeyValuePair<PropertyInfo, string>>();

        public string Name { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        public FrameworkElement Parent { get; internal set; }
        public event RoutedEventHandler Loaded;

        /// <summary>
        /// Inherited from the parent while not set here; setting it evaluates the bindings below.
        /// </summary>
        public object DataContext
        {
            get { return m_dataContext ?? (Parent == null ? null : Parent.DataContext); }
            set { m_dataContext = value; UpdateBindings(); }
        }

        public object FindName(string name)
        {
            if (Name == name)
            {
                return this;
            }
            foreach (FrameworkElement child in LogicalChildren)
            {
                object found = child.FindName(name);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        internal virtual IEnumerable<FrameworkElement> LogicalChildren
        {
            get { return new FrameworkElement[0]; }
        }

        internal void SetBinding(PropertyInfo property, string path)
        {
            m_bindings.Add(new KeyValuePair<PropertyInfo, string>(property, path));
        }

        /// <summary>
        /// Bindings here are evaluated only when DataContext is set or XAML is loaded, with no
        /// change notification, unlike platform bindings, which follow INotifyPropertyChanged
        /// source changes.
        /// </summary>
        internal void UpdateBindings()
        {
            foreach (KeyValuePair<PropertyInfo, string> binding in m_bindings)
            {
                object value = DataContext;
                foreach (string step in binding.Value.Split('.'))
                {
                    value = value == null ? null : value.GetType().GetProperty(step).GetValue(value);
                }
                binding.Key.SetValue(this, value != null && binding.Key.PropertyType == typeof(string) ? value.ToString() : value);
            }
            foreach (FrameworkElement child in LogicalChildren)
            {
                child.UpdateBindings();
            }
        }

        internal void RaiseLoaded()
        {
            if (Loaded != null)
            {
                Loaded(this, new RoutedEventArgs());
            }
        }
    }

    public class RoutedEventArgs : EventArgs
    {
    }

    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public ApplicationUnhandledExceptionEventArgs(Exception ex, bool handled)
        {
            ExceptionObject = ex;
            Handled = handled;
        }

        public Exception ExceptionObject { get; set; }
        public bool Handled { get; set; }
    }

    public class Application
    {
        public Application()
        {
            Current = this;
        }

        public static Application Current { get; private set; }
        public UIElement RootVisual { get; set; }
        public IList ApplicationLifetimeObjects { get; } = new List<object>();
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        /// <summary>
        /// Reads the embedded XAML that "/Assembly;component/path" names into the component.
        /// </summary>
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            XamlLoader.Load(component, resourceLocator);
        }

        internal void OnUnhandledException(ApplicationUnhandledExceptionEventArgs e)
        {
            if (UnhandledException != null)
            {
                UnhandledException(this, e);
            }
        }
    }

    public enum MessageBoxResult
    {
        OK = 1
    }

    public static class MessageBox
    {
        /// <summary>
        /// No dialog appears in this stub: the text is added to PhoneDriver.Messages and OK is
        /// returned at once, unlike the platform, which shows a modal box and waits for the user.
        /// </summary>
        public static MessageBoxResult Show(string messageBoxText)
        {
            StandIn.PhoneDriver.Messages.Add(messageBoxText);
            return MessageBoxResult.OK;
        }
    }
}
