/*
 * Holds one shared list of parking results, empty at startup, that any code can read, fill or
 * replace.
 */
using System.Collections.Generic;
using parkMe.GeoCodeService;
using Microsoft.Phone.Controls.Maps;
using Microsoft.Phone.Controls.Maps.Platform;

namespace parkMe.Helpers
{
    public static class parkMeResultsClass
    {
        public static List<ParkingLocationResults> m_parkingLocationResult = new List<ParkingLocationResults>();
    }


   
}
