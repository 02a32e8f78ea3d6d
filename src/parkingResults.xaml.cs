/*
 * Shows the parking search results in a list and opens a detail page for the item tapped. The
 * constructor binds the list to the shared result list held by parkMeResultsClass, wires the
 * selection and Loaded handlers, and builds an application bar with a back button. The page title
 * comes from the navigation query string, and the ad control is given the device's current
 * position when the watcher has one.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using parkMe.Helpers;
using System.Collections.Generic;
using System.Device.Location; 


namespace parkMe
{
    public partial class parkingResults : PhoneApplicationPage
    {
        /// <summary>
        /// Same list reference as parkMeResultsClass.m_parkingLocationResult, so the page shows
        /// whatever results were stored there before navigation.
        /// </summary>
        private List<ParkingLocationResults> m_parkingResult_LocationList;

        #region PublicParkingResults Class

        public parkingResults()
        {
            InitializeComponent();

            createApplicationBar();

            //Get parkResults
            m_parkingResult_LocationList = parkMeResultsClass.m_parkingLocationResult;

            //Assign the parkResults to listbox
            parkingResultsLongList.ItemsSource = m_parkingResult_LocationList;
        
            //Assign the data items event handler
            parkingResultsLongList.SelectionChanged += new SelectionChangedEventHandler(parkingResultsSelectionChanged);

            this.Loaded += new RoutedEventHandler(parkingResults_Loaded);
        }

        #endregion

        #region UI Events


        private void parkingResults_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                //Reset the selected Index to -1
                if ((null != parkingResultsLongList) && (parkingResultsLongList.Items.Count > 0))
                {
                    // Clearing the selection on each load lets the user tap the same item again
                    // after coming back. Setting -1 raises SelectionChanged, but the handler
                    // ignores negative indexes, so it does not navigate.
                    this.parkingResultsLongList.SelectedIndex = -1;
                }

                //Assign AdCenter Ad hoc location
                if (null != MyGeoCoordinateWatcher.GeoCoordinateWatcherClass.getCurrentLocationCoordinates())
                {
                    // Coordinates are passed on only when the watcher returns a position;
                    // otherwise the ad control keeps its previous values.
                    this.adControl.Latitude = MyGeoCoordinateWatcher.GeoCoordinateWatcherClass.getCurrentLocationCoordinates().Latitude;
                    this.adControl.Longitude = MyGeoCoordinateWatcher.GeoCoordinateWatcherClass.getCurrentLocationCoordinates().Longitude;
                }
            }
            catch (Exception ex)
            {

            }
        }

        protected override void OnNavigatedTo(System.Windows.Navigation.NavigationEventArgs e)
        {
            try
            {
                //Navigating to, we have parameter values.
                //Read the parameter passed for Page Title
                base.OnNavigatedTo(e);

                // If the QueryString contains the specified parameter, use it as page title.
                string searchCategory;
                // The title from the XAML stays when the query string has no searchCategory;
                // "Parking" is used only when the key is present with a null value.
                if (this.NavigationContext.QueryString.TryGetValue("searchCategory", out searchCategory))
                {
                    // Show the contents of the query string parameter.
                    if (null != searchCategory)
                    {
                        this.PageTitle.Text = searchCategory;
                    }
                    else
                    {
                        //Default Page title
                        this.PageTitle.Text = "Parking";
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }
        #endregion

        #region Data Items Events

        private void parkingResultsSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                //Select the location in the index
                if ((null != parkingResultsLongList) &&
                    (parkingResultsLongList.SelectedIndex > -1))
                {
                    // The index is a position in the shared result list, not an identifier, so it
                    // points at the intended result only while that list is unchanged.
                    this.NavigationService.Navigate(new Uri("/parkSelectedLocation.xaml?SelectedParkingIndex=" + parkingResultsLongList.SelectedIndex.ToString(), UriKind.Relative));
                }
            }
            catch (Exception ex)
            {

            }
        }

        #endregion

        private void createApplicationBar()
        {
            // The bar is built in code with a single back button that returns to the previous
            // page.
            try
            {
                //Build the application bar
                this.ApplicationBar = new Microsoft.Phone.Shell.ApplicationBar();

                this.ApplicationBar.IsMenuEnabled = true;
                this.ApplicationBar.IsVisible = true;
                this.ApplicationBar.Opacity = 1.0;

                //Back Button
                Microsoft.Phone.Shell.ApplicationBarIconButton backButton =
                    new Microsoft.Phone.Shell.ApplicationBarIconButton(new Uri("/Resources/Icons/AppBar/appbar.back.rest.png", UriKind.Relative));
                backButton.Text = "back";
                backButton.Click += new EventHandler(backButton_Click);
                this.ApplicationBar.Buttons.Add(backButton);
            }
            catch (Exception ex)
            {

            }
        }

        void backButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Any failure, such as there being no page to go back to, is swallowed and the
                // page stays shown.
                this.NavigationService.GoBack();
            }
            catch (Exception ex)
            {

            }
        }

    }
}
