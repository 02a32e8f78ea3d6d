using System.Device.Location;

namespace parkMe.Helpers
{
    /// <summary>
    /// One place found by the main page's search, as the results and details pages show it.
    /// </summary>
    public class ParkingLocationResults
    {
        public string Title { get; set; }
        public string Address { get; set; }
        public string Phone { get; set; }
        public string BusinessUrl { get; set; }

        /// <summary>
        /// Where the place is; the directions page asks the way there.
        /// </summary>
        public GeoCoordinate Location { get; set; }

        /// <summary>
        /// The results list has no item template, so each item shows as its title.
        /// </summary>
        public override string ToString()
        {
            return Title;
        }
    }
}
