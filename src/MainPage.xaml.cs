/*
 * Searches near the phone for places that match the text box, or for "Parking" when it is empty.
 * The click handler stops with a message box when there is no network or no location fix;
 * otherwise it shows the progress indicator and starts an asynchronous GET to
 * SearchServiceAddress. The category rides along as the download's user state. searchCompleted
 * hides the indicator and sends a failed download to the error page. Otherwise it parses the XML
 * reply into ParkingLocationResults, replaces the shared result list, and opens the results page
 * with the category in its query string.
 */
using System;
using System.Collections.Generic;
using System.Device.Location;
using System.Globalization;
using System.Net;
using System.Windows;
using System.Xml.Linq;
using Microsoft.Phone.Controls;
using parkMe.Helpers;

namespace parkMe
{
    public partial class MainPage : PhoneApplicationPage
    {
        /// <summary>
        /// The parking search service; by default the stand-in search service on this machine.
        /// </summary>
        public static string SearchServiceAddress = "http://localhost:5081/parking";

        public MainPage()
        {
            InitializeComponent();

            searchTextBox.InputScope = CreateInputScopeClass.CreateChatInputScope();
        }

        private void searchButton_Click(object sender, RoutedEventArgs e)
        {
            // An empty box searches for the results page's own default title.
            string searchCategory = string.IsNullOrEmpty(searchTextBox.Text) ? "Parking" : searchTextBox.Text;

            if (!HelperMethods.CheckNetworkConnection())
            {
                MessageBox.Show("There is no network connection, so parkMe cannot search.");
                return;
            }

            // The first call here starts the shared watcher, so a search made right after launch
            // can find no fix yet and stop at the next check.
            GeoCoordinate location = MyGeoCoordinateWatcher.GeoCoordinateWatcherClass.getCurrentLocationCoordinates();
            if (null == location)
            {
                MessageBox.Show("Your location is not known yet, so parkMe cannot search near you.");
                return;
            }

            HelperMethods.ShowProgressIndicator("Searching for " + searchCategory);

            WebClient webClient = new WebClient();
            webClient.DownloadStringCompleted += new DownloadStringCompletedEventHandler(searchCompleted);
            // The category is escaped, so "car park" is sent as "car%20park". The coordinates use
            // the invariant culture, so 47.6 is sent as "47.6" even where the phone's culture
            // would write "47,6". The category is passed as user state so the completion can title
            // the results page with it.
            webClient.DownloadStringAsync(new Uri(SearchServiceAddress + "?query=" + Uri.EscapeDataString(searchCategory) +
                "&latitude=" + location.Latitude.ToString(CultureInfo.InvariantCulture) +
                "&longitude=" + location.Longitude.ToString(CultureInfo.InvariantCulture)), searchCategory);
        }

        private void searchCompleted(object sender, DownloadStringCompletedEventArgs e)
        {
            HelperMethods.HideProgressIndicator();

            if (null != e.Error)
            {
                ErrorPage.Exception = e.Error;
                NavigationService.Navigate(new Uri("/errorPage.xaml", UriKind.Relative));
                return;
            }

            List<ParkingLocationResults> results = new List<ParkingLocationResults>();
            // Each Result child of the root becomes one item, in document order. A missing Title,
            // Address, Phone or BusinessUrl gives null through the string cast, but a missing
            // Latitude or Longitude makes the double cast throw. That exception, like one from
            // malformed XML, goes to the app's unhandled-exception handler and so to the error
            // page.
            foreach (XElement result in XDocument.Parse(e.Result).Root.Elements("Result"))
            {
                results.Add(new ParkingLocationResults
                {
                    Title = (string)result.Element("Title"),
                    Address = (string)result.Element("Address"),
                    Phone = (string)result.Element("Phone"),
                    BusinessUrl = (string)result.Element("BusinessUrl"),
                    Location = new GeoCoordinate((double)result.Element("Latitude"), (double)result.Element("Longitude"))
                });
            }

            // The results and details pages read this shared list by index; it is replaced only
            // here, just before a new results page opens.
            parkMeResultsClass.m_parkingLocationResult.Clear();
            parkMeResultsClass.m_parkingLocationResult.AddRange(results);
            // The category is escaped again because it now travels inside a page URI, where the
            // results page reads it back as its title.
            NavigationService.Navigate(new Uri("/parkingResults.xaml?searchCategory=" + Uri.EscapeDataString((string)e.UserState), UriKind.Relative));
        }
    }
}
