/*
 * These tests exercise the static XML street speed store. They cover adding and updating streets,
 * case-insensitive lookup with zero-padded results, listing streets with their state and province,
 * and reloading from isolated storage. The store is shared and outlasts a run, so test
 * parallelization is turned off for the assembly. Every test instance also makes fresh names and
 * reads back only entries under its own country.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using parkMe.Helpers;
using parkMe.XMLOperations;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace parkMe.Tests
{
    /// <summary>
    /// The store lives in isolated storage and outlasts a run, so each test uses names of its own.
    /// </summary>
    public class StreetSpeedStoreTests
    {
        /// <summary>
        /// The "N" format gives 32 hex digits, and the letter prefix keeps country, state and
        /// province distinct from each other.
        /// </summary>
        private readonly string m_country = "C" + Guid.NewGuid().ToString("N").ToUpper();
        private readonly string m_state = "S" + Guid.NewGuid().ToString("N").ToUpper();
        private readonly string m_province = "P" + Guid.NewGuid().ToString("N").ToUpper();

        private List<LocationDataStruct> Stored()
        {
            return XMLReadWriteStatic.FindCompleteSpeedingData().Where(d => d.CountryName == m_country).ToList();
        }

        [Fact]
        public void CreateStreetNodeAddsThenUpdatesAndIgnoresEmptyNamesOrNoSpeed()
        {
            // A new street returns true, and speed 50 is read back as five digits, "00050". The
            // lookup by "Main Street" is expected to find the street stored as "Main".
            Assert.True(XMLReadWriteStatic.CreateStreetNode(m_country, m_state, m_province, "Main", 50));
            Assert.Equal("00050", XMLReadWriteStatic.FindStreetSpeedLimit(m_country, m_state, m_province, "Main Street"));

            // A different letter case finds the same street, so the call updates it and returns
            // false.
            Assert.False(XMLReadWriteStatic.CreateStreetNode(m_country, m_state, m_province, "main", 60));
            Assert.Equal("00060", XMLReadWriteStatic.FindStreetSpeedLimit(m_country, m_state, m_province, "MAIN"));

            // An empty province or a speed of 0 is not stored, the lookup returns "", and only
            // Main remains.
            Assert.False(XMLReadWriteStatic.CreateStreetNode(m_country, m_state, "", "Side", 30));
            Assert.False(XMLReadWriteStatic.CreateStreetNode(m_country, m_state, m_province, "Side", 0));
            Assert.Equal("", XMLReadWriteStatic.FindStreetSpeedLimit(m_country, m_state, m_province, "Side"));
            Assert.Single(Stored());
        }

        [Fact]
        public void SpeedLimitIsLookedUpAgainBelowANodeThatWasLookedUpAgain()
        {
            // The same street under another province or country must keep its own speed.
            XMLReadWriteStatic.CreateStreetNode(m_country, m_state, "TORONTO", "Main", 50);
            XMLReadWriteStatic.CreateStreetNode(m_country, m_state, "OTTAWA", "Main", 40);
            XMLReadWriteStatic.CreateStreetNode(m_country + "X", m_state, "TORONTO", "Main", 30);

            Assert.Equal("00050", XMLReadWriteStatic.FindStreetSpeedLimit(m_country, m_state, "TORONTO", "Main"));
            Assert.Equal("00040", XMLReadWriteStatic.FindStreetSpeedLimit(m_country, m_state, "OTTAWA", "Main"));
            Assert.Equal("00030", XMLReadWriteStatic.FindStreetSpeedLimit(m_country + "X", m_state, "TORONTO", "Main"));
        }

        [Fact]
        public void CompleteSpeedingDataListsEachStreetWhereItLies()
        {
            XMLReadWriteStatic.CreateStreetNode(m_country, m_state, m_province, "Main", 50);
            XMLReadWriteStatic.CreateStreetNode(m_country, m_state, m_province, "Bay", 40);

            List<LocationDataStruct> stored = Stored();
            // Names come back upper-cased and in the order they were added.
            Assert.Equal(new[] { "MAIN", "BAY" }, stored.Select(d => d.streetName));
            // AdminDistrict holds the state and Locality holds the province.
            Assert.All(stored, d => Assert.Equal(m_state + "/" + m_province, d.AdminDistrict + "/" + d.Locality));
        }

        [Fact]
        public void SavedStreetsAreReadBackFromIsolatedStorage()
        {
            XMLReadWriteStatic.CreateStreetNode(m_country, m_state, m_province, "Main", 50);
            // Save writes to isolated storage, cleanup drops the data in memory, and initialize
            // reloads it, so the street must survive the round trip.
            XMLReadWriteStatic.Save();
            XMLReadWriteStatic.CleanupSettings();
            XMLReadWriteStatic.InitializeSettings();

            Assert.Equal("MAIN", Assert.Single(Stored()).streetName);
        }
    }
}
