using System;
using System.Device.Location;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows.Input;
using System.Windows.Media;
using Microsoft.Phone.Marketplace;
using Microsoft.Phone.Shell;
using Microsoft.Phone.Tasks;
using parkMe.GeoCodeService;
using parkMe.Helpers;
using parkMe.Models;
using Xunit;

namespace parkMe.Tests
{
    public class HelperTests
    {
        [Fact]
        public void IsIntegerAndIsFloatTellNumbersFromWords()
        {
            // Pins the culture so that "2.5" is checked with a dot as the decimal separator,
            // whatever culture the machine runs under.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            Assert.True(HelperMethods.IsInteger("42"));
            Assert.False(HelperMethods.IsInteger("parking"));
            // 3000000000 is above Int32.MaxValue (2,147,483,647), so a string of digits out of
            // that range must still count as not an integer.
            Assert.False(HelperMethods.IsInteger("3000000000"));
            Assert.False(HelperMethods.IsInteger(null));
            Assert.True(HelperMethods.IsFloat("2.5"));
            Assert.False(HelperMethods.IsFloat("parking"));
            Assert.False(HelperMethods.IsFloat(null));
        }

        [Fact]
        public void ProgressIndicatorPaintsTheTrayBusyAndHideGivesItsColoursBack()
        {
            // Starts from a freshly launched app and sets known tray colours unlike orange and
            // black, so the restore after hiding can be told apart from the colours used while
            // showing.
            StandIn.PhoneDriver.Launch(new App());
            Color background = Color.FromArgb(255, 20, 20, 20);
            Color foreground = Color.FromArgb(255, 250, 250, 250);
            SystemTray.BackgroundColor = background;
            SystemTray.ForegroundColor = foreground;

            HelperMethods.ShowProgressIndicator("Searching");
            Assert.Equal("Searching", SystemTray.Indicator.Text);
            Assert.True(SystemTray.Indicator.IsVisible);
            Assert.Equal(Colors.Orange, SystemTray.BackgroundColor);
            Assert.Equal(Colors.Black, SystemTray.ForegroundColor);

            // A second search tap while the first runs shows it again before any hide.
            HelperMethods.ShowProgressIndicator("Searching again");
            // After two shows and one hide, the tray must be back to the colours set before the
            // first show; had the second show saved the orange and black it found, this hide would
            // bring those back instead.
            HelperMethods.HideProgressIndicator();
            Assert.Null(SystemTray.Indicator);
            Assert.Equal(background, SystemTray.BackgroundColor);
            Assert.Equal(foreground, SystemTray.ForegroundColor);
        }

        [Fact]
        public void TrialModeIsReadFromTheStoreAndTheStoreTasksAreShown()
        {
            try
            {
                LicenseInformation.Trial = false;
                CDetermineTrialMode.Initialize();
                Assert.False(CDetermineTrialMode.IsTrialMode);
            }
            finally
            {
                LicenseInformation.Trial = true;
            }
            CDetermineTrialMode.Initialize();
            Assert.True(CDetermineTrialMode.IsTrialMode);

            // Cleared so that Single sees only the task that buyApplication starts.
            StandIn.PhoneDriver.Tasks.Clear();
            HelperMethods.buyApplication();
            Assert.True(CDetermineTrialMode.IsMarketPlaceDetailsTaskShowing);
            Assert.IsType<MarketplaceDetailTask>(Assert.Single(StandIn.PhoneDriver.Tasks));
            // Initialize also clears the flag that buyApplication set.
            CDetermineTrialMode.Initialize();
            Assert.False(CDetermineTrialMode.IsMarketPlaceDetailsTaskShowing);

            HelperMethods.ShowMarketPlaceReviewTask();
            // Last, because the detail task from the buy step is still in the list.
            Assert.IsType<MarketplaceReviewTask>(StandIn.PhoneDriver.Tasks.Last());
        }

        [Fact]
        public void ColorToBrushConverterConvertsOneWay()
        {
            ColorToBrushConverter converter = new ColorToBrushConverter();
            // Convert wraps the colour in a SolidColorBrush and gives null for null; ConvertBack
            // throws NotSupportedException, so conversion runs only from colour to brush.
            Assert.Equal(Colors.Orange, ((SolidColorBrush)converter.Convert(Colors.Orange, typeof(SolidColorBrush), null, null)).Color);
            Assert.Null(converter.Convert(null, typeof(SolidColorBrush), null, null));
            Assert.Throws<NotSupportedException>(() => converter.ConvertBack(null, typeof(Color), null, null));
        }

        [Fact]
        public void InputScopesSelectTheChatAndDigitsKeyboards()
        {
            // Each created scope carries its keyboard as the first entry of Names.
            Assert.Equal(InputScopeNameValue.Chat, ((InputScopeName)CreateInputScopeClass.CreateChatInputScope().Names[0]).NameValue);
            Assert.Equal(InputScopeNameValue.Digits, ((InputScopeName)CreateInputScopeClass.CreateNumberInputScope().Names[0]).NameValue);
        }

        [Fact]
        public void GeocodeRequestRoundTripsAndRaisesPropertyChangedOncePerChange()
        {
            GeocodeRequest request = new GeocodeRequest
            {
                Query = "parking",
                Address = new Address { Locality = "Toronto" },
                UserProfile = new UserProfile
                {
                    DeviceType = DeviceType.Mobile,
                    CurrentLocation = new UserLocation { Latitude = 43.65, Longitude = -79.38, Confidence = Confidence.High }
                }
            };
            DataContractSerializer serializer = new DataContractSerializer(typeof(GeocodeRequest));
            MemoryStream stream = new MemoryStream();
            serializer.WriteObject(stream, request);
            // Writing leaves the stream at its end, so it is rewound to 0 before ReadObject reads
            // the XML just written.
            stream.Position = 0;
            GeocodeRequest copy = (GeocodeRequest)serializer.ReadObject(stream);

            Assert.Equal("parking", copy.Query);
            Assert.Equal("Toronto", copy.Address.Locality);
            Assert.Equal(DeviceType.Mobile, copy.UserProfile.DeviceType);
            Assert.Equal(-79.38, copy.UserProfile.CurrentLocation.Longitude);
            Assert.Equal(Confidence.High, copy.UserProfile.CurrentLocation.Confidence);

            int changes = 0;
            copy.PropertyChanged += (sender, e) => changes++;
            // Setting the same value twice must raise PropertyChanged only for the first, real
            // change, so the count is 1, not 2.
            copy.Query = "garage";
            copy.Query = "garage";
            Assert.Equal(1, changes);
        }

        [Fact]
        public void PushpinCloneKeepsIconAndTypeAtTheNewLocation()
        {
            PushpinModel pin = new PushpinModel { Location = new GeoCoordinate(1, 2), Icon = new Uri("/pin.png", UriKind.Relative), TypeName = "Garage" };
            GeoCoordinate elsewhere = new GeoCoordinate(3, 4);
            // The clone takes the new location, shares the very same Icon instance and copies
            // TypeName.
            PushpinModel copy = pin.Clone(elsewhere);
            Assert.Same(elsewhere, copy.Location);
            Assert.Same(pin.Icon, copy.Icon);
            Assert.Equal("Garage", copy.TypeName);
        }
    }
}
