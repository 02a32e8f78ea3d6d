using System;
using System.IO.IsolatedStorage;
using System.Xml.Serialization;

namespace parkMe.Helpers
{
    /// <summary>
    /// Class encapsulating the information for a saved street
    /// </summary>
    public class Street_Location
    {
        /// <summary>
        /// Both fields start unset: an empty name is null and the key is Guid.Empty until a caller
        /// assigns them.
        /// </summary>
        private string sStreetName;
        /// <summary>
        /// Nothing in this class derives the key; callers must set it and keep it unique per saved
        /// street.
        /// </summary>
        private Guid  userState;

        /// <summary>
        /// Saved street name, what the user will see
        /// </summary>
        public string streetName
        {
            set { sStreetName = value; }
            get { return sStreetName; }
        }

        /// <summary>
        /// GUID, generated from location and street name information and is used as the key
        /// </summary>
        public Guid userStateGUID
        {
            get { return userState; }
            set { userState = value; }
        }
    }


}
