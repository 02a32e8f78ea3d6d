using System;
using System.Device.Location;

namespace parkMe.MyGeoCoordinateWatcher
{
    /// <summary>
    /// One location watcher for the whole app, started the first time a page asks for a fix.
    /// </summary>
    public static class GeoCoordinateWatcherClass
    {
        private static GeoCoordinateWatcher m_watcher;

        /// <summary>
        /// The phone's current coordinate, or null while there is no fix.
        /// </summary>
        public static GeoCoordinate getCurrentLocationCoordinates()
        {
            if (null == m_watcher)
            {
                m_watcher = new GeoCoordinateWatcher();
                m_watcher.Start();
            }

            GeoCoordinate location = m_watcher.Position.Location;
            if (null == location || location.IsUnknown)
            {
                return null;
            }
            return location;
        }
    }
}
