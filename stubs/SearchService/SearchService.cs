// Stand-in of the outside business search that the app's main page asks for parking: a small
// HTTP server on 127.0.0.1 that answers from its own data file of places (places.xml).
// GET <any path>?query=TEXT&latitude=LAT&longitude=LON gives the places whose title or kind
// holds every word of the query, ignoring case, within 5 km of the point, nearest first, at most
// 10, as XML: one Result element each with Title, Address, Phone, BusinessUrl, Latitude and
// Longitude. Without both coordinates it answers 400. See the README.
using System;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;

namespace StandIn
{
    public static class SearchService
    {
        private static readonly XElement s_places = XDocument.Load(typeof(SearchService).Assembly.GetManifestResourceStream("places.xml")).Root;

        /// <summary>
        /// Starts the service on 127.0.0.1 at the port (0: a free one); its Urls give the address.
        /// </summary>
        public static WebApplication Start(int port)
        {
            WebApplicationBuilder builder = WebApplication.CreateSlimBuilder();
            builder.Logging.ClearProviders();
            builder.WebHost.UseUrls("http://127.0.0.1:" + port);
            WebApplication service = builder.Build();
            service.Run(Answer);
            service.StartAsync().Wait();
            return service;
        }

        private static Task Answer(HttpContext context)
        {
            double latitude, longitude;
            IQueryCollection query = context.Request.Query;
            if (!double.TryParse(query["latitude"], NumberStyles.Float, CultureInfo.InvariantCulture, out latitude) ||
                !double.TryParse(query["longitude"], NumberStyles.Float, CultureInfo.InvariantCulture, out longitude))
            {
                context.Response.StatusCode = 400;
                return Task.CompletedTask;
            }

            string[] words = query["query"].ToString().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            XElement results = new XElement("Results", s_places.Elements("Place")
                .Where(place => words.All(word => ((string)place.Element("Title") + " " + (string)place.Element("Kind")).IndexOf(word, StringComparison.OrdinalIgnoreCase) >= 0))
                .Select(place => new { Place = place, Distance = Kilometres(latitude, longitude, (double)place.Element("Latitude"), (double)place.Element("Longitude")) })
                .Where(found => found.Distance <= 5)
                .OrderBy(found => found.Distance)
                .Take(10)
                .Select(found => new XElement("Result", found.Place.Elements().Where(e => e.Name != "Kind"))));

            context.Response.ContentType = "text/xml; charset=utf-8";
            return context.Response.WriteAsync(results.ToString());
        }

        /// <summary>
        /// Great-circle distance by the haversine formula.
        /// </summary>
        private static double Kilometres(double latitude1, double longitude1, double latitude2, double longitude2)
        {
            double radians = Math.PI / 180;
            double a = Math.Pow(Math.Sin((latitude2 - latitude1) * radians / 2), 2) +
                Math.Cos(latitude1 * radians) * Math.Cos(latitude2 * radians) * Math.Pow(Math.Sin((longitude2 - longitude1) * radians / 2), 2);
            return 6371 * 2 * Math.Asin(Math.Sqrt(a));
        }
    }
}
