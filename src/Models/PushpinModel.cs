/*
 * Holds a map pushpin's position, icon and type label; Clone copies the icon and type onto a new
 * position, so one template pin can be repeated at many locations.
 */
using System;
using Microsoft.Phone.Controls.Maps;
using System.Device.Location;




namespace parkMe.Models
{
    public class PushpinModel
    {
        public GeoCoordinate Location
        {
            get;
            set;
        }

        public Uri Icon
        {
            get;
            set;
        }
        public string TypeName
        {
            get;
            set;
        }

        // Return new object for current one, as we need to reuse a lot
        public PushpinModel Clone(GeoCoordinate location)
        {
            return new PushpinModel
            {
                Location = location,
                TypeName = this.TypeName,
                Icon = this.Icon
            };
        }
    }
}
