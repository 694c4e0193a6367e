/*
 * Streams a rainfall profile XML file into a RainfallProfile object. The file is expected to hold
 * a RainfallProfile element with P children, each holding R children. InitRedxXML walks the nodes
 * once, keeping the current P and R objects and two child lists as local state across Read calls.
 * Each child list is turned into an array when its parent closes. Three static helpers copy the
 * recognised attributes of each element onto its object; any other attribute is ignored.
 */
using LandXMLLib.XMLClasses.Redx;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace LandXMLLib
{
    public class RedxXMLReader
    {
        public RedxXMLReader() { }

        // read redx xml file
        public bool InitRedxXML(string filePath, out RainfallProfile rainfallProfile)
        {
            // Assigning null first sets the out parameter on every path; if no RainfallProfile
            // element is found, it stays null and the method still returns true.
            rainfallProfile = null;
            // get a reader pointed at the file...
            try
            {
                // The using block disposes the reader, and so closes the file, both after the loop
                // and when an exception leaves the block.
                using (XmlReader reader = XmlReader.Create(filePath))
                {
                    // rainfallData and rainDrop hold the P and R just opened; the two lists
                    // collect children until a parent's end tag (or a self-closing tag) moves them
                    // into an array and resets the list to null.
                    RainfallData rainfallData = null;
                    RainDrop rainDrop = null;
                    List<RainfallData> rainfallDataList = null;
                    List<RainDrop> rainDropList = null;

                    // Example: RainfallProfile Timestep="5" containing one P T="10" Index="1" with
                    // two self-closing R elements gives TimeStep 5, one RainfallData with
                    // RainDrops of length 2, and RainfallEntries 2.
                    while (reader.Read())
                    {
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            if (reader.Name == "RainfallProfile")
                            {
                                // Defaults are applied only to the first RainfallProfile; a later
                                // one reuses the same object, and its attributes overwrite the
                                // earlier values.
                                if (rainfallProfile == null)
                                {
                                    rainfallProfile = new RainfallProfile();
                                    // set defaults
                                    rainfallProfile.StartDateSet = 0;
                                    rainfallProfile.StartTimeSet = 0;
                                    rainfallProfile.RainfallEntries = 0;
                                    rainfallProfile.TimeStep = 1;
                                }

                                // first of all, let's view the attributes in this xml node
                                if (reader.HasAttributes)
                                {
                                    // ok, there are attributes, let's read them
                                    ReadRainfallProfileAttributes(reader, ref rainfallProfile);
                                    // move back up to the element...
                                    reader.MoveToElement();
                                }

                                // IsEmptyElement is false while the reader sits on an attribute,
                                // hence the MoveToElement above. A self-closing profile raises no
                                // EndElement, so the collected data is stored here.
                                if (reader.IsEmptyElement)
                                {
                                    if (rainfallDataList != null)
                                    {
                                        rainfallProfile.RainfallData = rainfallDataList.ToArray();
                                        rainfallDataList = null;
                                    }
                                }
                            }

                            // The data list is created lazily, so a profile with no P leaves
                            // RainfallData null.
                            if (reader.Name == "P")
                            {
                                if (rainfallDataList == null)
                                {
                                    rainfallDataList = new List<RainfallData>();
                                }

                                // okay, now let's see the attributes....
                                rainfallData = new RainfallData();

                                // first of all, let's view the attributes in this xml node
                                if (reader.HasAttributes)
                                {
                                    // ok, there are attributes, let's read them
                                    ReadRainfallDataAttributes(reader, rainfallData);
                                    // move back up to the element...
                                    reader.MoveToElement();
                                }

                                // A self-closing P gets no EndElement and cannot own R children,
                                // so it is added at once with RainDrops left null.
                                if (reader.IsEmptyElement)
                                {
                                    rainfallDataList.Add(rainfallData);
                                }
                            }

                            if (reader.Name == "R")
                            {
                                if (rainDropList == null)
                                {
                                    rainDropList = new List<RainDrop>();
                                }

                                // okay, now let's see the attributes....
                                rainDrop = new RainDrop();

                                // first of all, let's view the attributes in this xml node
                                if (reader.HasAttributes)
                                {
                                    // ok, there are attributes, let's read them
                                    ReadRainfallRaindropAttributes(reader, rainDrop);
                                    // move back up to the element...
                                    reader.MoveToElement();
                                }

                                // A self-closing R raises no EndElement, so it is counted and
                                // added here; RainfallEntries totals R elements across all P
                                // elements.
                                if (reader.IsEmptyElement)
                                {
                                    if (rainDropList != null)
                                    {
                                        rainDropList.Add(rainDrop);
                                        rainfallProfile.RainfallEntries++;
                                        rainDrop = null;
                                    }
                                }
                            }
                        }
                        else if (reader.NodeType == XmlNodeType.EndElement)
                        {
                            if (reader.Name == "RainfallProfile")
                            {
                                if (rainfallDataList != null)
                                {
                                    rainfallProfile.RainfallData = rainfallDataList.ToArray();
                                    rainfallDataList = null;
                                }
                            }

                            // The P is attached and added only when at least one R was collected;
                            // nulling the list makes the next P start a fresh one.
                            if (reader.Name == "P")
                            {
                                if (rainDropList != null)
                                {
                                    rainfallData.RainDrops = rainDropList.ToArray();
                                    rainDropList = null;
                                    // add the raindata to the list...
                                    rainfallDataList.Add(rainfallData);
                                }
                            }

                            if (reader.Name == "R")
                            {
                                // An R written with a separate end tag is added here; clearing
                                // rainDrop stops the same object being added twice.
                                if ((rainDropList != null) && (rainDrop != null))
                                {
                                    rainDropList.Add(rainDrop);
                                    rainfallProfile.RainfallEntries++;
                                    rainDrop = null;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                // A missing file, malformed XML or an attribute that fails to parse lands here.
                // The out value then keeps whatever had been built up to that point.
                return false;
            }

            return true;
        }

        // private support functions

        /// <summary>
        /// for the given reader, read the attributes for the RainfallProfile element
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="rainProfile"></param>
        private static void ReadRainfallProfileAttributes(XmlReader reader, ref RainfallProfile rainProfile)
        {
            // MoveToNextAttribute steps through every attribute and leaves the reader on the last
            // one. StartDateSet and StartTimeSet become 1 only when the matching attribute
            // appears. Int32.Parse uses the current culture and throws on non-numeric text, which
            // makes InitRedxXML return false.
            while (reader.MoveToNextAttribute())
            {
                switch (reader.Name)
                {
                    case "Title":
                        rainProfile.Title = reader.Value;
                        break;
                    case "StartDate":
                        rainProfile.StartDate = reader.Value;
                        rainProfile.StartDateSet = 1;
                        break;
                    case "StartTime":
                        rainProfile.StartTime = reader.Value;
                        rainProfile.StartTimeSet = 1;
                        break;
                    case "NumProfiles":
                        rainProfile.NumberOfProfiles = Int32.Parse(reader.Value);
                        break;
                    case "Timestep":
                        rainProfile.TimeStep = Int32.Parse(reader.Value);
                        break;
                }
            }
        }

        private static void ReadRainfallDataAttributes(XmlReader reader, RainfallData rainfallData)
        {
            // T maps to RainfallDuration and Index to RainfallDataIndex; both parses throw on
            // non-integer text.
            while (reader.MoveToNextAttribute())
            {
                switch (reader.Name)
                {
                    case "T":
                        rainfallData.RainfallDuration = int.Parse(reader.Value);
                        break;
                    case "Index":
                        rainfallData.RainfallDataIndex = Int32.Parse(reader.Value);
                        break;
                }
            }
        }

        private static void ReadRainfallRaindropAttributes(XmlReader reader, RainDrop rainDrop)
        {
            // R is parsed with InvariantCulture, so "2.5" reads as 2.5 whatever the system decimal
            // separator is, while Index uses the current culture.
            while (reader.MoveToNextAttribute())
            {
                switch (reader.Name)
                {
                    case "Index":
                        rainDrop.RainIndex = Int32.Parse(reader.Value);
                        break;
                    case "R":
                        rainDrop.RainDepth = double.Parse(reader.Value, System.Globalization.CultureInfo.InvariantCulture);
                        break;
                }
            }
        }
    }
}
