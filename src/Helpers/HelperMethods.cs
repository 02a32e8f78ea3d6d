using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Microsoft.Phone.Tasks;
using Microsoft.Phone.Shell;
using Microsoft.Phone.Controls;


namespace parkMe.Helpers
{
    public static class HelperMethods
    {
        /// <summary>
        /// Helper function to check if the data is an integer
        /// </summary>
        /// <param name="data">data to check if a integer</param>
        /// <returns>boolean value if integer</returns>
        public static bool IsInteger(string data)
        {
            bool ret =  true;
            try
            {
                // Null and values beyond Int32, e.g. "3000000000", are not integers here.
                Int32.Parse(data);
            }
            catch (FormatException)
            {
                ret = false;
            }
            catch (OverflowException)
            {
                ret = false;
            }
            catch (ArgumentNullException)
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Helper function to check if value is a float
        /// </summary>
        public static bool IsFloat(string data)
        {   
            bool ret =  true;
            try
            {
                // Parses with the current culture, so "1,5" may be valid on one phone and not
                // another; null is not a float.
                float.Parse(data);
            }
            catch (FormatException)
            {
                ret = false;
            }
            catch (ArgumentNullException)
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Helper function to check if device has a connection to the internet
        /// </summary>
        public static bool CheckNetworkConnection()
        {   
            return System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable();   
       }

        /// <summary>
        /// Bring up the application MarketplaceReview Task to get a user to reivew the application
        /// </summary>
        public static void ShowMarketPlaceReviewTask()
        {
            try
            {   
                MarketplaceReviewTask marketplaceReviewTask = new MarketplaceReviewTask();
                marketplaceReviewTask.Show();

            }
            catch (System.Exception)
            {   
                return;
            }
        }

        /// <summary>
        /// Bring up the application MarketplaceDetails Task to allow a user to buy the application to remove the trial mode
        /// </summary>
        public static void buyApplication()
        {
            try
            {   
                // Set before Show so the flag is already true when the app is deactivated for the
                // store page.
                CDetermineTrialMode.IsMarketPlaceDetailsTaskShowing = true;
                MarketplaceDetailTask marketplaceDetailTask = new MarketplaceDetailTask();
                marketplaceDetailTask.Show();
            }
            catch (System.Exception)
            {   
                return;
            }
        }

        public static Color m_bkgroundColor;
        public static Color m_forgroundColor;
        private static bool m_bProgressIndicatorShowing;
        /// <summary>
        /// Saves the tray colours, then paints it orange with black text while busy.
        /// </summary>
        public static void ShowProgressIndicator(string text)
        {
            try
            {
                // The colours are saved only while no indicator shows, so showing twice before
                // hiding keeps the tray's own colours rather than the orange ones.
                if (!m_bProgressIndicatorShowing)
                {
                    m_bkgroundColor = SystemTray.BackgroundColor;
                    m_forgroundColor = SystemTray.ForegroundColor;
                    m_bProgressIndicatorShowing = true;
                }

                SystemTray.BackgroundColor = Colors.Orange;
                SystemTray.ForegroundColor = Colors.Black;

                ProgressIndicator progressIndi = new ProgressIndicator();
                progressIndi.IsVisible = true;
                progressIndi.IsIndeterminate = true;
                progressIndi.Text = text;
                // The tray's attached property is set on the page now shown.
                SystemTray.SetProgressIndicator((Application.Current.RootVisual as PhoneApplicationFrame).Content as PhoneApplicationPage, progressIndi);
            }
            catch (System.Exception)
            {
                return;
            }
        }

        /// <summary>
        /// Must follow ShowProgressIndicator; otherwise it restores the default Color values held
        /// in the static fields.
        /// </summary>
        public static void HideProgressIndicator()
        {   
            SystemTray.SetProgressIndicator((Application.Current.RootVisual as PhoneApplicationFrame).Content as PhoneApplicationPage, null);
            m_bProgressIndicatorShowing = false;
            SystemTray.BackgroundColor = m_bkgroundColor;
            SystemTray.ForegroundColor = m_forgroundColor;
        }

    }
}
