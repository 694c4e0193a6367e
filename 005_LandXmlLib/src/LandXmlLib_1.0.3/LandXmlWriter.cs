/*
 * Serializes an in-memory LandXML model to a file, then checks that file against an XML schema
 * embedded in the assembly. CreateLandXmlFile opens an XmlWriter on the target path. WriteLandXml
 * emits the root element and hands its item array to WriteLandXmlItems, which sends each item, by
 * runtime type, into a tree of Write methods. Each of those opens one element, writes attributes,
 * recurses into children and closes the element. Pipe networks are checked before they are
 * written, and any problem goes into the static WarningMessages builder, which also collects
 * schema validation events. The export succeeds only if that builder is still empty at the end;
 * otherwise its text is shown in a FlexibleMessageBox and false is returned.
 */
using LandXmlLib.Controls;
using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Schema;

namespace LandXmlLib
{
    /// <summary>
    /// Holds no XmlWriter of its own. Every private Write method takes the writer as a parameter,
    /// so the element nesting in the output follows the call nesting exactly. Each method must
    /// close every element it opened before it returns, or later siblings would land inside the
    /// wrong parent.
    /// </summary>
    public class LandXmlWriter
    {
        #region Properties

        /// <summary>
        /// Set to the model passed to the most recent CreateLandXmlFile call that received a
        /// non-null argument. It stays null after construction until then and is never cleared
        /// afterwards.
        /// </summary>
        public LandXMLClasses.LandXML LandXml { get; private set; }
        /// <summary>
        /// Static, so one builder is shared by all instances and by the static validation handler.
        /// Each constructor call replaces it with a fresh builder, and each CreateLandXmlFile call
        /// clears it first, so it only describes the latest export.
        /// </summary>
        public static StringBuilder WarningMessages { get; private set; }

        #endregion

        #region Constructor

        /// <summary>
        /// Leaves LandXml unset and resets the shared warning buffer; nothing is written until
        /// CreateLandXmlFile is called.
        /// </summary>
        public LandXmlWriter()
        {
            LandXml = null;
            // Replacing the builder here also replaces it for any other instance, because the
            // property is static.
            WarningMessages = new StringBuilder();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns true only when writing added no warnings and schema validation raised no events.
        /// A null model returns false at once, without creating a file or adding a message.
        /// XmlWriter.Create opens filePath for writing, so an existing file there is overwritten,
        /// and I/O errors surface as exceptions rather than as a false result.
        /// </summary>
        public bool CreateLandXmlFile(LandXMLClasses.LandXML landXml, string filePath)
        {
            // Clear Warning messages
            WarningMessages.Clear();

            // Start Createing Method

            if (landXml == null)
                return false;

            // Stored before writing starts, so it is set even if writing or validation later
            // fails.
            LandXml = landXml;
            // Indented output keeps the file readable. OmitXmlDeclaration means the
            // WriteStartDocument call in WriteLandXml emits no XML declaration line.
            var settings = new XmlWriterSettings
            {
                Indent = true,
                OmitXmlDeclaration = true
            };

            // The using block must finish before validation starts. Disposing the writer flushes
            // and closes the file, and the XmlReader below opens the same path.
            using (var writer = XmlWriter.Create(filePath, settings))
            {
                // Pipe network checks run during this call and may add warnings. In that case the
                // file is still written, without the failing PipeNetworks section, and is then
                // deleted below.
                WriteLandXml(writer, landXml);
            }

            // XML Schema Validation
            if (WarningMessages.Length == 0)
            {
                // The schema comes from a manifest resource of this assembly, so the name passed
                // below must match the embedded resource name exactly. A mismatch yields a null
                // stream rather than an exception.
                var assembly = Assembly.GetExecutingAssembly();
                using (Stream stream = assembly.GetManifestResourceStream("LandXmlLib.LandXML_jalrivel_1.2.xsd"))
                {
                    // A missing schema is recorded as a warning, which makes the method return
                    // false, but the file already written stays on disk.
                    if (stream == null)
                        WarningMessages.AppendLine("Schema Missing");
                    else
                    {
                        // With a null event handler, XmlSchema.Read throws on a schema it cannot
                        // parse instead of reporting it. A broken embedded schema therefore
                        // surfaces as an exception from this method.
                        var myschema = System.Xml.Schema.XmlSchema.Read(stream, null);
                        var readerSettings = new System.Xml.XmlReaderSettings();
                        readerSettings.Schemas.Add(myschema);
                        readerSettings.ValidationType = ValidationType.Schema;
                        // With a handler attached, the validating reader raises events for schema
                        // problems instead of throwing. Every error and warning in the file is
                        // collected, not only the first.
                        readerSettings.ValidationEventHandler += readerSettings_ValidationEventHandler;
                        using (XmlReader reader = XmlReader.Create(filePath, readerSettings))
                        {
                            // Validation happens as the reader advances, so the whole document is
                            // read and discarded just to drive the validator.
                            while (reader.Read()) { }
                        }
                    }
                }
            }
            else
            {
                // remove file 
                File.Delete(filePath);
            }

            // Covers three failure paths: warnings from writing (file deleted), a missing schema
            // (file kept) and validation events (file kept).
            if (WarningMessages.Length > 0)
            {
                // All collected text is shown in one dialog with a schema validation title, even
                // when the messages came from the pipe network check.
                FlexibleMessageBox.Show(WarningMessages.ToString(), "Export LandXML schema validation");
                return false;
            }

            return true;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Static because it appends to the static WarningMessages. Each event adds the severity
        /// name, a colon and the message, then a CRLF, and AppendLine adds a further line break. A
        /// warning with message X therefore becomes "Warning: X" followed by an empty line, which
        /// separates entries visually.
        /// </summary>
        private static void readerSettings_ValidationEventHandler(object sender, ValidationEventArgs e)
        {
            WarningMessages.AppendLine($"{e.Severity}: {e.Message}\r\n");
        }

        /// <summary>
        /// Writes the root element and its attributes, then every top-level item, then closes the
        /// root. date, time, readOnly and LandXMLId are always written; version, language and crc
        /// only when non-null.
        /// </summary>
        private void WriteLandXml(XmlWriter writer, LandXMLClasses.LandXML landXml)
        {
            writer.WriteStartDocument();

            
            string ns = "http://www.landxml.org/schema/LandXML-1.2"; 
            // Declaring the namespace on the root makes it the default namespace. Every descendant
            // below is started without a namespace argument, so in the output they all sit in that
            // same namespace.
            writer.WriteStartElement("LandXML", ns);

            // Uses only the date parts of Date, with the year padded to four digits and month and
            // day to two. Month 3 and day 7 become 03 and 07, giving the yyyy-MM-dd pattern.
            string date = $"{landXml.Date.Year:d4}-{landXml.Date.Month:d2}-{landXml.Date.Day:d2}";
            writer.WriteAttributeString("date", date);

            // Pads each time part to two digits, so 9 h 5 min 0 s becomes 09:05:00. Fractions of a
            // second are dropped.
            string time = $"{landXml.Time.Hour:d2}:{landXml.Time.Minute:d2}:{landXml.Time.Second:d2}";
            writer.WriteAttributeString("time", time);

            if (landXml.Version != null)
                writer.WriteAttributeString("version", landXml.Version);

            if (landXml.Language != null)
                writer.WriteAttributeString("language", landXml.Language);

            // Spelled out as lowercase literals because bool.ToString yields True or False, and
            // those capitalised forms are not valid XML Schema boolean values.
            string readOnly = landXml.ReadOnly ? "true" : "false";
            writer.WriteAttributeString("readOnly", readOnly);

            // Written unconditionally, unlike the optional string attributes around it.
            writer.WriteAttributeString("LandXMLId", landXml.LandXMLId.ToString());

            if (landXml.Crc != null)
                writer.WriteAttributeString("crc", landXml.Crc);

            #region Write Items

            // Children of the root appear in the same order as the entries of Items.
            WriteLandXmlItems(writer, landXml.Items);

            #endregion

            writer.WriteEndElement();

            // Finish the Document (close remaining unclosed elements).
            writer.WriteEndDocument();
        }

        /// <summary>
        /// Dispatches each top-level item on its runtime type and keeps the array order. Items of
        /// other types are skipped without a message. The array itself is not null-checked and
        /// would throw when enumerated.
        /// </summary>
        private void WriteLandXmlItems(XmlWriter writer, object[] items)
        {
            foreach (var item in items)
            {
                switch (item)
                {
                    case LandXMLClasses.Units.Units:
                        WriteUnits(writer, item as LandXMLClasses.Units.Units);
                        break;
                    case LandXMLClasses.Project.Project:
                        WriteProject(writer, item as LandXMLClasses.Project.Project);
                        break;
                    case LandXMLClasses.Application.Application:
                        WriteApplication(writer, item as LandXMLClasses.Application.Application);
                        break;
                    case LandXMLClasses.PipeNetworks.PipeNetworks:
                        WritePipeNetworks(writer, item as LandXMLClasses.PipeNetworks.PipeNetworks);
                        break;
                    case LandXMLClasses.Surfaces.Surfaces:
                        WriteSurfaces(writer, item as LandXMLClasses.Surfaces.Surfaces);
                        break;
                    // Unmatched entries, including null entries, which match none of the type
                    // patterns, produce no output.
                    default:
                        break;
                }
            }
        }
        #region Surface

        /// <summary>
        /// Produces a Surfaces wrapper with optional attributes around one Surface element per
        /// entry.
        /// </summary>
        private void WriteSurfaces(XmlWriter writer, LandXMLClasses.Surfaces.Surfaces surfaces)
        {
            // Check if surfaces is present in the file
            if (surfaces.Surface == null || surfaces.Surface.Length == 0) return;

            // Write <Surfaces>
            writer.WriteStartElement("Surfaces");
            if (surfaces.Name != null)
                writer.WriteAttributeString("name", surfaces.Name);
            if (surfaces.Description != null)
                writer.WriteAttributeString("desc", surfaces.Description);
            // state is omitted when it equals existing, so only other values appear, written by
            // enum member name.
            if (surfaces.State != LandXMLClasses.Enums.StateType.existing)
                writer.WriteAttributeString("state", surfaces.State.ToString());

            if (surfaces.Surface != null)
            {
                // Write the per surface
                foreach (var surface in surfaces.Surface)
                {
                    WriteSurface(writer, surface);
                }
            }
            writer.WriteEndElement();
        }

        /// <summary>
        /// Writes one Surface with optional name, desc, state and OID, then its items in array
        /// order.
        /// </summary>
        private void WriteSurface(XmlWriter writer, LandXMLClasses.Surfaces.Surface surface)
        {
            // Write <Surface>
            writer.WriteStartElement("Surface");
            if (surface.Name != null)
                writer.WriteAttributeString("name", surface.Name);
            if (surface.Description != null)
                writer.WriteAttributeString("desc", surface.Description);
            if (surface.State != LandXMLClasses.Enums.StateType.existing)
                writer.WriteAttributeString("state", surface.State.ToString());
            if (surface.OID != null)
                writer.WriteAttributeString("OID", surface.OID);

            // A null Items array yields an empty Surface element.
            if (surface.Items != null)
            {
                foreach (var item in surface.Items)
                {
                    // Only SourceData and Definition produce output. Watersheds items and any
                    // other types are passed over and never appear in the file.
                    switch (item)
                    {
                        case LandXMLClasses.Surfaces.SurfaceItemsType.SourceData source:
                            WriteSourceData(writer, item as LandXMLClasses.Surfaces.SurfaceItemsType.SourceData);
                            break;
                        case LandXMLClasses.Surfaces.SurfaceItemsType.Definition definition:
                            WriteDefinition(writer, item as LandXMLClasses.Surfaces.SurfaceItemsType.Definition);
                            break;
                        case LandXMLClasses.Surfaces.SurfaceItemsType.Watersheds.Watersheds watersheds:
                            break;
                        default:
                            break;
                    }
                }
            }
            writer.WriteEndElement();
        }

        /// <summary>
        /// surfType and the four numeric attributes are always written, the numbers with the
        /// invariant culture, so 1234.5 stays "1234.5" even on a machine whose locale uses a
        /// decimal comma. All Pnts blocks are written before any Faces block.
        /// </summary>
        private void WriteDefinition(XmlWriter writer, LandXMLClasses.Surfaces.SurfaceItemsType.Definition definition)
        {
            writer.WriteStartElement("Definition");
            writer.WriteAttributeString("surfType", definition.SurfType.ToString());
            writer.WriteAttributeString("area2DSurf", definition.Area2DSurf.ToString(System.Globalization.CultureInfo.InvariantCulture));
            writer.WriteAttributeString("area3DSurf", definition.Area3DSurf.ToString(System.Globalization.CultureInfo.InvariantCulture));
            writer.WriteAttributeString("elevMax", definition.ElevMax.ToString(System.Globalization.CultureInfo.InvariantCulture));
            writer.WriteAttributeString("elevMin", definition.ElevMin.ToString(System.Globalization.CultureInfo.InvariantCulture));
            if (definition.Pnts != null)
            {
                foreach (var item in definition.Pnts)
                {
                    WritePnts(writer, item);
                }
            }
            if (definition.Faces != null)
            {
                foreach (var item in definition.Faces)
                {
                    WriteFaces(writer, item);
                }
            }
            writer.WriteEndElement();
        }

        /// <summary>
        /// Writes one Faces block with optional name, desc and state, then one F element per entry;
        /// a null F array leaves the block empty.
        /// </summary>
        private void WriteFaces(XmlWriter writer, LandXMLClasses.Surfaces.Faces.Faces faces)
        {
            // Write <Faces>
            writer.WriteStartElement("Faces");
            if (faces.Name != null)
                writer.WriteAttributeString("name", faces.Name);
            if (faces.Description != null)
                writer.WriteAttributeString("desc", faces.Description);
            if (faces.State != LandXMLClasses.Enums.StateType.existing)
                writer.WriteAttributeString("state", faces.State.ToString());

            if (faces.F != null)
            {
                foreach (var F in faces.F)
                {
                    WriteF(writer, F);
                }
            }

            writer.WriteEndElement();
        }

        private void WriteF(XmlWriter writer, LandXMLClasses.Surfaces.Faces.F f)
        {
            writer.WriteStartElement("F");
            if (f.N != null)
            {
                // Joins the N entries with single spaces and no leading or trailing space, so
                // entries a, b and c become "a b c". An empty N array still writes n, as an empty
                // string.
                string nStr = string.Empty;
                foreach (var str in f.N)
                {
                    if (nStr == string.Empty)
                    {
                        nStr += str;
                    }
                    else
                    {
                        nStr += " " + str;
                    }
                }
                writer.WriteAttributeString("n", nStr);
            }
            if (f.I != null)
                writer.WriteAttributeString("i", f.I);
            if (f.B != null)
                writer.WriteAttributeString("b", f.B);

            writer.WriteString($"{f.FirstVertexIndex} {f.SecondVertexIndex} {f.ThirdVertexIndex}");
            writer.WriteEndElement();
        }

        /// <summary>
        /// Wraps all points of one set in a single Pnts element; a null P array yields an empty
        /// Pnts element.
        /// </summary>
        private void WritePnts(XmlWriter writer, LandXMLClasses.Surfaces.Points.Pnts pnts)
        {
            // Write <Pnts>
            writer.WriteStartElement("Pnts");
            if (pnts.P != null)
            {
                // Write per P in Pnts
                foreach (var p in pnts.P)
                {
                    WriteP(writer, p);
                }
            }
            writer.WriteEndElement();
        }

        /// <summary>
        /// The text is X, Y and Z in that order, space-separated and formatted with the invariant
        /// culture, so 10.5, 20 and 3.25 give "10.5 20 3.25". id is written only when set.
        /// </summary>
        private void WriteP(XmlWriter writer, LandXMLClasses.Surfaces.Points.P p)
        {
            writer.WriteStartElement("P");
            if (p.Id != null)
                writer.WriteAttributeString("id", p.Id);
            writer.WriteString(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0} {1} {2}", p.X, p.Y, p.Z));
            writer.WriteEndElement();
        }

        /// <summary>
        /// Always writes a SourceData element, which stays empty when no item produces output. Of
        /// the item types listed below, only Breaklines writes anything; Chain, PointFiles,
        /// Boundaries, Contours and DataPoints produce nothing.
        /// </summary>
        private void WriteSourceData(XmlWriter writer, LandXMLClasses.Surfaces.SurfaceItemsType.SourceData sourceData)
        {
            writer.WriteStartElement("SourceData");

            if (sourceData.Items != null)
            {
                foreach (var item in sourceData.Items)
                {
                    switch (item)
                    {
                        case LandXMLClasses.Geometry.Chains.Chain chains:
                            break;
                        case LandXMLClasses.Surfaces.PointFiles.PointFiles pointFiles:
                            break;
                        case LandXMLClasses.Surfaces.Boundaries.Boundaries boundaries:
                            break;
                        case LandXMLClasses.Surfaces.Breaklines.Breaklines breaklines:
                            writer.WriteStartElement("Breaklines");
                            {
                                if (item is LandXMLClasses.Surfaces.Breaklines.Breaklines bl)
                                {
                                    // Breakline is enumerated without a null check, unlike most
                                    // collections in this class, so it must be non-null here.
                                    foreach (var bline in bl.Breakline)
                                    {
                                        writer.WriteStartElement("Breakline");
                                        // PntList3D is used only for that exact enum value; every
                                        // other value of ItemElementName gives PntList2D.
                                        var pntList = bline.ItemElementName == LandXMLClasses.Geometry.Points.Enums.PointDType.PntList3D ? "PntList3D" : "PntList2D";
                                        writer.WriteStartElement(pntList);
                                        // Whatever Item holds is handed to XmlWriter.WriteValue as
                                        // the element's text content.
                                        writer.WriteValue(bline.Item);
                                        // Closes the point list first and then the Breakline, in
                                        // reverse order of opening, so the next Breakline starts
                                        // as a sibling.
                                        writer.WriteEndElement();
                                        writer.WriteEndElement();
                                    }
                                }
                            }
                            // Closes Breaklines after all of its Breakline children.
                            writer.WriteEndElement();
                            break;
                        case LandXMLClasses.Surfaces.Contours.Contours contours:
                            break;
                        case LandXMLClasses.Surfaces.DataPoints.DataPoints dataPoints:
                            break;
                    }
                }
            }

            writer.WriteEndElement();
        }

        #endregion

        #region Pipe Networks
        /// <summary>
        /// Returns true only when there is at least one PipeNetwork and every one of them has two
        /// or more Struct entries and at least one Pipe entry. A null link anywhere in the Structs
        /// or Pipes chains turns the lifted comparison into false, so a missing collection fails
        /// the check rather than throwing. Example: networks with (2 structs, 1 pipe) and (3
        /// structs, 0 pipes) give true and then false, so the result is false.
        /// </summary>
        private bool ValidatePipeNetworks(LandXMLClasses.PipeNetworks.PipeNetworks pipeNetworks)
        {
            bool pass = false;
            // The right format of PipeNetworks should be nodes and then pipes, no need to check if nodes exist
            if (pipeNetworks.PipeNetwork != null)
            {
                // An empty array fails here. The loop below then runs zero times and cannot set
                // pass back to true.
                pass = pipeNetworks.PipeNetwork.Length != 0; // require at least one pipenetwork
                foreach (var pipeNetwork in pipeNetworks.PipeNetwork)
                {
                    // Because of the &=, pass stays false once any network fails, so one bad
                    // network fails the whole set.
                    pass &= pipeNetwork.Structs?.Struct?.Length > 1; // require at least two structs
                    pass &= pipeNetwork.Pipes?.Pipe?.Length > 0; // require at least once pipe
                }
            }
            // case not pass
            if (!pass)
            {
                // Adds one message per call, however many networks failed. Its presence later
                // makes CreateLandXmlFile delete the written file and return false.
                WarningMessages.AppendLine(
                    "Pipe network validation failed: Please make sure that you have at least 2 nodes with both of them connected to a link\n");
            }
            return pass;
        }


        /// <summary>
        /// When validation fails, nothing is written for this item, not even an empty PipeNetworks
        /// element; the warning added by ValidatePipeNetworks reports the failure. The other
        /// top-level items are still written.
        /// </summary>
        private void WritePipeNetworks(XmlWriter writer, LandXMLClasses.PipeNetworks.PipeNetworks pipeNetworks)
        {
            // First we need to do the validation part 
            bool pass = ValidatePipeNetworks(pipeNetworks);
            if (!pass)
            {
                
            }
            else
            {

            // Write <PipeNetworks>
            writer.WriteStartElement("PipeNetworks");
            if (pipeNetworks.Name != null)
                writer.WriteAttributeString("name", pipeNetworks.Name);
            if (pipeNetworks.Description != null)
                writer.WriteAttributeString("desc", pipeNetworks.Description);
            // As with the other elements, state is emitted only for values other than existing.
            if (pipeNetworks.State != LandXMLClasses.Enums.StateType.existing)
                writer.WriteAttributeString("state", pipeNetworks.State.ToString());
            // Write <PipeNetwork> ...
            if (pipeNetworks.PipeNetwork != null)
            {
                // Write per pipeNetwork in PipeNetworks
                foreach (var pipeNetwork in pipeNetworks.PipeNetwork)
                {
                    // Each network is written in array order inside the single PipeNetworks
                    // wrapper.
                    WritePipeNetwork(writer, pipeNetwork);
                }
            }
            writer.WriteEndElement();
            }
        }

        /// <summary>
        /// pipeNetType is always written by enum member name; the other attributes are optional.
        /// Children come in the order Structs, Pipes, then the catchment polygons, each only when
        /// present.
        /// </summary>
        private void WritePipeNetwork(XmlWriter writer, LandXMLClasses.PipeNetworks.PipeNetwork pipeNetwork)
        {
            // Write <PipeNetwork>
            writer.WriteStartElement("PipeNetwork");
            if (pipeNetwork.Name != null)
                writer.WriteAttributeString("name", pipeNetwork.Name);

            if (pipeNetwork.Description != null)
                writer.WriteAttributeString("desc", pipeNetwork.Description);

            if (pipeNetwork.State != LandXMLClasses.Enums.StateType.existing)
                writer.WriteAttributeString("state", pipeNetwork.State.ToString());

            writer.WriteAttributeString("pipeNetType", pipeNetwork.PipeNetType.ToString());

            if (pipeNetwork.AlignmentRef != null)
                writer.WriteAttributeString("alignmentRef", pipeNetwork.AlignmentRef);

            if (pipeNetwork.oID != null)
                writer.WriteAttributeString("oID", pipeNetwork.oID);

            if (pipeNetwork.Structs != null)
            {
                // Write <Structs> ...
                WriteStructs(writer, pipeNetwork.Structs);
            }

            if (pipeNetwork.Pipes != null)
            {
                // Write <Pipes> ...
                WritePipes(writer, pipeNetwork.Pipes);
            }

            if (pipeNetwork.CatchmentPolygon != null)
            {
                // Write <CatchmentPolygon> ...
                WriteCatchmentPolygons(writer, pipeNetwork.CatchmentPolygon);
            }
            writer.WriteEndElement();
        }

        /// <summary>
        /// Every Pipe is written before the optional Units child, so Units always comes last inside
        /// Pipes.
        /// </summary>
        private void WritePipes(XmlWriter writer, LandXMLClasses.PipeNetworks.Pipes.Pipes pipes)
        {
            // Write <Pipes>
            writer.WriteStartElement("Pipes");
            if (pipes.Pipe != null)
            {
                // Write per Pipe in Pipes
                foreach (var pipe in pipes.Pipe)
                {
                    WritePipe(writer, pipe);
                }
            }

            if (pipes.Units != null)
            {
                // Write <Units> ...
                WriteUnits(writer, pipes.Units);
            }
            writer.WriteEndElement();
        }

        /// <summary>
        /// Attributes come first: name, desc, state, oID, refEnd, refStart, then length and slope,
        /// which are always written with the invariant culture. Child elements follow in a fixed
        /// order: the shape from Item, the LinkType block, Center, PipeFlow and ConduitFactors.
        /// </summary>
        private void WritePipe(XmlWriter writer, LandXMLClasses.PipeNetworks.Pipes.Pipe pipe)
        {
            // Write <Pipe>
            writer.WriteStartElement("Pipe");
            if (pipe.Name != null)
                writer.WriteAttributeString("name", pipe.Name);

            if (pipe.Desc != null)
                writer.WriteAttributeString("desc", pipe.Desc);

            if (pipe.State != LandXMLClasses.Enums.StateType.existing)
                writer.WriteAttributeString("state", pipe.State.ToString());

            if (pipe.oID != null)
                writer.WriteAttributeString("oID", pipe.oID);

            // refEnd is written before refStart; attribute order carries no meaning in XML, so
            // this does not affect validity.
            if (pipe.RefEnd != null)
                writer.WriteAttributeString("refEnd", pipe.RefEnd);
            if (pipe.RefStart != null)
                writer.WriteAttributeString("refStart", pipe.RefStart);

            writer.WriteAttributeString("length", pipe.Length.ToString(System.Globalization.CultureInfo.InvariantCulture));
            writer.WriteAttributeString("slope", pipe.Slope.ToString(System.Globalization.CultureInfo.InvariantCulture));

            if (pipe.Item != null)
            {
                // The shape element is chosen by the runtime type of Item; a type not listed
                // writes no shape element.
                switch (pipe.Item)
                {
                    case LandXMLClasses.PipeNetworks.Pipes.PipeTypes.CircularPipe circularPipe:
                        WriteCircPipe(writer, circularPipe);
                        break;
                    case LandXMLClasses.PipeNetworks.Pipes.PipeTypes.RectangularPipe rectangularPipe:
                        WriteRectpipe(writer, rectangularPipe);
                        break;
                    case LandXMLClasses.PipeNetworks.Pipes.PipeTypes.EggPipe eggPipe:
                        WriteEggPipe(writer, eggPipe);
                        break;
                    case LandXMLClasses.PipeNetworks.Pipes.PipeTypes.ElliPipe elliPipe:
                        WriteElliPipe(writer, elliPipe);
                        break;
                    case LandXMLClasses.PipeNetworks.Pipes.PipeTypes.Channel channel:
                        WriteChannel(writer, channel);
                        break;
                    // A NaturalChannel produces two outputs. First comes a Channel element built
                    // from a fresh Channel object whose desc is DECOY and whose other values are
                    // whatever a newly constructed Channel holds. Then LandXmlFeatureWriter writes
                    // a NaturalChannel block from the same Item.
                    case LandXMLClasses.PipeNetworks.Pipes.jalrivelPipes.NaturalChannel channel:
                        // hack to add shape section always
                        WriteChannel(writer,
                            new LandXMLClasses.PipeNetworks.Pipes.PipeTypes.Channel() {Description = "DECOY"});
                        var featureWriter = new LandXmlLib.Writers.Features.LandXmlFeatureWriter(writer, "NaturalChannel", pipe.Item);
                        featureWriter.Write();
                        break;
                    default:
                        break;
                }
            }

            {
                // Runs for every pipe, with the whole Pipe object as source and LinkType as the
                // element name. Its output sits after the shape element and before Center.
                new LandXmlLib.Writers.Features.LandXmlFeatureWriter(writer, "LinkType", pipe).Write();
            }

            if (pipe.Center != null)
            {
                // Write <Center> ...
                WriteCenter(writer, pipe.Center);
            }

            if (pipe.PipeFlow != null)
            {
                // Write <PipeFlow> ...
                WritePipeFlow(writer, pipe.PipeFlow);
            }

            // Handled by LandXmlFeatureWriter rather than a dedicated method here, and only when
            // ConduitFactors is set.
            if (pipe.ConduitFactors != null)
            {
                // Write <ConduitFactors> ...
                var featureWriter = new LandXmlLib.Writers.Features.LandXmlFeatureWriter(writer, "ConduitFactors", pipe.ConduitFactors);
                featureWriter.Write();
            }

            // Closing
            writer.WriteEndElement();
        }

        /// <summary>
        /// desc is optional; all ten numeric flow attributes are always written with the invariant
        /// culture, including zero values.
        /// </summary>
        private void WritePipeFlow(XmlWriter writer, LandXMLClasses.PipeNetworks.Pipes.PipeFlow pipeFlow)
        {
            writer.WriteStartElement("PipeFlow");

            if (pipeFlow.Description != null)
                writer.WriteAttributeString("desc", pipeFlow.Description);

            writer.WriteAttributeString("flowIn", pipeFlow.FlowIn.ToString(System.Globalization.CultureInfo.InvariantCulture));
            writer.WriteAttributeString("areaCatchment", pipeFlow.AreaCatchment.ToString(System.Globalization.CultureInfo.InvariantCulture));
            writer.WriteAttributeString("depthCritical", pipeFlow.DepthCritical.ToString(System.Globalization.CultureInfo.InvariantCulture));
            writer.WriteAttributeString("hglDown", pipeFlow.HglDown.ToString(System.Globalization.CultureInfo.InvariantCulture));
            writer.WriteAttributeString("hglUp", pipeFlow.HglUp.ToString(System.Globalization.CultureInfo.InvariantCulture));
            writer.WriteAttributeString("intensity", pipeFlow.Intensity.ToString(System.Globalization.CultureInfo.InvariantCulture));
            writer.WriteAttributeString("runoffCoeff", pipeFlow.RunoffCoeff.ToString(System.Globalization.CultureInfo.InvariantCulture));
            writer.WriteAttributeString("slopeCritical", pipeFlow.SlopeCritical.ToString(System.Globalization.CultureInfo.InvariantCulture));
            writer.WriteAttributeString("timeInlet", pipeFlow.TimeInlet.ToString(System.Globalization.CultureInfo.InvariantCulture));
            writer.WriteAttributeString("velocityCritical", pipeFlow.VelocityCritical.ToString(System.Globalization.CultureInfo.InvariantCulture));

            // Closing
            writer.WriteEndElement();
        }

        /// <summary>
        /// Also writes the DECOY placeholder placed before natural channels. Every dimension and
        /// roughness value is always written; only desc and material are optional.
        /// </summary>
        private void WriteChannel(XmlWriter writer, LandXMLClasses.PipeNetworks.Pipes.PipeTypes.Channel channel)
        {
            // Write <Channel>
            writer.WriteStartElement("Channel");
            if (channel.Description != null)
                writer.WriteAttributeString("desc", channel.Description);

            writer.WriteAttributeString("height", channel.Height.ToString(System.Globalization.CultureInfo.InvariantCulture));
            writer.WriteAttributeString("widthTop", channel.WidthTop.ToString(System.Globalization.CultureInfo.InvariantCulture));
            writer.WriteAttributeString("widthBottom", channel.WidthBottom.ToString(System.Globalization.CultureInfo.InvariantCulture));
            writer.WriteAttributeString("hazenWilliams", channel.HazenWilliams.ToString(System.Globalization.CultureInfo.InvariantCulture));
            writer.WriteAttributeString("mannings", channel.Mannings.ToString(System.Globalization.CultureInfo.InvariantCulture));

            if (channel.Material != null)
            {
                writer.WriteAttributeString("material", channel.Material);
            }

            writer.WriteAttributeString("thickness", channel.Thickness.ToString(System.Globalization.CultureInfo.InvariantCulture));
            writer.WriteEndElement();
        }

        /// <summary>
        /// Same layout as EggPipe: height and span, the two roughness coefficients, optional
        /// material, then thickness. Only the element name differs.
        /// </summary>
        private void WriteElliPipe(XmlWriter writer, LandXMLClasses.PipeNetworks.Pipes.PipeTypes.ElliPipe elliPipe)
        {
            writer.WriteStartElement("ElliPipe");
            if (elliPipe.Description != null)
                writer.WriteAttributeString("desc", elliPipe.Description);

            writer.WriteAttributeString("height", elliPipe.Height.ToString(System.Globalization.CultureInfo.InvariantCulture));
            writer.WriteAttributeString("span", elliPipe.Span.ToString(System.Globalization.CultureInfo.InvariantCulture));
            writer.WriteAttributeString("hazenWilliams", elliPipe.HazenWilliams.ToString(System.Globalization.CultureInfo.InvariantCulture));
            writer.WriteAttributeString("mannings", elliPipe.Mannings.ToString(System.Globalization.CultureInfo.InvariantCulture));

            if (elliPipe.Material != null)
                writer.WriteAttributeString("material", elliPipe.Material);

            writer.WriteAttributeString("thickness", elliPipe.Thickness.ToString(System.Globalization.CultureInfo.InvariantCulture));
            writer.WriteEndElement();
        }

        /// <summary>
        /// Written under the name EggPipe with the same attribute set as ElliPipe.
        /// </summary>
        private void WriteEggPipe(XmlWriter writer, LandXMLClasses.PipeNetworks.Pipes.PipeTypes.EggPipe eggPipe)
        {
            writer.WriteStartElement("EggPipe");
            if (eggPipe.Description != null)
                writer.WriteAttributeString("desc", eggPipe.Description);

            writer.WriteAttributeString("height", eggPipe.Height.ToString(System.Globalization.CultureInfo.InvariantCulture));
            writer.WriteAttributeString("span", eggPipe.Span.ToString(System.Globalization.CultureInfo.InvariantCulture));
            writer.WriteAttributeString("hazenWilliams", eggPipe.HazenWilliams.ToString(System.Globalization.CultureInfo.InvariantCulture));
            writer.WriteAttributeString("mannings", eggPipe.Mannings.ToString(System.Globalization.CultureInfo.InvariantCulture));

            if (eggPipe.Material != null)
                writer.WriteAttributeString("material", eggPipe.Material);

            writer.WriteAttributeString("thickness", eggPipe.Thickness.ToString(System.Globalization.CultureInfo.InvariantCulture));
            writer.WriteEndElement();
        }

        /// <summary>
        /// The element name is RectPipe for the RectangularPipe type, and width takes the place of
        /// span.
        /// </summary>
        private void WriteRectpipe(XmlWriter writer, LandXMLClasses.PipeNetworks.Pipes.PipeTypes.RectangularPipe rectangularPipe)
        {
            writer.WriteStartElement("RectPipe");
            if (rectangularPipe.Description != null)
                writer.WriteAttributeString("desc", rectangularPipe.Description);

            writer.WriteAttributeString("height", rectangularPipe.Height.ToString(System.Globalization.CultureInfo.InvariantCulture));
            writer.WriteAttributeString("width", rectangularPipe.Width.ToString(System.Globalization.CultureInfo.InvariantCulture));
            writer.WriteAttributeString("hazenWilliams", rectangularPipe.HazenWilliams.ToString(System.Globalization.CultureInfo.InvariantCulture));
            writer.WriteAttributeString("mannings", rectangularPipe.Mannings.ToString(System.Globalization.CultureInfo.InvariantCulture));

            if (rectangularPipe.Material != null)
                writer.WriteAttributeString("material", rectangularPipe.Material);

            writer.WriteAttributeString("thickness", rectangularPipe.Thickness.ToString(System.Globalization.CultureInfo.InvariantCulture));

            writer.WriteEndElement();
        }

        /// <summary>
        /// The element name is CircPipe, and a single diameter takes the place of the height and
        /// width pair used by the other shapes.
        /// </summary>
        private void WriteCircPipe(XmlWriter writer, LandXMLClasses.PipeNetworks.Pipes.PipeTypes.CircularPipe circularPipe)
        {
            writer.WriteStartElement("CircPipe");
            if (circularPipe.Description != null)
                writer.WriteAttributeString("desc", circularPipe.Description);

            writer.WriteAttributeString("diameter", circularPipe.Diameter.ToString(System.Globalization.CultureInfo.InvariantCulture));
            writer.WriteAttributeString("hazenWilliams", circularPipe.HazenWilliams.ToString(System.Globalization.CultureInfo.InvariantCulture));
            writer.WriteAttributeString("mannings", circularPipe.Mannings.ToString(System.Globalization.CultureInfo.InvariantCulture));

            if (circularPipe.Material != null)
                writer.WriteAttributeString("material", circularPipe.Material);

            writer.WriteAttributeString("thickness", circularPipe.Thickness.ToString(System.Globalization.CultureInfo.InvariantCulture));
            writer.WriteEndElement();
        }

        /// <summary>
        /// Every Struct is written before the optional Units child, mirroring the layout of Pipes.
        /// </summary>
        private void WriteStructs(XmlWriter writer, LandXMLClasses.PipeNetworks.Structs.Structs structs)
        {
            // Write <Structs>
            writer.WriteStartElement("Structs");
            if (structs.Struct != null)
            {
                // Write per Struct in Structs
                foreach (var Struct in structs.Struct)
                {
                    WriteStruct(writer, Struct);
                }
            }

            if (structs.Units != null)
            {
                // Write <Units> ...
                WriteUnits(writer, structs.Units);
            }

            writer.WriteEndElement();
        }

        /// <summary>
        /// Attributes come first, with elevRim and elevSump always written. Children follow in this
        /// order: Center, the shape element from Item, each Invert, StructFlow, then the
        /// HydrologyNode and HydraulicNode blocks from LandXmlFeatureWriter.
        /// </summary>
        private void WriteStruct(XmlWriter writer, LandXMLClasses.PipeNetworks.Structs.Struct sStruct)
        {
            // Write <Struct>
            writer.WriteStartElement("Struct");
            if (sStruct.Name != null)
                writer.WriteAttributeString("name", sStruct.Name);

            if (sStruct.Description != null)
                writer.WriteAttributeString("desc", sStruct.Description);

            if (sStruct.State != LandXMLClasses.Enums.StateType.existing)
                writer.WriteAttributeString("state", sStruct.State.ToString());
            writer.WriteAttributeString("elevRim", sStruct.ElevRim.ToString(System.Globalization.CultureInfo.InvariantCulture));
            writer.WriteAttributeString("elevSump", sStruct.ElevSump.ToString(System.Globalization.CultureInfo.InvariantCulture));

            if (sStruct.oID != null)
                writer.WriteAttributeString("oID", sStruct.oID);

            if (sStruct.Center != null)
            {
                // Write <Center> ...
                WriteCenter(writer, sStruct.Center);
            }

            if (sStruct.Item != null)
            {
                // Dispatch by runtime type. RectangularStruct is matched from the Enums namespace,
                // the other shapes from StructTypes. A type not listed writes no shape element.
                switch (sStruct.Item)
                {
                    case LandXMLClasses.PipeNetworks.Structs.StructTypes.CircularStruct circularStruct:
                        WriteCircularStruct(writer, circularStruct);
                        break;
                    case LandXMLClasses.PipeNetworks.Structs.Enums.RectangularStruct rectangularStruct:
                        WriteRectangularStruct(writer, rectangularStruct);
                        break;
                    case LandXMLClasses.PipeNetworks.Structs.StructTypes.InletStruct inletStruct:
                        WriteInletStruct(writer, inletStruct);
                        break;
                    case LandXMLClasses.PipeNetworks.Structs.StructTypes.OutletStruct outletStruct:
                        WriteOutletStruct(writer, outletStruct);
                        break;
                    case LandXMLClasses.PipeNetworks.Structs.StructTypes.Connection connection:
                        WriteConnection(writer, connection);
                        break;
                    default:
                        break;
                }
            }

            // One Invert element per entry, in array order.
            if (sStruct.Invert != null)
            {
                foreach (var invert in sStruct.Invert)
                {
                    WriteInvert(writer, invert);
                }
            }

            if (sStruct.StructFlow != null)
            {
                // Write <StructFlow> ...
                WriteStructFlow(writer, sStruct.StructFlow);
            }

            // Each feature writer receives this same XmlWriter, the target element name and the
            // source object, and its Write call runs at the current position inside Struct.
            if (sStruct.HydrologyNode != null)
            {
                // Write <JALRIVEL:HydrologyNode> ...
                var featureWriter = new LandXmlLib.Writers.Features.LandXmlFeatureWriter(writer, "HydrologyNode", sStruct.HydrologyNode);
                featureWriter.Write();
            }

            if (sStruct.HydraulicNode != null)
            {
                // Write <JALRIVEL:HydraulicNode> ...
                var featureWriter = new LandXmlLib.Writers.Features.LandXmlFeatureWriter(writer, "HydraulicNode", sStruct.HydraulicNode);
                featureWriter.Write();
            }
            writer.WriteEndElement();
        }

        /// <summary>
        /// Writes the XPCatchmentPolygons element with children in a fixed order: AssignPerPolygon,
        /// PolygonIds, one SubCatchAssign per sub-catchment entry, one PolygonAssign per polygon
        /// entry, PolygonPointsInd, and PolygonPointTable. Each child is skipped when its source
        /// object is null, and list values are passed straight to WriteValue as element text.
        /// </summary>
        private void WriteCatchmentPolygons(XmlWriter writer, LandXMLClasses.PipeNetworks.Catchment.XPCatchPolygons catchmentPolygon)
        {
            // Write <XPCatchmentPolygons>
            writer.WriteStartElement("XPCatchmentPolygons");
            if (catchmentPolygon.AssignPerPolygon != null)
            {
                // Write <AssignPerPolygon>
                writer.WriteStartElement("AssignPerPolygon");
                writer.WriteValue(catchmentPolygon.AssignPerPolygon.AssignPerPolygonList);
                writer.WriteEndElement();
            }

            if (catchmentPolygon.PolygonIds != null)
            {
                // Write <PolygonIds>
                writer.WriteStartElement("PolygonIds");
                writer.WriteValue(catchmentPolygon.PolygonIds.PolygonIdList);
                writer.WriteEndElement();
            }

            if (catchmentPolygon.SubCatchmentAssignments != null)
            {
                foreach (var subCatchmentAssignment in catchmentPolygon.SubCatchmentAssignments)
                {
                    // Write <SubCatchAssign>
                    writer.WriteStartElement("SubCatchAssign");
                    // NodeName is written without a null check, unlike the optional attributes
                    // elsewhere; the assignment index becomes the element text.
                    writer.WriteAttributeString("NodeName", subCatchmentAssignment.NodeName);
                    writer.WriteValue(subCatchmentAssignment.SubCatchmentAssignmentIndex);
                    writer.WriteEndElement();

                }
            }

            if (catchmentPolygon.PolygonAssignments != null)
            {
                foreach (var polygonAssignment in catchmentPolygon.PolygonAssignments)
                {
                    // Write <PolygonAssign>
                    writer.WriteStartElement("PolygonAssign");
                    // Same shape as SubCatchAssign: NodeName attribute plus the index as text.
                    writer.WriteAttributeString("NodeName", polygonAssignment.NodeName);
                    writer.WriteValue(polygonAssignment.PolygonAssignmentIndex);
                    writer.WriteEndElement();
                }
            }

            if (catchmentPolygon.PolygonPointsInd != null)
            {
                // Write <PolygonPointsInd>
                writer.WriteStartElement("PolygonPointsInd");
                writer.WriteValue(catchmentPolygon.PolygonPointsInd.PolygonPointsIndList);
                writer.WriteEndElement();
            }

            if (catchmentPolygon.PolygonPointTable != null)
            {
                // Write <PolygonPointTable>
                writer.WriteStartElement("PolygonPointTable");
                // The caller opens and closes PolygonPointTable, and WritePolygonPointTable only
                // writes the PX and PY children inside it.
                WritePolygonPointTable(writer, catchmentPolygon.PolygonPointTable);
                writer.WriteEndElement();
            }

            writer.WriteEndElement();
        }

        /// <summary>
        /// Must be called between the start and end of a PolygonPointTable element. PX is written
        /// before PY, each only when present, with its list as element text.
        /// </summary>
        private void WritePolygonPointTable(XmlWriter writer, LandXMLClasses.PipeNetworks.Catchment.PolygonPointTable polygonPointTable)
        {
            if (polygonPointTable.PX != null)
            {
                writer.WriteStartElement("PX");
                writer.WriteValue(polygonPointTable.PX.PXList);
                writer.WriteEndElement();
            }
            if (polygonPointTable.PY != null)
            {
                writer.WriteStartElement("PY");
                writer.WriteValue(polygonPointTable.PY.PYList);
                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// diameter is the only value in this class rounded before writing: Math.Round to four
        /// decimals turns 1.234567 into 1.2346. lossCoeff and thickness are written unrounded, and
        /// desc, inletCase and material are optional.
        /// </summary>
        private void WriteCircularStruct(XmlWriter writer, LandXMLClasses.PipeNetworks.Structs.StructTypes.CircularStruct circularStruct)
        {
            // Write <CircStruct>
            writer.WriteStartElement("CircStruct");
            if (circularStruct.Description != null)
                writer.WriteAttributeString("desc", circularStruct.Description);

            writer.WriteAttributeString("diameter", Math.Round(circularStruct.Diameter, 4).ToString(System.Globalization.CultureInfo.InvariantCulture));

            if (circularStruct.InletCase != null)
                writer.WriteAttributeString("inletCase", circularStruct.InletCase);
            writer.WriteAttributeString("lossCoeff", circularStruct.LossCoeff.ToString(System.Globalization.CultureInfo.InvariantCulture));

            if (circularStruct.Material != null)
                writer.WriteAttributeString("material", circularStruct.Material);

            writer.WriteAttributeString("thickness", circularStruct.Thickness.ToString(System.Globalization.CultureInfo.InvariantCulture));
            writer.WriteEndElement();
        }

        /// <summary>
        /// length, lengthDir and width are always written with the invariant culture, followed by
        /// optional inletCase, lossCoeff, optional material and thickness. Nothing is rounded here,
        /// unlike the diameter in CircStruct.
        /// </summary>
        private void WriteRectangularStruct(XmlWriter writer, LandXMLClasses.PipeNetworks.Structs.Enums.RectangularStruct rectangularStruct)
        {
            // Write <RectStruct>
            writer.WriteStartElement("RectStruct");
            if (rectangularStruct.Description != null)
                writer.WriteAttributeString("desc", rectangularStruct.Description);

            writer.WriteAttributeString("length", rectangularStruct.Length.ToString(System.Globalization.CultureInfo.InvariantCulture));
            writer.WriteAttributeString("lengthDir", rectangularStruct.LengthDir.ToString(System.Globalization.CultureInfo.InvariantCulture));
            writer.WriteAttributeString("width", rectangularStruct.Width.ToString(System.Globalization.CultureInfo.InvariantCulture));

            if (rectangularStruct.InletCase != null)
                writer.WriteAttributeString("inletCase", rectangularStruct.InletCase);
            writer.WriteAttributeString("lossCoeff", rectangularStruct.LossCoeff.ToString(System.Globalization.CultureInfo.InvariantCulture));

            if (rectangularStruct.Material != null)
                writer.WriteAttributeString("material", rectangularStruct.Material);

            writer.WriteAttributeString("thickness", rectangularStruct.Thickness.ToString(System.Globalization.CultureInfo.InvariantCulture));

            writer.WriteEndElement();
        }

        /// <summary>
        /// Writes an empty InletStruct element; no value from the argument is read.
        /// </summary>
        private void WriteInletStruct(XmlWriter writer, LandXMLClasses.PipeNetworks.Structs.StructTypes.InletStruct inletStruct)
        {
            writer.WriteStartElement("InletStruct");
            writer.WriteEndElement();
        }

        /// <summary>
        /// Writes an empty OutletStruct element; the argument is not read.
        /// </summary>
        private void WriteOutletStruct(XmlWriter writer, LandXMLClasses.PipeNetworks.Structs.StructTypes.OutletStruct outletStruct)
        {
            writer.WriteStartElement("OutletStruct");
            writer.WriteEndElement();
        }

        /// <summary>
        /// Writes an empty Connection element; the argument is not read.
        /// </summary>
        private void WriteConnection(XmlWriter writer, LandXMLClasses.PipeNetworks.Structs.StructTypes.Connection connection)
        {
            writer.WriteStartElement("Connection");
            writer.WriteEndElement();
        }

        /// <summary>
        /// desc is optional; the eight numeric attributes are always written with the invariant
        /// culture.
        /// </summary>
        private void WriteStructFlow(XmlWriter writer, LandXMLClasses.PipeNetworks.Structs.StructFlow structFlow)
        {
            // Write <StructFlow>
            writer.WriteStartElement("StructFlow");
            if (structFlow.Description != null)
                writer.WriteAttributeString("desc", structFlow.Description);
            writer.WriteAttributeString("lossIn", structFlow.LossIn.ToString(System.Globalization.CultureInfo.InvariantCulture));
            writer.WriteAttributeString("lossOut", structFlow.LossOut.ToString(System.Globalization.CultureInfo.InvariantCulture));

            writer.WriteAttributeString("hglIn", structFlow.HglIn.ToString(System.Globalization.CultureInfo.InvariantCulture));
            writer.WriteAttributeString("hglOut", structFlow.HglOut.ToString(System.Globalization.CultureInfo.InvariantCulture));
            writer.WriteAttributeString("localDepression", structFlow.LocalDepression.ToString(System.Globalization.CultureInfo.InvariantCulture));
            writer.WriteAttributeString("slopeSurf", structFlow.SlopeSurf.ToString(System.Globalization.CultureInfo.InvariantCulture));
            writer.WriteAttributeString("slopeGutter", structFlow.SlopeGutter.ToString(System.Globalization.CultureInfo.InvariantCulture));
            writer.WriteAttributeString("widthGutter", structFlow.WidthGutter.ToString(System.Globalization.CultureInfo.InvariantCulture));

            writer.WriteEndElement();
        }
        /// <summary>
        /// elev is written with the invariant culture, while flowDir uses the enum member name, so
        /// its text follows the spelling of the enum members.
        /// </summary>
        private void WriteInvert(XmlWriter writer, LandXMLClasses.PipeNetworks.Structs.Invert invert)
        {
            writer.WriteStartElement("Invert");
            if (invert.Description != null)
                writer.WriteAttributeString("desc", invert.Description);
            if (invert.RefPipe != null)
                writer.WriteAttributeString("refPipe", invert.RefPipe);

            writer.WriteAttributeString("elev", invert.Elevation.ToString(System.Globalization.CultureInfo.InvariantCulture));
            writer.WriteAttributeString("flowDir", invert.FlowDir.ToString());
            writer.WriteEndElement();

        }
        /// <summary>
        /// Writes nothing unless both North and East are set. The text is North, a space, East, a
        /// space, then Elevation if present, so 100, 200 and 5 give "100 200 5". Without an
        /// elevation the result is "100 200 " with a trailing space. All three values use the
        /// invariant culture.
        /// </summary>
        private void WriteCenter(XmlWriter writer, LandXMLClasses.Geometry.Points.Center center)
        {
            if (center.North != null && center.East != null)
            {
                string value = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0} {1} ", center.North, center.East) + (center.Elevation != null ? string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}", center.Elevation) : string.Empty);
                writer.WriteStartElement("Center");
                writer.WriteString(value);
                writer.WriteEndElement();
            }
        }

        #endregion
        #region Application

        /// <summary>
        /// Formats a DateTime as year-month-day, a literal T, then hour:minute:second, with the
        /// year padded to four digits and the other parts to two; hour 9, minute 5, second 0 give
        /// 09:05:00 after the T. No fraction or time zone offset is added, and the DateTime's Kind
        /// is ignored.
        /// </summary>
        private string GetTimeStampAttribute(DateTime dateTime)
        {
            return string.Format("{0:d4}-{1:d2}-{2:d2}T{3:d2}:{4:d2}:{5:d2}",
                dateTime.Year, dateTime.Month, dateTime.Day, dateTime.Hour, dateTime.Minute, dateTime.Second);
        }

        /// <summary>
        /// Every attribute except timeStamp is optional. timeStamp is always written, so even a
        /// default DateTime produces an attribute. Author, when present, is the only child.
        /// </summary>
        private void WriteApplication(XmlWriter writer, LandXMLClasses.Application.Application application)
        {
            // Write <Application>
            writer.WriteStartElement("Application");
            if (application.Name != null)
                writer.WriteAttributeString("name", application.Name);
            if (application.Desc != null)
                writer.WriteAttributeString("desc", application.Desc);
            if (application.Manufacturer != null)
                writer.WriteAttributeString("manufacturer", application.Manufacturer);
            if (application.Version != null)
                writer.WriteAttributeString("version", application.Version);
            if (application.ManufacturerURL != null)
                writer.WriteAttributeString("manufacturerURL", application.ManufacturerURL);

            writer.WriteAttributeString("timeStamp", GetTimeStampAttribute(application.TimeStamp));

            if (application.Author != null)
            {
                // Write <Author> ...
                WriteAuthor(writer, application.Author);
            }

            // Write </Application>
            writer.WriteEndElement();
        }

        /// <summary>
        /// Four optional string attributes plus a timeStamp that is always present and built by
        /// GetTimeStampAttribute.
        /// </summary>
        private void WriteAuthor(XmlWriter writer, LandXMLClasses.Application.Author author)
        {
            // Write <Author>
            writer.WriteStartElement("Author");
            if (author.CreatedBy != null)
                writer.WriteAttributeString("createdBy", author.CreatedBy);
            if (author.CreatedByEmail != null)
                writer.WriteAttributeString("createdByEmail", author.CreatedByEmail);
            if (author.Company != null)
                writer.WriteAttributeString("company", author.Company);
            if (author.CompanyURL != null)
                writer.WriteAttributeString("companyURL", author.CompanyURL);

            writer.WriteAttributeString("timeStamp", GetTimeStampAttribute(author.TimeStamp));
            writer.WriteEndElement();
        }

        #endregion

        #region Units

        /// <summary>
        /// Called for the top-level Units item and for the Units of Pipes and Structs. The Units
        /// element is always written; when Item is neither metric nor imperial, including null, it
        /// stays empty.
        /// </summary>
        private void WriteUnits(XmlWriter writer, LandXMLClasses.Units.Units units)
        {
            // Write <Units>
            writer.WriteStartElement("Units");

            switch (units.Item)
            {
                case LandXMLClasses.Units.MetricUnits.MetricUnits metricUnits:
                    WriteMetricUnits(writer, metricUnits);
                    break;
                case LandXMLClasses.Units.ImperialUnits.ImperialUnits imperialUnits:
                    WriteImperialUnits(writer, imperialUnits);
                    break;
                default:
                    break;
            }

            // Write </Units>
            writer.WriteEndElement();
        }

        /// <summary>
        /// Writes every unit attribute. Most use the enum member name through ToString, while the
        /// three angle-related units go through ToXmlNodeString, so their text comes from that
        /// conversion instead of the member name.
        /// </summary>
        private void WriteMetricUnits(XmlWriter writer, LandXMLClasses.Units.MetricUnits.MetricUnits metric)
        {
            // Write <Metric>
            writer.WriteStartElement("Metric");
            writer.WriteAttributeString("areaUnit", metric.AreaUnit.ToString());
            writer.WriteAttributeString("linearUnit", metric.LinearUnit.ToString());
            writer.WriteAttributeString("volumeUnit", metric.VolumeUnit.ToString());
            writer.WriteAttributeString("temperatureUnit", metric.TemperatureUnit.ToString());
            writer.WriteAttributeString("pressureUnit", metric.PressureUnit.ToString());
            writer.WriteAttributeString("diameterUnit", metric.DiameterUnit.ToString());
            writer.WriteAttributeString("widthUnit", metric.WidthUnit.ToString());
            writer.WriteAttributeString("heightUnit", metric.HeightUnit.ToString());
            writer.WriteAttributeString("velocityUnit", metric.VelocityUnit.ToString());
            writer.WriteAttributeString("flowUnit", metric.FlowUnit.ToString());
            writer.WriteAttributeString("angularUnit", metric.AngularUnit.ToXmlNodeString());
            writer.WriteAttributeString("directionUnit", metric.DirectionUnit.ToXmlNodeString());
            writer.WriteAttributeString("latLongAngularUnit", metric.LatLongAngularUnit.ToXmlNodeString());
            writer.WriteAttributeString("elevationUnit", metric.ElevationUnit.ToString());

            // Write </Metric>
            writer.WriteEndElement();
        }

        /// <summary>
        /// Mirrors WriteMetricUnits attribute for attribute; only the element name and source type
        /// differ.
        /// </summary>
        private void WriteImperialUnits(XmlWriter writer, LandXMLClasses.Units.ImperialUnits.ImperialUnits imperial)
        {
            // Write <Imperial>
            writer.WriteStartElement("Imperial");
            writer.WriteAttributeString("areaUnit", imperial.AreaUnit.ToString());
            writer.WriteAttributeString("linearUnit", imperial.LinearUnit.ToString());
            writer.WriteAttributeString("volumeUnit", imperial.VolumeUnit.ToString());
            writer.WriteAttributeString("temperatureUnit", imperial.TemperatureUnit.ToString());
            writer.WriteAttributeString("pressureUnit", imperial.PressureUnit.ToString());
            writer.WriteAttributeString("diameterUnit", imperial.DiameterUnit.ToString());
            writer.WriteAttributeString("widthUnit", imperial.WidthUnit.ToString());
            writer.WriteAttributeString("heightUnit", imperial.HeightUnit.ToString());
            writer.WriteAttributeString("velocityUnit", imperial.VelocityUnit.ToString());
            writer.WriteAttributeString("flowUnit", imperial.FlowUnit.ToString());
            writer.WriteAttributeString("angularUnit", imperial.AngularUnit.ToXmlNodeString());
            writer.WriteAttributeString("directionUnit", imperial.DirectionUnit.ToXmlNodeString());
            writer.WriteAttributeString("latLongAngularUnit", imperial.LatLongAngularUnit.ToXmlNodeString());
            writer.WriteAttributeString("elevationUnit", imperial.ElevationUnit.ToString());

            // Write </Imperial>
            writer.WriteEndElement();
        }

        #endregion

        #region Project

        /// <summary>
        /// Project carries only the name, desc and state attributes here; no child elements are
        /// written.
        /// </summary>
        private void WriteProject(XmlWriter writer, LandXMLClasses.Project.Project project)
        {
            // Write <Project>
            writer.WriteStartElement("Project");
            if (project.Name != null)
                writer.WriteAttributeString("name", project.Name);
            if (project.Description != null)
                writer.WriteAttributeString("desc", project.Description);
            if (project.State != LandXMLClasses.Enums.StateType.existing)
                writer.WriteAttributeString("state", project.State.ToString());
            writer.WriteEndElement();
        }

        #endregion

        #endregion
    }
}
