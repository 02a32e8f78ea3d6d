using System;
using System.Windows.Navigation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Tasks;
using parkMe.Helpers;

namespace parkMe
{
    public partial class DirectionsView : PhoneApplicationPage
    {
        public DirectionsView()
        {
            InitializeComponent();
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            try
            {
                base.OnNavigatedTo(e);

                // Directions are asked for on the way here only; coming back from the maps app
                // shows the page without asking again. The index is read as parkSelectedLocation
                // reads it.
                string selectedIndex;
                if (e.NavigationMode == NavigationMode.New &&
                    NavigationContext.QueryString.TryGetValue("SelectedParkingIndex", out selectedIndex))
                {
                    int nSelectedIndex = int.Parse(selectedIndex);
                    if (nSelectedIndex >= 0 && nSelectedIndex < parkMeResultsClass.m_parkingLocationResult.Count)
                    {
                        ParkingLocationResults parkingResult = parkMeResultsClass.m_parkingLocationResult[nSelectedIndex];
                        DataContext = parkingResult;

                        // No start is given, so the way starts at the phone's current location.
                        BingMapsDirectionsTask directionsTask = new BingMapsDirectionsTask();
                        directionsTask.End = new LabeledMapLocation(parkingResult.Title, parkingResult.Location);
                        directionsTask.Show();
                    }
                }
            }
            catch (Exception)
            {

            }
        }
    }
}
