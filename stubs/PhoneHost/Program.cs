// The stand-in phone's shell, the start: it starts the stand-in search service at the address
// that the app's setting names, launches the app, prints the screen, then reads one command a
// line from standard input and prints the screen after each. See the README.
using System;
using System.Device.Location;
using System.Globalization;
using Microsoft.AspNetCore.Builder;
using parkMe;
using StandIn;

const string Commands = "commands: tap NAME | type NAME TEXT | select NAME INDEX | appbar TEXT | back | location LAT LON | location none | return | quit";

WebApplication search = SearchService.Start(new Uri(MainPage.SearchServiceAddress).Port);
PhoneDriver.Launch(new App());
Console.Write(PhoneDriver.Screen());

string line;
while ((line = Console.ReadLine()) != null)
{
    string[] words = line.Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0)
    {
        continue;
    }
    try
    {
        switch (words[0] + "/" + words.Length)
        {
            case "tap/2": PhoneDriver.Tap(words[1]); break;
            case "type/2": PhoneDriver.Type(words[1], ""); break;
            case "type/3": PhoneDriver.Type(words[1], words[2]); break;
            case "select/3": PhoneDriver.Select(words[1], int.Parse(words[2])); break;
            case "appbar/2":
            case "appbar/3": PhoneDriver.AppBar(line.Trim().Substring(6).Trim()); break;
            case "location/2" when words[1] == "none": PhoneDriver.Location(null); break;
            case "location/3": PhoneDriver.Location(new GeoCoordinate(double.Parse(words[1], CultureInfo.InvariantCulture), double.Parse(words[2], CultureInfo.InvariantCulture))); break;
            case "return/1": PhoneDriver.Return(); break;
            case "back/1":
                if (!PhoneDriver.Back())
                {
                    Console.WriteLine("no back entry: the app closes");
                    return;
                }
                break;
            case "quit/1": return;
            default: Console.WriteLine(Commands); continue;
        }
    }
    catch (Exception e) when (e is ArgumentException || e is FormatException)
    {
        Console.WriteLine(e.Message);
        continue;
    }
    Console.Write(PhoneDriver.Screen());
}
