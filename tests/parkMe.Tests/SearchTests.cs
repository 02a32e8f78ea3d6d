/*
 * Runs the app end to end through PhoneDriver against a local search service that is started once
 * and shared by the whole class. xUnit makes a new instance for every test, so the constructor
 * runs before each one. It points MainPage at the service, sets a fixed phone location, clears the
 * trial flag and launches App. Each test then types a search, taps the button, and checks which
 * page is shown and what it displays. Static app state such as ErrorPage fields and the trial
 * flags carries over between tests, so some tests set it explicitly first.
 */
using System;
using System.Device.Location;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Controls;
using Microsoft.AspNetCore.Builder;
using parkMe.Helpers;
using StandIn;
using Xunit;

namespace parkMe.Tests
{
    /// <summary>
    /// The app launched through App on the stand-in phone, searching the stand-in search service.
    /// </summary>
    public class SearchTests
    {
        /// <summary>
        /// Port 0 lets the operating system choose a free port, so the address is only known after
        /// start and is read from Urls.
        /// </summary>
        private static readonly WebApplication s_service = SearchService.Start(0);

        public SearchTests()
        {
            MainPage.SearchServiceAddress = s_service.Urls.First() + "/parking";
            PhoneDriver.Location(new GeoCoordinate(43.6534, -79.3841));
            // The flag is cleared before launch so that the trial-mode test can only pass if
            // launching reads the licence and sets the flag to true.
            CDetermineTrialMode.IsTrialMode = false;
            PhoneDriver.Launch(new App());
        }

        private static string[] Listed()
        {
            // Each item's ToString is the garage or lot name that the tests compare against.
            return ((ListBox)PhoneDriver.Page.FindName("parkingResultsLongList")).Items.Select(item => item.ToString()).ToArray();
        }

        private static void Search(string text)
        {
            PhoneDriver.Type("searchTextBox", text);
            PhoneDriver.Tap("searchButton");
        }

        [Fact]
        public void LaunchOpensTheMainPageInTrialMode()
        {
            Assert.IsType<MainPage>(PhoneDriver.Page);
            Assert.True(CDetermineTrialMode.IsTrialMode);
        }

        [Fact]
        public void SearchListsTheNearGaragesNearestFirstAndOpensOne()
        {
            Search("garage");
            Assert.IsType<parkingResults>(PhoneDriver.Page);
            Assert.Equal("garage", PageTests.Text("PageTitle"));
            // The expected order is nearest first from the location set in the constructor.
            Assert.Equal(new[] { "City Hall Parking Garage", "King West Parking Garage", "Harbourfront Parking Garage" }, Listed());

            // The index is zero-based, so 1 opens the second entry, King West.
            PhoneDriver.Select("parkingResultsLongList", 1);
            Assert.Equal("King West Parking Garage", PageTests.Text("PageTitle"));
            Assert.Equal("400 King St W", PageTests.Text("AddressText"));
        }

        [Fact]
        public void EmptySearchListsEveryNearParkingPlaceAndNothingElse()
        {
            // With empty text the title becomes "Parking", and the list must hold exactly the
            // seven near places.
            Search("");
            Assert.Equal("Parking", PageTests.Text("PageTitle"));
            Assert.Equal(new[] { "City Hall Parking Garage", "Queen Street Parking Lot", "Grand Hotel Valet Parking", "Union Station Parking Lot",
                "Front Street Parking", "King West Parking Garage", "Harbourfront Parking Garage" }, Listed());
        }

        [Fact]
        public void WithoutAFixTheMainPageSaysSoAndStays()
        {
            // The fix is removed after launch, so only the search sees no location and must show
            // one message instead of navigating.
            PhoneDriver.Location(null);
            Search("garage");
            Assert.Single(PhoneDriver.Messages);
            Assert.IsType<MainPage>(PhoneDriver.Page);
        }

        [Fact]
        public void WhenTheServiceIsDownTheErrorPageShowsWhy()
        {
            // Binding to port 0 yields a free port, and stopping the listener leaves nothing on
            // it, so the request fails with a WebException.
            TcpListener closed = new TcpListener(IPAddress.Loopback, 0);
            closed.Start();
            MainPage.SearchServiceAddress = "http://localhost:" + ((IPEndPoint)closed.LocalEndpoint).Port + "/parking";
            closed.Stop();

            Search("garage");
            Assert.IsType<ErrorPage>(PhoneDriver.Page);
            Assert.IsType<WebException>(ErrorPage.Exception);
            Assert.Equal(ErrorPage.Exception.ToString(), ((Phone.Controls.ScrollableTextBlock)PhoneDriver.Page.FindName("scrollableTextBlock1")).Text);
        }

        [Fact]
        public void ErrorPageWithNothingRecordedGoesToTheMainPage()
        {
            ErrorPage.Exception = null;
            // The private static message is cleared through reflection together with Exception, so
            // the page has nothing recorded and redirects.
            typeof(ErrorPage).GetField("m_ExceptionMessage", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            PhoneDriver.Navigate("/errorPage.xaml");
            Assert.IsType<MainPage>(PhoneDriver.Page);
        }

        [Fact]
        public void ActivationAfterBuyingReadsTheLicenceAgain()
        {
            // Clearing the flag after buying lets the assertion show that returning to the app
            // reads the licence again rather than keeping the old value.
            HelperMethods.buyApplication();
            CDetermineTrialMode.IsTrialMode = false;
            PhoneDriver.Return();
            Assert.False(CDetermineTrialMode.IsMarketPlaceDetailsTaskShowing);
            Assert.True(CDetermineTrialMode.IsTrialMode);
        }
    }
}
