/*
 * Displays one entry of the shared parking result list, chosen by the SelectedParkingIndex query
 * value, and offers actions on it. OnNavigatedTo stores the index and the matching result, then
 * binds the result as the page's DataContext. The call, web and directions handlers read those two
 * fields. The constructor builds an application bar with a back button and, when a current
 * position is known, passes it to the ad control.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Shell;
using parkMe.Helpers;
using Phone.Controls;
using Microsoft.Phone.Controls;
using Microsoft.Advertising.Mobile.UI;
using Microsoft.Phone.Tasks;
using System.Device.Location;


namespace parkMe
{
    public partial class parkSelectedLocation : PhoneApplicationPage
    {
        private ParkingLocationResults m_parkingSingleResult;
        private int m_nSelectedIndex;

        public parkSelectedLocation()
        {
            InitializeComponent();

            createApplicationBar();

            // With no known position, the ad control keeps its default location. The position is
            // fetched again for each coordinate.
            if (parkMe.MyGeoCoordinateWatcher.GeoCoordinateWatcherClass.getCurrentLocationCoordinates() != null)
            {
                adControl.Latitude = parkMe.MyGeoCoordinateWatcher.GeoCoordinateWatcherClass.getCurrentLocationCoordinates().Latitude;
                adControl.Longitude = parkMe.MyGeoCoordinateWatcher.GeoCoordinateWatcherClass.getCurrentLocationCoordinates().Longitude;
            }
        }

        protected override void OnNavigatedTo(System.Windows.Navigation.NavigationEventArgs e)
        {
            try
            {
                base.OnNavigatedTo(e);

                string selectedIndex;
                if (NavigationContext.QueryString.TryGetValue("SelectedParkingIndex", out selectedIndex))
                {
                    if (!string.IsNullOrEmpty(selectedIndex))
                    {
                        // int.Parse throws on non-numeric text, and the catch below then leaves
                        // the page without a DataContext.
                        m_nSelectedIndex = int.Parse(selectedIndex);
                        // An index outside 0 to Count-1 is ignored, for example 5 when the list
                        // holds 5 items. That leaves m_parkingSingleResult null, so the call and
                        // web handlers end in their catch blocks.
                        if (m_nSelectedIndex >= 0 && m_nSelectedIndex < parkMeResultsClass.m_parkingLocationResult.Count)
                        {
                            m_parkingSingleResult = parkMeResultsClass.m_parkingLocationResult[m_nSelectedIndex];
                            DataContext = m_parkingSingleResult;
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        private void CallPhoneNumber_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                PhoneCallTask phoneCallTask = new PhoneCallTask();

                // The result's title becomes the name shown on the call prompt.
                phoneCallTask.DisplayName = m_parkingSingleResult.Title;
                phoneCallTask.PhoneNumber = m_parkingSingleResult.Phone;
                phoneCallTask.Show();
            }
            catch (Exception)
            {

            }

        }

        private void LaunchWebControl_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The business address is appended as the NavigateURI query value for the in-app
                // browser page.
                NavigationService.Navigate(new Uri("/WebBrowser.xaml?NavigateURI=" + m_parkingSingleResult.BusinessUrl, UriKind.Relative));
            }
            catch (Exception)
            {

            }
        }

        private void DirectionButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Forwards the stored index under the same key this page was opened with, rather
                // than the result object itself.
                NavigationService.Navigate(new Uri("/DirectionsView.xaml?SelectedParkingIndex=" + m_nSelectedIndex.ToString(), UriKind.Relative));
            }
            catch (Exception)
            {

            }
        }

        private void createApplicationBar()
        {
            try
            {
                ApplicationBar = new Microsoft.Phone.Shell.ApplicationBar();
                ApplicationBar.IsMenuEnabled = true;
                ApplicationBar.IsVisible = true;
                ApplicationBar.Opacity = 1;

                ApplicationBarIconButton backButton = new Microsoft.Phone.Shell.ApplicationBarIconButton(new Uri("/Resources/Icons/AppBar/appbar.back.rest.png", UriKind.Relative));
                backButton.Text = "back";
                backButton.Click += new EventHandler(backButton_Click);
                ApplicationBar.Buttons.Add(backButton);
            }
            catch (Exception)
            {

            }
        }

        void backButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Returns to the previous page in the navigation back stack.
                NavigationService.GoBack();
            }
            catch (Exception)
            {

            }
        }
    }
}
