/*
 * Page tests that run the app through PhoneDriver. Open fills the static result list, launches a
 * new App and navigates to a page URI with a query string; the test then taps, selects or presses
 * app bar buttons by element name. Pages pick their place from that list by the
 * SelectedParkingIndex query value and show it as their DataContext. Phone tasks they start are
 * recorded in PhoneDriver.Tasks, which the tests read right after Open.
 */
using System;
using System.Device.Location;
using System.Windows.Controls;
using Microsoft.Phone.Tasks;
using parkMe.Helpers;
using StandIn;
using Xunit;

namespace parkMe.Tests
{
    public class PageTests
    {
        /// <summary>
        /// Two fixtures with different titles and phones, so a test can tell index 0 (Bay) from
        /// index 1 (King).
        /// </summary>
        private static readonly ParkingLocationResults Bay = new ParkingLocationResults { Title = "Bay Street Parking Garage", Phone = "416-555-0101", BusinessUrl = "http://bay.example", Location = new GeoCoordinate(43.65, -79.38) };
        private static readonly ParkingLocationResults King = new ParkingLocationResults { Title = "King West Parking Garage", Phone = "416-555-0102", BusinessUrl = "http://king.example", Location = new GeoCoordinate(43.64, -79.39) };

        /// <summary>
        /// Launches the app and opens the page by navigation, with these results in the shared list.
        /// </summary>
        internal static void Open(string uri, params ParkingLocationResults[] results)
        {
            // The list is static and outlives each test, so it is emptied before the new results
            // go in.
            parkMeResultsClass.m_parkingLocationResult.Clear();
            parkMeResultsClass.m_parkingLocationResult.AddRange(results);
            PhoneDriver.Launch(new App());
            PhoneDriver.Navigate(uri);
        }

        internal static string Text(string name)
        {
            return ((TextBlock)PhoneDriver.Page.FindName(name)).Text;
        }

        [Fact]
        public void ResultsPageListsTheResultsAndOpensTheSelectedOneAgainAfterBack()
        {
            // Without searchCategory the title falls back to "Parking"; with it, the category
            // becomes the title.
            Open("/parkingResults.xaml", Bay, King);
            Assert.Equal("Parking", Text("PageTitle"));

            Open("/parkingResults.xaml?searchCategory=Garages", Bay, King);
            Assert.Equal("Garages", Text("PageTitle"));
            Assert.Equal(new object[] { Bay, King }, ((ListBox)PhoneDriver.Page.FindName("parkingResultsLongList")).Items);

            // Row 1 opens the details page with SelectedParkingIndex=1, and its DataContext is the
            // King instance itself.
            PhoneDriver.Select("parkingResultsLongList", 1);
            Assert.IsType<parkSelectedLocation>(PhoneDriver.Page);
            Assert.Equal("1", PhoneDriver.Page.NavigationContext.QueryString["SelectedParkingIndex"]);
            Assert.Same(King, PhoneDriver.Page.DataContext);
            Assert.Equal(King.Title, Text("PageTitle"));

            // After the app bar back, choosing the same row 1 again must open King's details once
            // more.
            PhoneDriver.AppBar("back");
            Assert.IsType<parkingResults>(PhoneDriver.Page);
            PhoneDriver.Select("parkingResultsLongList", 1);
            Assert.Same(King, PhoneDriver.Page.DataContext);
        }

        [Fact]
        public void CallButtonCallsThePlace()
        {
            Open("/parkSelectedLocation.xaml?SelectedParkingIndex=0", Bay);
            PhoneDriver.Tap("CallButton");
            PhoneCallTask call = Assert.IsType<PhoneCallTask>(Assert.Single(PhoneDriver.Tasks));
            Assert.Equal(Bay.Title, call.DisplayName);
            Assert.Equal(Bay.Phone, call.PhoneNumber);
        }

        [Theory]
        [InlineData("1")]
        [InlineData("first")]
        public void WithoutAValidIndexTheDetailsPageHasNoPlaceToCall(string index)
        {
            // With only Bay in the list, "1" is past the end and "first" is not a number; both
            // leave the page with no place, so Call starts no task.
            Open("/parkSelectedLocation.xaml?SelectedParkingIndex=" + index, Bay);
            Assert.Null(PhoneDriver.Page.DataContext);
            PhoneDriver.Tap("CallButton");
            Assert.Empty(PhoneDriver.Tasks);
        }

        [Fact]
        public void ErrorPageShowsTheExceptionAndMailsItCutTo30000Characters()
        {
            ErrorPage.Exception = new InvalidOperationException("lost");
            Open("/errorPage.xaml");
            Assert.Equal(ErrorPage.Exception.ToString(), ((Phone.Controls.ScrollableTextBlock)PhoneDriver.Page.FindName("scrollableTextBlock1")).Text);
            PhoneDriver.Tap("SendErrorReportBtn");
            EmailComposeTask mail = Assert.IsType<EmailComposeTask>(Assert.Single(PhoneDriver.Tasks));
            Assert.Equal("support@appdeveloper.example", mail.To);
            Assert.Equal("Parking Aid Error Reporting", mail.Subject);
            Assert.Equal(ErrorPage.Exception.ToString(), mail.Body);

            // A 45,000-character message makes ToString longer than 30,000, so the mail body is
            // its first 30,000 characters; Tasks[0] is this mail because Open relaunched the app
            // with no tasks.
            ErrorPage.Exception = new InvalidOperationException(new string('x', 45000));
            Open("/errorPage.xaml");
            PhoneDriver.Tap("SendErrorReportBtn");
            Assert.Equal(ErrorPage.Exception.ToString().Substring(0, 30000), ((EmailComposeTask)PhoneDriver.Tasks[0]).Body);
        }

        [Fact]
        public void WebsiteButtonOpensTheSiteAndOneBackReturnsToTheDetails()
        {
            Open("/parkSelectedLocation.xaml?SelectedParkingIndex=0", Bay);
            // The website is shown in the webBrowser control, and one Back leaves it for the
            // details page again.
            PhoneDriver.Tap("WebsiteButton");
            Assert.Equal(new Uri(Bay.BusinessUrl), ((Microsoft.Phone.Controls.WebBrowser)PhoneDriver.Page.FindName("webBrowser")).Source);
            PhoneDriver.Back();
            Assert.IsType<parkSelectedLocation>(PhoneDriver.Page);
        }

        [Fact]
        public void DirectionsButtonAsksTheWayToThePlaceOnce()
        {
            Open("/parkSelectedLocation.xaml?SelectedParkingIndex=1", Bay, King);
            PhoneDriver.Tap("DirectionsButton");
            Assert.Equal(King.Title, Text("PageTitle"));
            BingMapsDirectionsTask directions = Assert.IsType<BingMapsDirectionsTask>(Assert.Single(PhoneDriver.Tasks));
            Assert.Equal(King.Title, directions.End.Label);
            Assert.Same(King.Location, directions.End.Location);

            // Coming back from the directions task leaves the app on DirectionsView with no new
            // task, so the way is asked only once.
            PhoneDriver.Return();
            Assert.IsType<DirectionsView>(PhoneDriver.Page);
            Assert.Empty(PhoneDriver.Tasks);
        }
    }
}
