// Stand-in of the phone's own platform (pages and frame, shell, tasks, store licence, maps
// contracts, ads, location) and of the third-party ScrollableTextBlock: only what the app uses.
// Tasks record what they showed for the screen; nothing is dialled, mailed, bought or mapped.
// See the README.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Navigation;
using Microsoft.Phone.Shell;

namespace Microsoft.Phone.Controls
{
    /// <summary>
    /// Both enums hold only Portrait, with the platform's value; the platform also has landscape
    /// values.
    /// </summary>
    public enum SupportedPageOrientation
    {
        Portrait = 1
    }

    public enum PageOrientation
    {
        Portrait = 1
    }

    public class PhoneApplicationPage : Page
    {
        public ApplicationBar ApplicationBar { get; set; }
        public SupportedPageOrientation SupportedOrientations { get; set; }
        public PageOrientation Orientation { get; set; }
    }

    /// <summary>
    /// Navigates synchronously to the page whose embedded XAML has the URI's path.
    /// </summary>
    public class PhoneApplicationFrame : ContentControl
    {
        private readonly Stack<PhoneApplicationPage> m_backStack = new Stack<PhoneApplicationPage>();

        public bool CanGoBack
        {
            get { return m_backStack.Count > 0; }
        }

        /// <summary>
        /// Unlike the platform's frame, which navigates asynchronously, this one has already run
        /// the new page's OnNavigatedTo and Loaded when it returns. A Navigate called from inside
        /// those handlers therefore nests within this one.
        /// </summary>
        public bool Navigate(Uri source)
        {
            string[] parts = source.OriginalString.Split(new[] { '?' }, 2);
            string path = parts[0].TrimStart('/');
            Assembly assembly = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => !a.IsDynamic && a.GetManifestResourceNames().Contains(path));
            if (assembly == null)
            {
                throw new InvalidOperationException("No page at " + source);
            }
            string className = (string)XamlLoader.ReadResource(assembly, path).Attribute(XamlLoader.Xaml + "Class");
            PhoneApplicationPage page = (PhoneApplicationPage)Activator.CreateInstance(assembly.GetType(className));

            Dictionary<string, string> query = new Dictionary<string, string>();
            foreach (string pair in (parts.Length > 1 ? parts[1] : "").Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] nameValue = pair.Split(new[] { '=' }, 2);
                query[nameValue[0]] = Uri.UnescapeDataString(nameValue.Length > 1 ? nameValue[1] : "");
            }
            page.NavigationContext = new NavigationContext { QueryString = query };
            page.NavigationService = new NavigationService(this);

            if (Content != null)
            {
                m_backStack.Push((PhoneApplicationPage)Content);
            }
            Show(page, NavigationMode.New);
            return true;
        }

        public void GoBack()
        {
            if (m_backStack.Count == 0)
            {
                throw new InvalidOperationException("There is no back entry.");
            }
            Show(m_backStack.Pop(), NavigationMode.Back);
        }

        /// <summary>
        /// The page comes back to the screen (mode Back) without a new page being made.
        /// </summary>
        internal void Show(PhoneApplicationPage page, NavigationMode mode)
        {
            PhoneApplicationPage previous = Content as PhoneApplicationPage;
            if (previous != null && previous != page)
            {
                previous.OnNavigatedFrom(new NavigationEventArgs(mode));
            }
            Content = page;
            page.OnNavigatedTo(new NavigationEventArgs(mode));
            page.RaiseLoaded();
        }
    }

    public class WebBrowser : Control
    {
        /// <summary>
        /// The address the browser shows; the stand-in loads nothing.
        /// </summary>
        public Uri Source { get; set; }

        public void Navigate(Uri uri)
        {
            Source = uri;
        }
    }
}

namespace Microsoft.Phone.Shell
{
    public class ApplicationBar
    {
        public IList Buttons { get; } = new List<object>();
        public bool IsMenuEnabled { get; set; }
        public bool IsVisible { get; set; }
        public double Opacity { get; set; }
    }

    public class ApplicationBarIconButton
    {
        /// <summary>
        /// The stand-in draws no icon, so the icon's address is not kept.
        /// </summary>
        public ApplicationBarIconButton(Uri iconUri)
        {
        }

        public string Text { get; set; }
        public event EventHandler Click;

        internal void OnClick()
        {
            if (Click != null)
            {
                Click(this, EventArgs.Empty);
            }
        }
    }

    public class ProgressIndicator
    {
        public bool IsVisible { get; set; }
        public bool IsIndeterminate { get; set; }
        public string Text { get; set; }
    }

    public static class SystemTray
    {
        /// <summary>
        /// One tray for every page: the indicator set last, whatever element it was set on.
        /// </summary>
        internal static ProgressIndicator Indicator;

        public static Color BackgroundColor { get; set; }
        public static Color ForegroundColor { get; set; }

        /// <summary>
        /// An attached property, so it is set on an element (the page); a null one throws.
        /// </summary>
        public static void SetProgressIndicator(DependencyObject element, ProgressIndicator progressIndicator)
        {
            if (element == null)
            {
                throw new ArgumentNullException("element");
            }
            // Unlike the platform, where each page keeps its own indicator and the tray shows the
            // current page's, this keeps only the last one set, whatever the element.
            Indicator = progressIndicator;
        }
    }

    public class LaunchingEventArgs : EventArgs
    {
    }

    public class ActivatedEventArgs : EventArgs
    {
    }

    public class PhoneApplicationService
    {
        public PhoneApplicationService()
        {
            Current = this;
        }

        public static PhoneApplicationService Current { get; private set; }
        public event EventHandler<LaunchingEventArgs> Launching;
        public event EventHandler<ActivatedEventArgs> Activated;

        internal void OnLaunching()
        {
            if (Launching != null)
            {
                Launching(this, new LaunchingEventArgs());
            }
        }

        internal void OnActivated()
        {
            if (Activated != null)
            {
                Activated(this, new ActivatedEventArgs());
            }
        }
    }
}

namespace Microsoft.Phone.Tasks
{
    public sealed class PhoneCallTask
    {
        public string DisplayName { get; set; }
        public string PhoneNumber { get; set; }

        public void Show()
        {
            StandIn.PhoneDriver.ShowTask(this);
        }
    }

    public sealed class EmailComposeTask
    {
        public string To { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }

        public void Show()
        {
            StandIn.PhoneDriver.ShowTask(this);
        }
    }

    public sealed class MarketplaceDetailTask
    {
        public void Show()
        {
            StandIn.PhoneDriver.ShowTask(this);
        }
    }

    public sealed class MarketplaceReviewTask
    {
        public void Show()
        {
            StandIn.PhoneDriver.ShowTask(this);
        }
    }

    public sealed class LabeledMapLocation
    {
        public LabeledMapLocation(string label, System.Device.Location.GeoCoordinate location)
        {
            Label = label;
            Location = location;
        }

        public string Label { get; set; }
        public System.Device.Location.GeoCoordinate Location { get; set; }
    }

    public sealed class BingMapsDirectionsTask
    {
        public LabeledMapLocation End { get; set; }

        public void Show()
        {
            StandIn.PhoneDriver.ShowTask(this);
        }
    }
}

namespace Microsoft.Phone.Marketplace
{
    public sealed class LicenseInformation
    {
        /// <summary>
        /// The store stand-in answers trial (unpaid); only a test's own call may set it otherwise.
        /// </summary>
        internal static bool Trial = true;

        public bool IsTrial()
        {
            return Trial;
        }
    }
}

namespace Microsoft.Phone.Controls.Maps
{
    public class Credentials
    {
    }
}

namespace Microsoft.Phone.Controls.Maps.Platform
{
    [DataContract(Namespace = "http://dev.virtualearth.net/webservices/v1/common")]
    public class Location
    {
        [DataMember]
        public double Latitude { get; set; }

        [DataMember]
        public double Longitude { get; set; }
    }

    [DataContract(Namespace = "http://dev.virtualearth.net/webservices/v1/common")]
    public class ShapeBase
    {
    }

    [DataContract(Namespace = "http://dev.virtualearth.net/webservices/v1/common")]
    public class Rectangle : ShapeBase
    {
    }
}

namespace Microsoft.Advertising.Mobile.UI
{
    /// <summary>
    /// Holds its properties and shows no ad.
    /// </summary>
    public class AdControl : Control
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }
}

namespace System.Device.Location
{
    public class GeoCoordinate
    {
        public static readonly GeoCoordinate Unknown = new GeoCoordinate(double.NaN, double.NaN);

        /// <summary>
        /// Neither here nor in the setters is the range checked. The platform throws
        /// ArgumentOutOfRangeException for a latitude outside -90 to 90 or a longitude outside -180
        /// to 180.
        /// </summary>
        public GeoCoordinate(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; set; }
        public double Longitude { get; set; }

        public bool IsUnknown
        {
            get { return double.IsNaN(Latitude) || double.IsNaN(Longitude); }
        }

        public override string ToString()
        {
            return IsUnknown ? "Unknown" : Latitude.ToString(CultureInfo.InvariantCulture) + ", " + Longitude.ToString(CultureInfo.InvariantCulture);
        }
    }

    public class GeoPosition<T>
    {
        public T Location { get; set; }
    }

    public class GeoCoordinateWatcher
    {
        /// <summary>
        /// The location device's reading, set by the shell; null while there is no fix.
        /// </summary>
        internal static GeoCoordinate Reading;
        private bool m_started;

        public void Start()
        {
            m_started = true;
        }

        public GeoPosition<GeoCoordinate> Position
        {
            get { return new GeoPosition<GeoCoordinate> { Location = m_started && Reading != null ? Reading : GeoCoordinate.Unknown }; }
        }
    }
}

namespace Phone.Controls
{
    public class ScrollableTextBlock : Control
    {
        public string Text { get; set; }
    }
}
