// Stand-in of the phone platform's controls, navigation, media, data binding and input types:
// only what the app's code and XAML use. The stand-in lays nothing out and draws nothing; the
// shell prints what the controls hold. See the README.
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Input;
using System.Windows.Navigation;

namespace System.Windows.Controls
{
    public class Control : FrameworkElement
    {
    }

    public class ContentControl : Control
    {
        public object Content { get; set; }

        internal override IEnumerable<FrameworkElement> LogicalChildren
        {
            get { return Content is FrameworkElement element ? new[] { element } : new FrameworkElement[0]; }
        }
    }

    public class Page : ContentControl
    {
        public NavigationService NavigationService { get; internal set; }
        public NavigationContext NavigationContext { get; internal set; }

        protected internal virtual void OnNavigatedTo(NavigationEventArgs e)
        {
        }

        protected internal virtual void OnNavigatedFrom(NavigationEventArgs e)
        {
        }
    }

    public class Panel : FrameworkElement
    {
        public List<UIElement> Children { get; } = new List<UIElement>();

        internal override IEnumerable<FrameworkElement> LogicalChildren
        {
            get { return Children.OfType<FrameworkElement>(); }
        }
    }

    public class StackPanel : Panel
    {
    }

    public class Grid : Panel
    {
        public List<RowDefinition> RowDefinitions { get; } = new List<RowDefinition>();

        /// <summary>
        /// Nothing is laid out here, so the row is not kept.
        /// </summary>
        public static void SetRow(FrameworkElement element, int value)
        {
        }
    }

    public class RowDefinition
    {
        public string Height { get; set; }
    }

    public class TextBlock : FrameworkElement
    {
        public string Text { get; set; }
    }

    public class TextBox : Control
    {
        public string Text { get; set; }
        public InputScope InputScope { get; set; }
    }

    public class Button : ContentControl
    {
        public event RoutedEventHandler Click;

        internal void OnClick()
        {
            if (Click != null)
            {
                Click(this, new RoutedEventArgs());
            }
        }
    }

    /// <summary>
    /// These args carry nothing, unlike the platform's, which list the added and removed items.
    /// </summary>
    public class SelectionChangedEventArgs : RoutedEventArgs
    {
    }

    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

    public class ListBox : Control
    {
        private int m_selectedIndex = -1;

        public IEnumerable ItemsSource { get; set; }

        public List<object> Items
        {
            // Each get copies ItemsSource into a new list, so adding to or removing from it
            // changes nothing, unlike the platform's Items, which follows the source.
            get { return ItemsSource == null ? new List<object>() : ItemsSource.Cast<object>().ToList(); }
        }

        public int SelectedIndex
        {
            get { return m_selectedIndex; }
            set
            {
                if (value != m_selectedIndex)
                {
                    m_selectedIndex = value;
                    if (SelectionChanged != null)
                    {
                        SelectionChanged(this, new SelectionChangedEventArgs());
                    }
                }
            }
        }

        public event SelectionChangedEventHandler SelectionChanged;
    }
}

namespace System.Windows.Navigation
{
    /// <summary>
    /// Only New and Back exist here, where the platform also has Forward and Refresh.
    /// </summary>
    public enum NavigationMode
    {
        New,
        Back
    }

    public class NavigationEventArgs : EventArgs
    {
        internal NavigationEventArgs(NavigationMode mode)
        {
            NavigationMode = mode;
        }

        public NavigationMode NavigationMode { get; private set; }
    }

    public sealed class NavigationContext
    {
        public IDictionary<string, string> QueryString { get; internal set; }
    }

    public sealed class NavigationService
    {
        private readonly Microsoft.Phone.Controls.PhoneApplicationFrame m_frame;

        internal NavigationService(Microsoft.Phone.Controls.PhoneApplicationFrame frame)
        {
            m_frame = frame;
        }

        public bool Navigate(Uri source)
        {
            return m_frame.Navigate(source);
        }

        public void GoBack()
        {
            m_frame.GoBack();
        }
    }
}

namespace System.Windows.Media
{
    public struct Color
    {
        public byte A { get; set; }
        public byte R { get; set; }
        public byte G { get; set; }
        public byte B { get; set; }

        public static Color FromArgb(byte a, byte r, byte g, byte b)
        {
            return new Color { A = a, R = r, G = g, B = b };
        }
    }

    public static class Colors
    {
        public static Color Black { get { return Color.FromArgb(255, 0, 0, 0); } }
        public static Color Orange { get { return Color.FromArgb(255, 255, 165, 0); } }
    }

    public class SolidColorBrush
    {
        public SolidColorBrush(Color color)
        {
            Color = color;
        }

        public Color Color { get; set; }
    }
}

namespace System.Windows.Data
{
    public interface IValueConverter
    {
        object Convert(object value, Type targetType, object parameter, CultureInfo culture);
        object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture);
    }
}

namespace System.Windows.Input
{
    public enum InputScopeNameValue
    {
        Digits,
        Chat
    }

    public class InputScopeName
    {
        public InputScopeNameValue NameValue { get; set; }
    }

    public class InputScope
    {
        public IList Names { get; } = new List<InputScopeName>();
    }
}

// The app only imports these namespaces; one placeholder type each lets the using lines compile.
namespace System.Windows.Ink
{
    public class Stroke
    {
    }
}

namespace System.Windows.Documents
{
    public class Run
    {
    }
}

namespace System.Windows.Media.Animation
{
    public class Storyboard
    {
    }
}
