/*
 * Caches the phone's trial-licence state in static fields so later code can read it without
 * querying the licence again. Initialize must run first, or IsTrialMode reads false.
 */
using Microsoft.Phone.Marketplace;

namespace parkMe.Helpers
{
    public static class CDetermineTrialMode
    {
        private static bool m_bIsApplicationInTrialMode;
        private static bool m_bIsMarketPlaceDetailsTaskShowing;
        public static bool IsMarketPlaceDetailsTaskShowing
        {
            get { return m_bIsMarketPlaceDetailsTaskShowing; }
            set { m_bIsMarketPlaceDetailsTaskShowing = value; }
        }

        public static bool IsTrialMode
        {
            get { return m_bIsApplicationInTrialMode; }
            set { m_bIsApplicationInTrialMode = value; }
        }

        public static void Initialize()
        {
            IsTrialMode = IsTrial();
            // Cleared on start. HelperMethods.buyApplication sets it just before showing the store
            // detail page.
            IsMarketPlaceDetailsTaskShowing = false;
        }

        private static bool IsTrial()
        {
            LicenseInformation licenseInformation = new LicenseInformation();
            return licenseInformation.IsTrial();
        }

    }
}
