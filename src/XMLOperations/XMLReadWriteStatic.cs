/*
 * Keeps an XML tree of suggested street speeds, nested as Country, State, Province and Street, in
 * one isolated-storage file whose stream stays open between calls. The static constructor opens or
 * creates the file. CreateStreetNode walks or builds the hierarchy and sets a zero-padded
 * SuggestedSpeed, and Save writes the in-memory tree back. FindStreetSpeedLimit reads the tree
 * through its own cursors plus a cache of the last query. Every public method takes one shared
 * lock, so calls from parallel tasks run one at a time. CleanupSettings closes the file and
 * InitializeSettings can reopen it.
 */
using System;
using System.Xml.Linq;
using System.IO.IsolatedStorage;
using System.IO;
using System.Linq;
using parkMe.Helpers;
using System.Collections.Generic;

namespace parkMe.XMLOperations
{
    /// <summary>
    /// static class to handle all read / write operations as in here we are
    /// not maintainging singelton object due to simplified operations. We launch & use & dispose.
    /// In Singelton case as we keep object alive, we need additional threadig nearly though we launch from parallel task.
    /// </summary>
    public static class XMLReadWriteStatic
    {
        /// <summary>
        /// File name in the application's isolated store; InitializeSettings opens it when present
        /// and creates it otherwise.
        /// </summary>
        const string LOCATIONS_FILE_NAME = "StreedSpeedingData.XML";
       
        /// <summary>
        /// The whole tree is held in memory; writes change only this object until Save serializes
        /// it to m_iStream.
        /// </summary>
        static XDocument m_XmlDoc;
        static XElement m_xmlRootNode;

        //To write data
        static XElement m_XMLCountryNodeWrite;
        /// <summary>
        /// CreateStreetNode sets each write cursor to the matching node, or to null when none
        /// exists. The Create*Node helpers then fill a null cursor with a new child of the cursor
        /// one level up.
        /// </summary>
        static XElement m_XMLProvinceNodeWrite;
        static XElement m_XMLStreetNodeWrite;
        static XElement m_XMLStateNodeWrite;

        //To read Data
        static XElement m_XMLCountryNodeRead;
        /// <summary>
        /// Read cursors persist between FindStreetSpeedLimit calls, so a query sharing a country,
        /// state or province with the previous one skips that level's search. Nulling a level
        /// forces the levels below it to be searched again.
        /// </summary>
        static XElement m_XMLProvinceNodeRead;
        static XElement m_XMLStreetNodeRead;
        static XElement m_XMLStateNodeRead;
        
        //cache the speed data
        static string m_strLastKnownCountryName;
        /// <summary>
        /// Names and speed of the last query. When a new query matches all four names, the cached
        /// speed is returned without touching the tree; CleanUpXML nulls them to force a fresh
        /// search.
        /// </summary>
        static string m_strLastKnownStateName;
        static string m_strLastKnownProvinceName;
        static string m_strLastKnownStreetName;
        static string m_strLastKnownCachedSpeed;


        /// <summary>
        /// Kept open after loading so Save can rewrite the same file; CloseStream closes it.
        /// </summary>
        static IsolatedStorageFileStream m_iStream;
        static IsolatedStorageFile m_iStorageFile;

#region Slow motor on highway
        static List<string> streetDataList = new List<string>();
#endregion

        static List<LocationDataStruct> g_speedLocationData = new List<LocationDataStruct>();
        public static List<LocationDataStruct> AppLocationData
        {
            get
            {
                return g_speedLocationData;
            }
            set
            {
                g_speedLocationData = value;
            }
        }

        /// <summary>
        /// Every public method takes this one lock, so reads, writes, Save and cleanup never
        /// interleave on the shared tree, stream and cursors.
        /// </summary>
        static object _thisLock = new Object();
 
        /// <summary>
        /// Static constructor to start with
        /// </summary>
        static XMLReadWriteStatic()
        {
            // Runs once, before the class is first used, so the first caller pays for loading the
            // file. If loading fails the fields stay null, and later calls end in their own catch
            // blocks.
            try
            {
                //Init
                m_XmlDoc = null;
                m_xmlRootNode = null;

                //To write data
                m_XMLCountryNodeWrite = null;
                m_XMLProvinceNodeWrite = null;
                m_XMLStreetNodeWrite = null;
                m_XMLStateNodeWrite = null;

                //To read Data
                m_XMLCountryNodeRead = null;
                m_XMLProvinceNodeRead = null;
                m_XMLStreetNodeRead = null;
                m_XMLStateNodeRead = null;

                //cache the speed data
                m_strLastKnownCountryName = null;
                m_strLastKnownStateName = null;
                m_strLastKnownProvinceName = null;
                m_strLastKnownStreetName = null;
                m_strLastKnownCachedSpeed = null;

                //Open the store
                InitializeSettings();
            }
            catch(Exception ex)
            {}
        }
        /// <summary>
        /// Cleanup the settings file
        /// </summary>
        public static void CleanupSettings()
        {
            try
            {
                // Closing under the lock keeps a Save or lookup from using the stream while it
                // closes. Afterwards m_XmlDoc is null, so Save does nothing until
                // InitializeSettings runs again.
                lock (_thisLock)
                {
                    CloseStream();
                } 
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Cleanup all the XML handles.
        /// In long list only one instance is for Write & remaining are sure for Read
        /// They all are necielly come from XMLDOC only.
        /// </summary>
        public static void CleanUpXML()
        {
            try
            {
                // Only the cached query and the write cursors are cleared. The read cursors stay,
                // and FindStreetSpeedLimit checks their names again before reusing them.
                lock (_thisLock)
                {
                    //cache the speed data
                    m_strLastKnownCountryName = null;
                    m_strLastKnownStateName = null;
                    m_strLastKnownProvinceName = null;
                    m_strLastKnownStreetName = null;
                    m_strLastKnownCachedSpeed = null;

                    m_XMLCountryNodeWrite = null;
                    m_XMLProvinceNodeWrite = null;
                    m_XMLStreetNodeWrite = null;
                    m_XMLStateNodeWrite = null;
                }
            }
            catch (Exception ex)
            { }
        }

        #region Reading Data Functionality

        /// <summary>
        /// Open the street data file from IS, or create a new one if none is there.
        /// </summary>
        public static void InitializeSettings()
        {
            try
            {
                lock (_thisLock)
                {
                    // The using block disposes the store handle when it ends, while m_iStream,
                    // opened through it, is kept for later Save calls.
                    using (m_iStorageFile = IsolatedStorageFile.GetUserStoreForApplication())
                    {
                        if (m_iStorageFile.FileExists(LOCATIONS_FILE_NAME))
                        {
                            // Read/write access lets this one stream serve the load now and every
                            // later save.
                            m_iStream = new IsolatedStorageFileStream(LOCATIONS_FILE_NAME, FileMode.Open, FileAccess.ReadWrite, m_iStorageFile);

                            //Get data and make XDocument                                            
                            m_XmlDoc = XDocument.Load(m_iStream);
                        
                            //Maintain root element
                            m_xmlRootNode = m_XmlDoc.Element("StreetDataRoot");
                        }
                        else
                        {
                            // A missing file is created and saved at once with a declaration, a
                            // comment and an empty StreetDataRoot, so the next start finds a file
                            // that loads.
                            m_iStream = new IsolatedStorageFileStream(LOCATIONS_FILE_NAME, FileMode.Create, FileAccess.ReadWrite, m_iStorageFile);

                            m_xmlRootNode = new XElement("StreetDataRoot");

                            m_XmlDoc = new XDocument(new XDeclaration("1.0", "utf-8", "yes"),
                                                                                        new XComment("Street information database"),
                                                                                        m_xmlRootNode);

                            Save();
                        }
                    }
                } 
            }
            catch (Exception ex) { }
        }
        #endregion



        #region Writing Data Functionality

#region Upper Level creation Nodes functionality

        /// <summary>
        /// Creat XMLElement for Country. Check if one available in XMLDOC
        /// </summary>
        public static bool CreateCountryNode(string strCountryName)
        {
            bool bRetVal = false;
            try
            {
                lock (_thisLock)
                {
                    // A node is created only when the write cursor is null. CreateStreetNode nulls
                    // the cursor by looking the country up first, so a call made while a cursor is
                    // still set returns false and adds nothing.
                    if (null == m_XMLCountryNodeWrite)
                    {
                        m_XMLCountryNodeWrite = new XElement("Country",
                                                                            new XAttribute("Name", strCountryName));
                        // New countries always go directly under the root element.
                        m_xmlRootNode.Add(m_XMLCountryNodeWrite);

                        //Update return value
                        bRetVal = true;
                    }                        
                }
            }
            catch (Exception ex)
            {
                bRetVal = false;
            }

            return bRetVal;
        }

        /// <summary>
        /// Create XMLElemnt for state. Check if one available before XMLDOC
        /// </summary>
        public static bool CreateStateNode(string strCountryName, string state)
        {
            bool bRetVal = false;
            try
            {
                lock (_thisLock)
                {
                    // The state is added under the country write cursor, so that cursor must
                    // already be set; if it is null the Add throws and the catch returns false.
                    if (null == m_XMLStateNodeWrite)
                    {
                        m_XMLStateNodeWrite = new XElement("State",
                                                                            new XAttribute("Name", state));
                        m_XMLCountryNodeWrite.Add(m_XMLStateNodeWrite);

                        //Update return value
                        bRetVal = true;
                    }
                    

                    //Status node already there in the IS.
                }
            }
            catch (Exception ex)
            {
                bRetVal = false;
            }

            return bRetVal;
        }

        /// <summary>
        /// Create xmlElement Portion in case Address.AdminDistrict (Province)
        /// </summary>
        public static bool CreateProvinceNode(string country, string state, string province)
        {
            bool bRetVal = false;
            try
            {
                lock (_thisLock)
                {
                    //Initial status file update
                    if (null == m_XMLProvinceNodeWrite)
                    {
                        // Added under the state write cursor, which CreateStreetNode sets just
                        // before calling this.
                        m_XMLProvinceNodeWrite = new XElement("Province", new XAttribute("Name", province));
                        m_XMLStateNodeWrite.Add(m_XMLProvinceNodeWrite);

                        //Update return value
                        bRetVal = true;
                    }
                    
                }
            }
            catch (Exception ex)
            {
                bRetVal = false;
            }

            return bRetVal;
        }
#endregion

        /// <summary>
        /// Primary action to add the suggested speed of a street on Store.
        /// Returns true only when a new street node was added.
        /// </summary>
        public static bool CreateStreetNode(string country, string state, string province, string street, int nSuggestedSpeed)
        {
            bool bRetVal = false;
            try
            {
                lock (_thisLock)
                {
                    // Nothing is written, and false is returned, unless all four names are
                    // non-empty and the speed is positive; for example, a speed of 0 leaves the
                    // store untouched.
                    if (false == String.IsNullOrEmpty(country) &&
                        false == String.IsNullOrEmpty(state) &&
                        false == String.IsNullOrEmpty(province) &&
                        false == String.IsNullOrEmpty(street) &&
                        nSuggestedSpeed > 0)
                    {
                        //Convert to Standrad
                        country = country.ToUpper();
                        // Names are stored upper-cased and then compared exactly, so "Main St" and
                        // "MAIN ST" reach the same node.
                        state = state.ToUpper();
                        province = province.ToUpper();
                        street = street.ToUpper();

                        //Before crateing any new nodes, check whether we have exiting nodes
                        m_XMLCountryNodeWrite = m_XmlDoc.Descendants("Country").Where(node => node.Attribute("Name").Value == country).FirstOrDefault();
                        // Countries are searched anywhere in the document, but each lower level
                        // only among the direct children of the node above. Equal province names
                        // in different states therefore stay separate.
                        if (null == m_XMLCountryNodeWrite)
                        {
                            // This runs while the thread already holds _thisLock; Monitor locks
                            // are re-entrant, so the nested lock does not block. The helper treats
                            // the null cursor as missing and fills it with the new node, which the
                            // next line then searches.
                            CreateCountryNode(country);
                        }
                        // If the create call failed, the cursor is still null here, so the next
                        // member access throws and the catch returns false.
                        m_XMLStateNodeWrite = m_XMLCountryNodeWrite.Elements("State").Where(node => node.Attribute("Name").Value == state).FirstOrDefault();
                        if (null == m_XMLStateNodeWrite)
                        {
                            CreateStateNode(country, state);
                        }
                        m_XMLProvinceNodeWrite = m_XMLStateNodeWrite.Elements("Province").Where(node => node.Attribute("Name").Value == province).FirstOrDefault();
                        if (null == m_XMLProvinceNodeWrite)
                        {
                            CreateProvinceNode(country, state, province);
                        }
                        m_XMLStreetNodeWrite = m_XMLProvinceNodeWrite.Elements("Street").Where(node => node.Attribute("Name").Value == street).FirstOrDefault();
                        if (null == m_XMLStreetNodeWrite)
                        {
                            // The speed is stored as five zero-padded digits; for example, 45
                            // becomes "00045", and FindStreetSpeedLimit returns that text
                            // unchanged.
                            m_XMLStreetNodeWrite = new XElement("Street", new XAttribute("Name", street),
                                                                                new XAttribute("SuggestedSpeed", nSuggestedSpeed.ToString("00000")));

                            m_XMLProvinceNodeWrite.Add(m_XMLStreetNodeWrite);
                            // True only for a new street; updating an existing street leaves the
                            // result false. In both cases the change stays in memory until Save is
                            // called.
                            bRetVal = true;
                        }
                        else
                        {
                                if (nSuggestedSpeed > 0)
                                {
                                    // An existing street keeps its node, and only its
                                    // SuggestedSpeed is overwritten.
                                    m_XMLStreetNodeWrite.Attribute("SuggestedSpeed").Value = nSuggestedSpeed.ToString("00000");
                                }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                bRetVal = false;
            }

            return bRetVal;
        }

        /// <summary>
        /// Save to IS.
        /// </summary>
        public static void Save()
        {
            try
            {
                lock (_thisLock)
                {
                    // Skipped after CloseStream, since m_XmlDoc is then null. Rewinding first
                    // makes each save write from the start of the file instead of after the
                    // content already there.
                    if (null != m_XmlDoc && null != m_iStream)
                    {
                        //Record to XML stream
                        m_iStream.Seek(0, SeekOrigin.Begin);
                        m_XmlDoc.Save(m_iStream);
                    }
                } 
            }
            catch (Exception ex) { }
        }
#endregion

        /// <summary>
        /// Closing all the strems obtained to maintain the ISO file
        /// </summary>
        static void CloseStream()
        {
            try
            {
                // Runs under the caller's lock. The stream is closed but keeps its reference; Save
                // still skips because m_XmlDoc is set to null below.
                if ((null != m_iStorageFile))
                {
                    m_iStorageFile.Dispose();
                }

                if ((null != m_iStream))
                {
                    m_iStream.Close();
                }

                if ((null != m_XmlDoc))
                {
                    m_XmlDoc = null;
                }
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Find the suggested speed stored for the street.
        /// Empty string when no speed data is stored.
        /// </summary>
        public static string FindStreetSpeedLimit(string country, string state, string province, string street)
        {
            try
            {
                lock (_thisLock)
                {
                    // reQuery is set when nothing is cached yet or when any of the four names
                    // differs from the last query. Asking for the same street twice in a row
                    // returns the cached speed the second time without walking the tree.
                    bool reQuery = false;
                    // When any name is null or empty, the lookup is skipped and the method returns
                    // whatever speed is still cached from an earlier call, or null if there is
                    // none.
                    if (false == String.IsNullOrEmpty(country) && false == String.IsNullOrEmpty(state)
                        && false == String.IsNullOrEmpty(province) && false == String.IsNullOrEmpty(street))
                    {
                        //xml's are had capital letters. So converting our query to standard format.
                        country = country.ToUpper();
                        state = state.ToUpper();
                        province = province.ToUpper();
                        street = street.ToUpper();

                        //Initial case ...
                        if (null == m_strLastKnownCountryName || null == m_strLastKnownStateName || null == m_strLastKnownProvinceName ||
                            null == m_strLastKnownStreetName || null == m_strLastKnownCachedSpeed)
                        {
                            reQuery = true;
                        }
                        else
                        {
                            //Country, State & Street data should be same.
                            if (string.Compare(m_strLastKnownCountryName, country) != 0 ||
                                string.Compare(m_strLastKnownStateName, state) != 0 ||
                                string.Compare(m_strLastKnownProvinceName, province) != 0 ||
                                string.Compare(m_strLastKnownStreetName, street) != 0)
                            {
                                reQuery = true;
                            }
                            else
                            {
                                //No Need 
                                reQuery = false;
                            }
                        }

                        //In case different data, we need to query again.
                        if (true == reQuery)
                        {
                            // Cleared first, so each early return below leaves "" cached for this
                            // query.
                            m_strLastKnownCachedSpeed = string.Empty; 

                            //1: Find Country Node
                            if (null == m_XMLCountryNodeRead || string.Compare(m_XMLCountryNodeRead.Attribute("Name").Value, country) != 0)
                            {
                                // Reached only when the country cursor is null or names a
                                // different country; the document-wide search below replaces it.
                                m_strLastKnownCountryName = country;
                                m_XMLCountryNodeRead = m_XmlDoc.Descendants("Country").Where(node => node.Attribute("Name").Value == country).FirstOrDefault();
                                // The nodes below were read under the node looked up before, so they are
                                // looked up again too.
                                m_XMLStateNodeRead = null;
                            }


                            // Each level that finds no node ends the walk and returns "".
                            if (null == m_XMLCountryNodeRead)
                            {
                                //No data stored for this country
                                return "";
                            }

                            //2 : Find State Node
                            if (null == m_XMLStateNodeRead || string.Compare(m_XMLStateNodeRead.Attribute("Name").Value, state) != 0)
                            {
                                m_strLastKnownStateName = state;
                                m_XMLStateNodeRead = m_XMLCountryNodeRead.Elements("State").Where(node => node.Attribute("Name").Value == state).FirstOrDefault();
                                // Nulling the province cursor makes step 3 search under the new
                                // state instead of reusing a node from another state.
                                m_XMLProvinceNodeRead = null;
                            }

                            if (null == m_XMLStateNodeRead)
                            {
                                //If we could not find the state, nothing else to do ...
                                return "";
                            }

                            //3: Find the Province Node
                            if (null == m_XMLProvinceNodeRead || string.Compare(m_XMLProvinceNodeRead.Attribute("Name").Value, province) != 0)
                            {
                                m_strLastKnownProvinceName = province;
                                m_XMLProvinceNodeRead = m_XMLStateNodeRead.Elements("Province").Where(node => node.Attribute("Name").Value == province).FirstOrDefault();
                                m_XMLStreetNodeRead = null;
                            }

                            if (null == m_XMLProvinceNodeRead)
                            {
                                //If we could not find the province, nothing else to do ...
                                return "";
                            }

                            //4: Find Street Node
                            if (null == m_XMLStreetNodeRead || string.Compare(m_XMLStreetNodeRead.Attribute("Name").Value, street) != 0)
                            {
                                m_strLastKnownStreetName = street;
                                // Unlike the other levels, a street matches when the queried name
                                // contains the stored name, and the first such child wins; for
                                // example, a stored "MAIN" matches a query of "N MAIN ST".
                                m_XMLStreetNodeRead = m_XMLProvinceNodeRead.Elements("Street").Where(node => street.Contains(node.Attribute("Name").Value)).FirstOrDefault();
                            }

                            // When no street matches, the cached speed stays "" for this query.
                            if (null != m_XMLStreetNodeRead)
                            {
                                m_strLastKnownCachedSpeed = m_XMLStreetNodeRead.Attribute("SuggestedSpeed").Value;
                            }
                        }
                    }
                    // On a cache hit, this returns the speed from the previous matching call
                    // without reading the tree.
                    return m_strLastKnownCachedSpeed;
                }
            }
            catch (Exception ex)
            {
                // Any exception gives "", for example a lookup that reaches the document after
                // CleanupSettings has set it to null.
                return "";
            }
        }

        /// <summary>
        /// Flattens the tree into one LocationDataStruct per Street, carrying its country, state
        /// and province names; the suggested speed is not copied. Returns null if reading throws.
        /// </summary>
        public static List<LocationDataStruct> FindCompleteSpeedingData()
        {
            try
            {
                lock (_thisLock)
                {
                    List<LocationDataStruct> retValue = new List<LocationDataStruct>();
                    LocationDataStruct currentData;

                    // With no document or root loaded, an empty list is returned rather than null.
                    if ((null != m_XmlDoc) && (null != m_xmlRootNode))
                    {
                        //Find Countrywise data
                        foreach (var countryData in m_xmlRootNode.Descendants("Country"))
                        {
                            //Find statewise data
                            foreach (var stateData in countryData.Descendants("State"))
                            {
                                //Find ProvinceWise Data
                                foreach (var provinceData in stateData.Descendants("Province"))
                                {
                                    //Find streetwise data
                                    foreach (var streetData in provinceData.Descendants("Street"))
                                    {
                                        //Instantiate current Data
                                        currentData = new LocationDataStruct();
                                        
                                        //Store it to Class first layer
                                        currentData.CountryName = countryData.Attribute("Name").Value;
                                        currentData.AdminDistrict= stateData.Attribute("Name").Value;
                                        currentData.Locality = provinceData.Attribute("Name").Value;
                                        currentData.streetName = (streetData.Attribute("Name")).Value;
                                        
                                        //Add to return list.
                                        // caller will filter for specific country
                                        retValue.Add(currentData);
                                    }
                                }
                            }
                        }
                    }


                    return retValue;
                }
            }
            catch (Exception ex)
            {
                return null;
            }
        }
    }
}
