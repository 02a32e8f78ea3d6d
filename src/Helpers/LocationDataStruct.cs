namespace parkMe.Helpers
{
    /// <summary>
    /// A stored street with the country, state (AdminDistrict) and province (Locality) it lies in.
    /// </summary>
    public class LocationDataStruct
    {
        public string CountryName { get; set; }
        public string AdminDistrict { get; set; }
        public string Locality { get; set; }
        public string streetName { get; set; }
    }
}
