/*
 * Reads a LandXML file into an object model in one forward pass, checking it against an embedded
 * XSD as it goes. ReadLandXml walks the XmlReader and keeps one nullable local per open element.
 * Each start tag creates an object, and its end tag, or the start tag itself when the element is
 * empty, attaches that object to its parent. The private Read*Attributes helpers copy attribute
 * values onto the new objects. Surfaces and Feature subtrees are passed to separate readers that
 * share the same XmlReader. When parsing ends, validation warnings and errors are shown in message
 * boxes, and the Get* methods query the resulting LandXml.Items.
 */
using FluentValidation.Results;
using LandXmlLib;
using LandXmlLib.Controls;
using LandXmlLib.LandXMLClasses;
using LandXmlLib.LandXMLClasses.Application;
using LandXmlLib.LandXMLClasses.Geometry.Points;
using LandXmlLib.LandXMLClasses.Enums;
using LandXmlLib.LandXMLClasses.PipeNetworks;
using LandXmlLib.LandXMLClasses.PipeNetworks.Catchment;
using LandXmlLib.LandXMLClasses.PipeNetworks.Enums;
using LandXmlLib.LandXMLClasses.PipeNetworks.Pipes;
using LandXmlLib.LandXMLClasses.PipeNetworks.Pipes.PipeTypes;
using LandXmlLib.LandXMLClasses.PipeNetworks.Structs;
using LandXmlLib.LandXMLClasses.PipeNetworks.Structs.Enums;
using LandXmlLib.LandXMLClasses.PipeNetworks.Structs.StructTypes;
using LandXmlLib.LandXMLClasses.Project;
using LandXmlLib.LandXMLClasses.Surfaces;
using LandXmlLib.LandXMLClasses.Units;
using LandXmlLib.LandXMLClasses.Units.ImperialUnits;
using LandXmlLib.LandXMLClasses.Units.ImperialUnits.ImperialEnum;
using LandXmlLib.LandXMLClasses.Units.MetricUnits;
using LandXmlLib.LandXMLClasses.Units.MetricUnits.MetricEnum;
using LandXmlLib.LandXMLClasses.Units.Types;
using LandXmlLib.Readers.Features;
using LandXmlLib.Readers.Surfaces;
using LandXmlLib.Util;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using System.IO;


namespace LandXMLLib
{
    /// <summary>
    /// Holds the parsed model and the messages from the last ReadLandXml call; the query methods
    /// are only meaningful after a read has set LandXml.Items.
    /// </summary>
    public class LandXmlReader
    {
        /// <summary>
        /// Optional progress sink. When it is null the PositionChanged handler does nothing, so
        /// progress reporting and cancellation are both off.
        /// </summary>
        private IProgressBarCallback? _progressBarCallback;

        /// <summary>
        /// Root of the parsed model. It is replaced with a new LandXML object each time a LandXML
        /// start tag is read. Its Items array is assigned only when the root element closes, or at
        /// once if the root is empty.
        /// </summary>
        public LandXML LandXml { get; private set; }
        /// <summary>
        /// Collects schema validation messages from ValidationEventHandler. It is cleared at the
        /// start of each ReadLandXml call.
        /// </summary>
        public StringBuilder WarningMessages { get; }
        /// <summary>
        /// Collects errors reported by the surfaces validator, and the cancel note when a read is
        /// stopped with no errors. It is cleared at the start of each ReadLandXml call.
        /// </summary>
        public StringBuilder ErrorMessages { get; }

        /// <summary>
        /// Static flag checked on every pass of the parse loop. Because it is static and publicly
        /// settable, any code (including another instance) that sets it false ends the current loop
        /// on its next iteration. ReadLandXml sets it true when it starts, and only the progress
        /// check sets it false.
        /// </summary>
        public static bool Reading { get; set; }

        /// <summary>
        /// LandXml starts with the null-forgiving value, so calling a Get* method before a
        /// successful read dereferences null.
        /// </summary>
        public LandXmlReader()
        {
            LandXml = null!;
            WarningMessages = new StringBuilder();
            ErrorMessages = new StringBuilder();
        }

        /// <summary>
        /// Stores the callback that the PositionChanged handler in ReadLandXml uses for both
        /// progress reporting and cancellation. Set it before calling ReadLandXml for it to take
        /// effect on that read.
        /// </summary>
        public void SetProgressBarCallback(IProgressBarCallback progressBarCallback)
        {
            _progressBarCallback = progressBarCallback;
        }

        /// <summary>
        /// Parses filePath with schema validation and rebuilds LandXml. It also fills the message
        /// builders and shows any messages in boxes after the pass. Malformed numbers, booleans or
        /// dates in attributes throw from the Parse calls, and that exception leaves this method.
        /// Validation problems become warnings and do not stop parsing.
        /// </summary>
        public void ReadLandXml(string filePath)
        {
            // Reset before the loop, because a cancelled earlier read leaves the static flag false
            // and would otherwise stop this loop before its first node.
            Reading = true;
            // Messages are per read. Clearing both here means the boxes shown at the end, and the
            // cancel check that looks at ErrorMessages.Length, reflect only this file.
            WarningMessages.Clear();
            ErrorMessages.Clear();

            var resourceAssembly = Assembly.GetExecutingAssembly();
            // The schema is an embedded manifest resource. The string must match the resource's
            // logical name exactly, or the stream is null.
            using (var schemaStream = resourceAssembly.GetManifestResourceStream("LandXmlLib.LandXML_jalrivel_1.2.xsd"))
            {
                // If the resource is not found the method returns at once: no file is opened,
                // LandXml keeps its previous value, no box is shown, and Reading stays true.
                if (schemaStream == null) return;
                var xmlSchema = XmlSchema.Read(schemaStream, null);

                var settings = new XmlReaderSettings();
                settings.Schemas.Add(xmlSchema);
                // With ValidationType.Schema and a handler attached, validation problems go to the
                // handler as events instead of being thrown as exceptions, so parsing continues
                // through invalid content.
                settings.ValidationType = ValidationType.Schema;
                settings.ValidationEventHandler += ValidationEventHandler;

                var stream = File.OpenRead(filePath);
                using var progressStreamWrapper = new ProgressStreamWrapper(stream);
                // Converts the stream position to a whole percentage on each position change. For
                // example, position 2500 of length 10000 gives 2500/10000*100 = 25. The double
                // cast keeps the division from truncating to zero before the multiply.
                progressStreamWrapper.PositionChanged += (o, ea) =>
                {
                    if (_progressBarCallback != null)
                    {
                        _progressBarCallback?.OnSetPos((int)((double)progressStreamWrapper.Position / progressStreamWrapper.Length * 100));
                        // When the callback reports that the read should not go on, clearing
                        // Reading makes the while condition false on the next iteration. The end
                        // of the method then records the cancel note.
                        if (!_progressBarCallback.CheckAndResolveSanity())
                        {
                            Reading = false;
                        }
                    }
                };
                // The XmlReader reads through the progress wrapper, so every buffer it pulls
                // advances the reported position.
                using var reader = XmlReader.Create(progressStreamWrapper, settings);
                // Container for parsing all data
                bool projectOpen = false;
                // Top-level children of LandXML, in document order: Units, Project, Application,
                // PipeNetworks and anything the surfaces reader adds. Each branch that may add to
                // it creates it on demand. It is turned into LandXml.Items and reset when the root
                // closes.
                List<object>? projectItems = null;

                // Container for units
                Units? units = null;
                // True between the opening of the first Units element and its close. Metric and
                // Imperial tags are only handled while it is set, so unit attributes outside Units
                // are ignored.
                bool unitsOpen = false;

                // Container for project
                Project? project = null;

                // Container for application
                Application? application = null;

                // Container for first level pipe networks
                PipeNetworks? pipeNetworks = null;

                // Container for second level pipe networks
                List<PipeNetwork>? pipeNetworkList = null;

                // Container for second level PipeNetwork
                PipeNetwork? pipeNetwork = null;

                // Container for third level structs
                Structs? structs = null;
                // Current open Struct. Invert, shape, StructFlow, Center and Feature handlers
                // attach to it while it is non-null, and a closing Struct adds it to
                // structureList.
                LandXmlLib.LandXMLClasses.PipeNetworks.Structs.Struct? structure = null;
                List<LandXmlLib.LandXMLClasses.PipeNetworks.Structs.Struct>? structureList = null;
                // invert is the Invert being read; invertList gathers the Inverts of the current
                // Struct and becomes structure.Invert when that Struct closes.
                Invert? invert = null;
                List<Invert>? invertList = null;
                // One slot per structure shape. Whichever one closes last while a Struct is open
                // becomes structure.Item, with ItemElementName set to match.
                CircularStruct? circStruct = null;
                LandXmlLib.LandXMLClasses.PipeNetworks.Structs.Enums.RectangularStruct? rectStruct = null;
                InletStruct? inletStruct = null;
                OutletStruct? outletStruct = null;
                Connection? connection = null;
                Center? center = null;
                StructFlow? structFlow = null;

                // Container for catchment polygons
                XPCatchPolygons? xpCatchmentPolygons = null;
                // Catchment pieces are filled from element text at their end tags, using the
                // shared value variable, and then hung on xpCatchmentPolygons or its point table.
                AssignPerPolygon? assignPerPolygon = null;
                PolygonIds? polygonIds = null;
                List<SubCatchAssignment>? subCatchAssignmentList = null;
                SubCatchAssignment? subCatchAssignment = null;
                List<PolygonAssignment>? polygonAssignmentList = null;
                PolygonAssignment? polygonAssignment = null;
                PolygonPointsInd? polygonPointsInd = null;
                PolygonPointTable? polygonPointTable = null;
                PX? pointX = null;
                PY? pointY = null;

                // Container for third level pipes
                LandXmlLib.LandXMLClasses.PipeNetworks.Pipes.Pipes? pipes = null;
                // Current open Pipe. Shape elements, PipeFlow, Center and Feature attach to it
                // while it is non-null, and a closing Pipe adds it to pipesList.
                Pipe? pipe = null;
                List<Pipe>? pipesList = null;
                CircularPipe? circPipe = null;
                EggPipe? eggPipe = null;
                ElliPipe? elliPipe = null;
                RectangularPipe? rectPipe = null;
                Channel? channel = null;
                PipeFlow? pipeFlow = null;

                // Text of the most recent Text node. End-tag handlers for Center and the catchment
                // elements read it as that element's content, so it must be the text seen just
                // before the end tag.
                var value = string.Empty;

                // Browse the element
                while (reader.Read() && Reading)
                {
                    // Only Element, EndElement and Text nodes are handled; whitespace, comments
                    // and other node types are skipped. Each Element or EndElement is tested
                    // against every name in turn, so no two branches below may match the same tag.
                    switch (reader.NodeType)
                    {
                        case XmlNodeType.Element:
                            // A new root replaces LandXml. projectOpen gates the Units, Project,
                            // Application and PipeNetworks branches, so those elements are only
                            // picked up inside a LandXML element.
                            if (reader.Name == "LandXML")
                            {
                                LandXml = new LandXML();
                                projectOpen = true;
                                if (reader.HasAttributes)
                                {
                                    ReadLandXmlAttributes(reader, LandXml);
                                    // Attribute helpers leave the reader on the last attribute.
                                    // Moving back to the element is needed before IsEmptyElement,
                                    // which is false while the reader sits on an attribute node.
                                    reader.MoveToElement();
                                }
                                // An empty element produces no EndElement, so the work done at the
                                // closing tag has to be repeated here.
                                if (reader.IsEmptyElement)
                                {
                                    if (projectItems != null)
                                    {
                                        LandXml.Items = projectItems.ToArray();
                                        projectItems = null;
                                    }
                                    projectOpen = false;
                                }
                            }
                            // The Units object is created only when none exists yet, so only the
                            // first Units element in a read sets unitsOpen; Metric or Imperial
                            // attributes are read into that one object.
                            if (reader.Name == "Units" & projectOpen)
                            {
                                if (projectItems == null)
                                {
                                    projectItems = new List<object>();
                                }

                                if (units == null)
                                {
                                    units = new Units();
                                    unitsOpen = true;
                                }

                                // For an empty Units element no closing tag follows, so the object
                                // is stored at once and the Units scope ends.
                                if (reader.IsEmptyElement)
                                {
                                    projectItems.Add(units);
                                    unitsOpen = false;
                                }
                            }
                            // Setting Item before the attributes are read matters:
                            // ReadUnitsAttributes checks the type of units.Item to choose the
                            // Metric or the Imperial enums.
                            if (reader.Name == "Metric" & unitsOpen)
                            {
                                units!.Item = new MetricUnits();
                                if (reader.HasAttributes)
                                {
                                    ReadUnitsAttributes(reader, units);
                                    reader.MoveToElement();
                                }
                            }
                            // A later Imperial or Metric tag inside the same Units replaces Item,
                            // and the attributes read before it are lost.
                            if (reader.Name == "Imperial" & unitsOpen)
                            {
                                units!.Item = new ImperialUnits();
                                if (reader.HasAttributes)
                                {
                                    ReadUnitsAttributes(reader, units);
                                    reader.MoveToElement();
                                }
                            }
                            // Project is built here and completed at its end tag. Attributes are
                            // read into the existing object if one is still open.
                            if (reader.Name == "Project" & projectOpen)
                            {
                                if (projectItems == null)
                                {
                                    projectItems = new List<object>();
                                }

                                if (project == null)
                                {
                                    project = new Project();
                                }

                                if (reader.HasAttributes)
                                {
                                    ReadProjectAttributes(reader, project);
                                    reader.MoveToElement();
                                }

                                // An empty Project is stored right away and the slot is cleared,
                                // so a later Project element starts a new object.
                                if (reader.IsEmptyElement)
                                {
                                    projectItems.Add(project);
                                    project = null;
                                }
                            }
                            // Same open or store pattern as Project: a non-empty Application is
                            // stored at its end tag, an empty one here.
                            if (reader.Name == "Application" & projectOpen)
                            {
                                if (projectItems == null)
                                {
                                    projectItems = new List<object>();
                                }

                                if (application == null)
                                {
                                    application = new Application();
                                }

                                if (reader.HasAttributes)
                                {
                                    ReadApplicationAttributes(reader, application);
                                    reader.MoveToElement();
                                }

                                if (reader.IsEmptyElement)
                                {
                                    projectItems.Add(application);
                                    application = null;
                                }
                            }
                            // Opens the network container. PipeNetwork children are only
                            // recognized while it is non-null.
                            if (reader.Name == "PipeNetworks" & projectOpen)
                            {
                                if (projectItems == null)
                                {
                                    projectItems = new List<object>();
                                }

                                if (pipeNetworks == null)
                                {
                                    pipeNetworks = new PipeNetworks();
                                }

                                if (reader.HasAttributes)
                                {
                                    ReadPipeNetworksAttributes(reader, pipeNetworks);
                                    reader.MoveToElement();
                                }

                                // An empty PipeNetworks can still take networks left in
                                // pipeNetworkList; the list is moved into the array and reset
                                // before the container is stored.
                                if (reader.IsEmptyElement)
                                {
                                    if (pipeNetworkList != null)
                                    {
                                        pipeNetworks.PipeNetwork = pipeNetworkList.ToArray();
                                        pipeNetworkList = null;
                                    }

                                    projectItems.Add(pipeNetworks);
                                    pipeNetworks = null;
                                }
                            }
                            // Each PipeNetwork start tag replaces pipeNetwork with a fresh object.
                            // Pipes, Structs and catchment data are attached to whichever network
                            // is current.
                            if (reader.Name == "PipeNetwork" && pipeNetworks != null)
                            {
                                if (pipeNetworkList == null)
                                {
                                    pipeNetworkList = new List<PipeNetwork>();
                                }

                                pipeNetwork = new PipeNetwork();

                                if (reader.HasAttributes)
                                {
                                    ReadPipeNetworkAttributes(reader, pipeNetwork);
                                    reader.MoveToElement();
                                }

                                // An empty network has no closing tag, so it joins the list now
                                // and pipeNetwork is cleared. Later Pipes or Structs then find no
                                // open network and are ignored.
                                if (reader.IsEmptyElement)
                                {
                                    pipeNetworkList.Add(pipeNetwork);
                                    pipeNetwork = null;
                                }
                            }
                            // Pipes is only recognized inside an open PipeNetwork. An existing
                            // unclosed container is reused.
                            if (reader.Name == "Pipes" && pipeNetwork != null)
                            {
                                if (pipes == null)
                                {
                                    pipes = new LandXmlLib.LandXMLClasses.PipeNetworks.Pipes.Pipes();
                                }

                                // An empty Pipes gets any pending pipes, is attached to the
                                // network, and is cleared, as its end tag would do.
                                if (reader.IsEmptyElement)
                                {
                                    if (pipesList != null)
                                    {
                                        pipes.Pipe = pipesList.ToArray();
                                        pipesList = null;
                                    }

                                    pipeNetwork.Pipes = pipes;
                                    pipes = null;
                                }
                            }
                            // Pipe is only recognized inside an open Pipes. A new pipe replaces
                            // any unfinished one.
                            if (reader.Name == "Pipe" && pipes != null)
                            {
                                if (pipesList == null)
                                {
                                    pipesList = new List<Pipe>();
                                }

                                // Each new pipe gets LinkType 136 before its attributes are read;
                                // no attribute handled by ReadPipeAttributes changes it.
                                pipe = new Pipe { LinkType = 136 };

                                if (reader.HasAttributes)
                                {
                                    ReadPipeAttributes(reader, pipe);
                                    reader.MoveToElement();
                                }

                                if (reader.IsEmptyElement)
                                {
                                    pipesList.Add(pipe);
                                    pipe = null;
                                }
                            }
                            // Shape elements are recognized wherever they appear. The object is
                            // built regardless, but it is attached only if a Pipe is open, either
                            // here for an empty tag or at the end tag.
                            if (reader.Name == "CircPipe")
                            {
                                circPipe = new CircularPipe();
                                if (reader.HasAttributes)
                                {
                                    ReadCircPipeAttributes(reader, circPipe);
                                    reader.MoveToElement();
                                }

                                // For an empty CircPipe the shape is attached now because no end
                                // tag follows. If no Pipe is open it is dropped.
                                if (reader.IsEmptyElement)
                                {
                                    if (pipe != null)
                                    {
                                        pipe.Item = circPipe;
                                    }
                                    circPipe = null;
                                }
                            }
                            // Same handling as CircPipe; any shape set later on the same pipe
                            // replaces this one in pipe.Item.
                            if (reader.Name == "EggPipe")
                            {
                                eggPipe = new EggPipe();
                                if (reader.HasAttributes)
                                {
                                    ReadEggPipeAttributes(reader, eggPipe);
                                    reader.MoveToElement();
                                }

                                if (reader.IsEmptyElement)
                                {
                                    if (pipe != null)
                                    {
                                        pipe.Item = eggPipe;
                                    }
                                    eggPipe = null;
                                }
                            }
                            // ElliPipe attributes are read by ReadEllipticalPipeAttribute, which
                            // takes height and span.
                            if (reader.Name == "ElliPipe")
                            {
                                elliPipe = new ElliPipe();
                                if (reader.HasAttributes)
                                {
                                    ReadEllipticalPipeAttribute(reader, elliPipe);
                                    reader.MoveToElement();
                                }

                                if (reader.IsEmptyElement)
                                {
                                    if (pipe != null)
                                    {
                                        pipe.Item = elliPipe;
                                    }
                                    elliPipe = null;
                                }
                            }
                            // RectPipe uses height and width; attachment follows the same empty or
                            // end-tag rule as the other shapes.
                            if (reader.Name == "RectPipe")
                            {
                                rectPipe = new RectangularPipe();
                                if (reader.HasAttributes)
                                {
                                    ReadRectPipeAttributes(reader, rectPipe);
                                    reader.MoveToElement();
                                }

                                if (reader.IsEmptyElement)
                                {
                                    if (pipe != null)
                                    {
                                        pipe.Item = rectPipe;
                                    }
                                    rectPipe = null;
                                }
                            }
                            // Channel uses top and bottom widths; attachment follows the same
                            // empty or end-tag rule as the other shapes.
                            if (reader.Name == "Channel")
                            {
                                channel = new Channel();
                                if (reader.HasAttributes)
                                {
                                    ReadChannelAttributes(reader, channel);
                                    reader.MoveToElement();
                                }

                                if (reader.IsEmptyElement)
                                {
                                    if (pipe != null)
                                    {
                                        pipe.Item = channel;
                                    }
                                    channel = null;
                                }
                            }
                            // Flow data goes to pipe.PipeFlow, not pipe.Item, so it can coexist
                            // with a shape. It is dropped when no Pipe is open.
                            if (reader.Name == "PipeFlow")
                            {
                                pipeFlow = new PipeFlow();
                                if (reader.HasAttributes)
                                {
                                    ReadPipeFlowAttributes(reader, pipeFlow);
                                    reader.MoveToElement();
                                }

                                if (reader.IsEmptyElement)
                                {
                                    if (pipe != null)
                                    {
                                        pipe.PipeFlow = pipeFlow;
                                    }
                                    pipeFlow = null;
                                }
                            }
                            // Structs is only recognized inside an open PipeNetwork; it collects
                            // Struct elements through structureList.
                            if (reader.Name == "Structs" && pipeNetwork != null)
                            {
                                if (structs == null)
                                {
                                    structs = new Structs();
                                }

                                if (reader.IsEmptyElement)
                                {
                                    if (structureList != null)
                                    {
                                        structs.Struct = structureList.ToArray();
                                        structureList = null;
                                    }

                                    pipeNetwork.Structs = structs;
                                    structs = null;
                                }
                            }
                            // Struct is only recognized inside an open Structs. A new Struct
                            // object replaces any unfinished one.
                            if (reader.Name == "Struct" && structs != null)
                            {
                                if (structureList == null)
                                {
                                    structureList = new List<LandXmlLib.LandXMLClasses.PipeNetworks.Structs.Struct>();
                                }

                                structure = new LandXmlLib.LandXMLClasses.PipeNetworks.Structs.Struct();

                                if (reader.HasAttributes)
                                {
                                    ReadStructAttributes(reader, structure);
                                    reader.MoveToElement();
                                }

                                // For an empty Struct, any Inverts still in invertList are moved
                                // onto it before it is added to the list.
                                if (reader.IsEmptyElement)
                                {
                                    if (invertList != null)
                                    {
                                        structure.Invert = invertList.ToArray();
                                        invertList = null;
                                    }

                                    structureList.Add(structure);
                                    structure = null;
                                }
                            }
                            // The Invert list is created only while a Struct is open, so Inverts
                            // are gathered per structure and moved onto it when the Struct closes.
                            if (reader.Name == "Invert")
                            {
                                if (invertList == null && structure != null)
                                {
                                    invertList = new List<Invert>();
                                }

                                invert = new Invert();

                                if (reader.HasAttributes)
                                {
                                    ReadInvertAttributes(reader, invert);
                                    reader.MoveToElement();
                                }

                                if (reader.IsEmptyElement)
                                {
                                    invertList!.Add(invert);
                                    invert = null;
                                }
                            }
                            // The shape object is built even with no open Struct, but it is only
                            // linked to a Struct that is open.
                            if (reader.Name == "CircStruct")
                            {
                                circStruct = new CircularStruct();
                                if (reader.HasAttributes)
                                {
                                    ReadCircStructAttributes(reader, circStruct);
                                    reader.MoveToElement();
                                }
                                // For an empty CircStruct, both the item and its element-name tag
                                // are set so the two stay consistent.
                                if (reader.IsEmptyElement && structure != null)
                                {
                                    structure.ItemElementName = StructItemsType.CircStruct;
                                    structure.Item = circStruct;
                                }
                            }
                            // RectStruct is handled like CircStruct but carries length, direction
                            // and width attributes.
                            if (reader.Name == "RectStruct")
                            {
                                rectStruct = new LandXmlLib.LandXMLClasses.PipeNetworks.Structs.Enums.RectangularStruct();
                                if (reader.HasAttributes)
                                {
                                    ReadRectStructAttributes(reader, rectStruct);
                                    reader.MoveToElement();
                                }
                                if (reader.IsEmptyElement && structure != null)
                                {
                                    structure.ItemElementName = StructItemsType.RectStruct;
                                    structure.Item = rectStruct;
                                }
                            }
                            // InletStruct and OutletStruct carry no attributes here; they only
                            // mark the structure kind through Item and ItemElementName.
                            if (reader.Name == "InletStruct")
                            {
                                inletStruct = new InletStruct();
                                if (reader.IsEmptyElement && structure != null)
                                {
                                    structure.ItemElementName = StructItemsType.InletStruct;
                                    structure.Item = inletStruct;
                                }
                            }
                            if (reader.Name == "OutletStruct")
                            {
                                outletStruct = new OutletStruct();
                                if (reader.IsEmptyElement && structure != null)
                                {
                                    structure.ItemElementName = StructItemsType.OutletStruct;
                                    structure.Item = outletStruct;
                                }
                            }
                            // Connection is another attribute-less structure kind, set the same
                            // way as InletStruct.
                            if (reader.Name == "Connection")
                            {
                                connection = new Connection();
                                if (reader.IsEmptyElement && structure != null)
                                {
                                    structure.ItemElementName = StructItemsType.Connection;
                                    structure.Item = connection;
                                }
                            }
                            // Only attributes are read here. Coordinates come from the element
                            // text, which is parsed at the Center end tag.
                            if (reader.Name == "Center")
                            {
                                center = new Center();
                                if (reader.HasAttributes)
                                {
                                    ReadPointTypeAttributes(reader, center);
                                    reader.MoveToElement();
                                }
                            }
                            // StructFlow goes to structure.StructFlow, separate from the shape in
                            // Item.
                            if (reader.Name == "StructFlow")
                            {
                                structFlow = new StructFlow();
                                if (reader.HasAttributes)
                                {
                                    ReadStructFlowAttributes(reader, structFlow);
                                    reader.MoveToElement();
                                }
                                if (reader.IsEmptyElement && structure != null)
                                {
                                    structure.StructFlow = structFlow;
                                }
                            }
                            // Each XPCatchmentPolygons start resets both assignment lists, so
                            // assignments from an earlier block do not carry into this one.
                            if (reader.Name == "XPCatchmentPolygons")
                            {
                                xpCatchmentPolygons = new XPCatchPolygons();
                                subCatchAssignmentList = new List<SubCatchAssignment>();
                                polygonAssignmentList = new List<PolygonAssignment>();
                                reader.MoveToElement();
                            }
                            // AssignPerPolygon, PolygonIds, PolygonPointsInd, PolygonPointTable,
                            // PX and PY have no attributes read. They only create the object that
                            // the end tag fills from text.
                            if (reader.Name == "AssignPerPolygon")
                            {
                                assignPerPolygon = new AssignPerPolygon();
                                reader.MoveToElement();
                            }
                            if (reader.Name == "PolygonIds")
                            {
                                polygonIds = new PolygonIds();
                                reader.MoveToElement();
                            }
                            // The assignment object takes its nodename attribute now; its index
                            // text is added at the end tag.
                            if (reader.Name == "SubCatchAssign")
                            {
                                subCatchAssignment = new SubCatchAssignment();
                                while (reader.MoveToNextAttribute())
                                {
                                    // Lower-casing makes the attribute match case-insensitive,
                                    // unlike the other helpers, which switch on the exact name.
                                    switch (reader.Name.ToLower())
                                    {
                                        case "nodename":
                                            subCatchAssignment.NodeName = reader.Value;
                                            break;
                                    }
                                }
                                reader.MoveToElement();
                            }
                            // Same as SubCatchAssign: nodename now, index text and list entry at
                            // the end tag.
                            if (reader.Name == "PolygonAssign")
                            {
                                polygonAssignment = new PolygonAssignment();
                                while (reader.MoveToNextAttribute())
                                {
                                    switch (reader.Name.ToLower())
                                    {
                                        case "nodename":
                                            polygonAssignment.NodeName = reader.Value;
                                            break;
                                    }
                                }
                                reader.MoveToElement();
                            }
                            if (reader.Name == "PolygonPointsInd")
                            {
                                polygonPointsInd = new PolygonPointsInd();
                                reader.MoveToElement();
                            }
                            if (reader.Name == "PolygonPointTable")
                            {
                                polygonPointTable = new PolygonPointTable();
                                reader.MoveToElement();
                            }
                            if (reader.Name == "PX")
                            {
                                pointX = new PX();
                                reader.MoveToElement();
                            }
                            if (reader.Name == "PY")
                            {
                                pointY = new PY();
                                reader.MoveToElement();
                            }

                            // Surfaces is handed to its own reader, which continues from this
                            // XmlReader and receives the shared projectItems list. The list is
                            // created first so that reader always gets a non-null list.
                            if (reader.Name == "Surfaces")
                            {
                                projectItems ??= new List<object>();
                                var surfacesValidator = new LandXmlSurfacesValidator();
                                var surfacesReader = new LandXmlSurfacesReader(reader, reader.Name, projectItems, surfacesValidator);
                                surfacesReader.Read();
                                // Validator errors go to ErrorMessages, not WarningMessages, so
                                // any surface error produces the ERROR box at the end.
                                foreach (var validationResult in surfacesValidator.ValidationResults)
                                {
                                    foreach (var error in validationResult.Errors)
                                    {
                                        ErrorMessages.AppendLine(error.ErrorMessage);
                                    }
                                }
                            }

                            // A Feature is passed to the feature reader with its name attribute,
                            // for the open Pipe if there is one, otherwise for the open Struct.
                            // With neither open the Feature is skipped.
                            if (reader.Name == "Feature" && reader.HasAttributes)
                            {
                                if (pipe != null)
                                {
                                    (new LandXmlFeatureReader(reader, reader.GetAttribute("name")!, pipe)).Read();
                                }
                                else if (structure != null)
                                {
                                    (new LandXmlFeatureReader(reader, reader.GetAttribute("name")!, structure)).Read();
                                }
                            }
                            break;
                        // End tags finish what the start tags began: the finished object moves
                        // into its parent or list, and its slot is cleared so the next sibling
                        // starts fresh.
                        case XmlNodeType.EndElement:
                            // Closing the root turns the collected items into LandXml.Items.
                            // Without this step the Get* queries see no items.
                            if (reader.Name == "LandXML" & projectOpen)
                            {
                                if (projectItems != null)
                                {
                                    LandXml.Items = projectItems.ToArray();
                                    projectItems = null;
                                }

                                projectOpen = false;
                            }
                            // The Units object stays in the units variable after being stored, but
                            // unitsOpen is cleared so later Metric or Imperial tags are ignored.
                            if (reader.Name == "Units" & unitsOpen)
                            {
                                if (units != null)
                                {
                                    projectItems!.Add(units);
                                }
                                unitsOpen = false;
                            }
                            // Association of each part : begin
                            if (reader.Name == "Project")
                            {
                                // Storing and clearing here lets a later Project element start a
                                // new object instead of adding to this one.
                                if (project != null)
                                {
                                    projectItems!.Add(project);
                                    project = null;
                                }
                            }
                            if (reader.Name == "Application")
                            {
                                if (application != null)
                                {
                                    projectItems!.Add(application);
                                    application = null;
                                }
                            }
                            // Networks gathered in pipeNetworkList are copied into the container's
                            // array, and the list is reset for any later PipeNetworks block.
                            if (reader.Name == "PipeNetworks")
                            {
                                if (pipeNetworks != null)
                                {
                                    if (pipeNetworkList != null)
                                    {
                                        pipeNetworks.PipeNetwork = pipeNetworkList.ToArray();
                                        pipeNetworkList = null;
                                    }
                                    projectItems!.Add(pipeNetworks);
                                    pipeNetworks = null;
                                }
                            }
                            // The network joins the shared list that the enclosing PipeNetworks
                            // takes when it closes.
                            if (reader.Name == "PipeNetwork")
                            {
                                if (pipeNetwork != null)
                                {
                                    pipeNetworkList!.Add(pipeNetwork);
                                    pipeNetwork = null;
                                }
                            }
                            // Pipes collected inside this block become its array, and the block is
                            // set as the current network's Pipes.
                            if (reader.Name == "Pipes")
                            {
                                if (pipes != null)
                                {
                                    if (pipesList != null)
                                    {
                                        pipes.Pipe = pipesList.ToArray();
                                        pipesList = null;
                                    }

                                    pipeNetwork!.Pipes = pipes;
                                    pipes = null;
                                }
                            }
                            // Only a pipe still open is added, so an empty Pipe already stored at
                            // its start tag is not added twice.
                            if (reader.Name == "Pipe")
                            {
                                if (pipe != null)
                                {
                                    pipesList!.Add(pipe);
                                    pipe = null;
                                }
                            }
                            // For a non-empty shape element, its attributes were read at the start
                            // tag and it is linked here; the slot is cleared either way.
                            if (reader.Name == "CircPipe")
                            {
                                if (pipe != null)
                                {
                                    pipe.Item = circPipe;
                                }
                                circPipe = null;
                            }
                            if (reader.Name == "EggPipe")
                            {
                                if (pipe != null)
                                {
                                    pipe.Item = eggPipe;
                                }
                                eggPipe = null;
                            }
                            if (reader.Name == "ElliPipe")
                            {
                                if (pipe != null)
                                {
                                    pipe.Item = elliPipe;
                                }
                                elliPipe = null;
                            }
                            if (reader.Name == "RectPipe")
                            {
                                if (pipe != null)
                                {
                                    pipe.Item = rectPipe;
                                }
                                rectPipe = null;
                            }
                            if (reader.Name == "Channel")
                            {
                                if (pipe != null)
                                {
                                    pipe.Item = channel;
                                }
                                channel = null;
                            }
                            // PipeFlow is linked to the open pipe at its end tag, in the same way
                            // as the shapes.
                            if (reader.Name == "PipeFlow")
                            {
                                if (pipe != null)
                                {
                                    pipe.PipeFlow = pipeFlow;
                                }
                                pipeFlow = null;
                            }
                            // Structures collected in this block become its array, and the block
                            // becomes the current network's Structs.
                            if (reader.Name == "Structs")
                            {
                                if (structs != null)
                                {
                                    if (structureList != null)
                                    {
                                        structs.Struct = structureList.ToArray();
                                        structureList = null;
                                    }
                                    pipeNetwork!.Structs = structs;
                                    structs = null;
                                }
                            }
                            // Inverts gathered while this Struct was open are moved onto it before
                            // it joins structureList; resetting invertList keeps them from leaking
                            // into the next Struct.
                            if (reader.Name == "Struct")
                            {
                                if (structure != null)
                                {
                                    if (invertList != null)
                                    {
                                        structure.Invert = invertList.ToArray();
                                        invertList = null;
                                    }

                                    structureList!.Add(structure);
                                    structure = null;
                                }
                            }
                            // The Invert joins the list only if the list exists, which means a
                            // Struct was open when the Invert started.
                            if (reader.Name == "Invert")
                            {
                                if (invert != null)
                                {
                                    invertList?.Add(invert!);
                                }
                                invert = null;
                            }
                            // For a non-empty shape the item and its element-name tag are set
                            // together at the end tag.
                            if (reader.Name == "CircStruct")
                            {
                                if (structure != null)
                                {
                                    structure.ItemElementName = StructItemsType.CircStruct;
                                    structure.Item = circStruct;
                                }
                                circStruct = null;
                            }
                            if (reader.Name == "RectStruct")
                            {
                                if (structure != null)
                                {
                                    structure.ItemElementName = StructItemsType.RectStruct;
                                    structure.Item = rectStruct;
                                }
                                rectStruct = null;
                            }
                            // Inlet, outlet and connection kinds are finished the same way as the
                            // circular and rectangular shapes.
                            if (reader.Name == "InletStruct")
                            {
                                if (structure != null)
                                {
                                    structure.ItemElementName = StructItemsType.InletStruct;
                                    structure.Item = inletStruct;
                                }
                                inletStruct = null;
                            }
                            if (reader.Name == "OutletStruct")
                            {
                                if (structure != null)
                                {
                                    structure.ItemElementName = StructItemsType.OutletStruct;
                                    structure.Item = outletStruct;
                                }
                                outletStruct = null;
                            }
                            if (reader.Name == "Connection")
                            {
                                if (structure != null)
                                {
                                    structure.ItemElementName = StructItemsType.Connection;
                                    structure.Item = connection;
                                }
                                connection = null;
                            }
                            // StructFlow is linked to the open Struct at its end tag, in the same
                            // way as the shapes.
                            if (reader.Name == "StructFlow")
                            {
                                if (structure != null)
                                {
                                    structure.StructFlow = structFlow;
                                }
                                structFlow = null;
                            }
                            // The Center text is a space-separated coordinate list: northing, then
                            // easting, then an optional elevation.
                            if (reader.Name == "Center")
                            {
                                if (center != null)
                                {
                                    // The split is on single spaces, so two spaces in a row give
                                    // an empty part and change the count.
                                    var textValues = value.Split(' ');
                                    // Three parts, for example "100.5 200.25 30": North 100.5,
                                    // East 200.25, Elevation 30. A trailing space, as in "100.5
                                    // 200.25 ", also gives three parts with an empty third, so
                                    // Elevation is null.
                                    if (textValues.Length == 3)
                                    {
                                        center.North = double.Parse(textValues[0], CultureInfo.InvariantCulture);
                                        center.East = double.Parse(textValues[1], CultureInfo.InvariantCulture);
                                        center.Elevation = textValues[2] == string.Empty ? default(double?) : double.Parse(textValues[2], CultureInfo.InvariantCulture);
                                    }
                                    else if (textValues.Length == 2)
                                    {
                                        // Two parts set North and East only and clear Elevation.
                                        // For any other count the coordinates are left as they
                                        // are.
                                        center.North = double.Parse(textValues[0], CultureInfo.InvariantCulture);
                                        center.East = double.Parse(textValues[1], CultureInfo.InvariantCulture);
                                        center.Elevation = default(double?);
                                    }

                                    // A Struct takes priority over a Pipe, so the point goes to
                                    // whichever element is currently open, checking the structure
                                    // first.
                                    if (structure != null)
                                    {
                                        structure.Center = center;
                                    }
                                    else if (pipe != null)
                                    {
                                        pipe.Center = center;
                                    }

                                    center = null;
                                }
                            }
                            // Association of each part : end

                            // Catchment Polygons : begin
                            if (reader.Name == "XPCatchmentPolygons")
                            {
                                // The collected assignment lists become arrays on the catchment
                                // object, which is then set on the current network.
                                if (xpCatchmentPolygons != null)
                                {
                                    xpCatchmentPolygons.SubCatchmentAssignments = subCatchAssignmentList!.ToArray();
                                    xpCatchmentPolygons.PolygonAssignments = polygonAssignmentList!.ToArray();
                                    pipeNetwork!.CatchmentPolygon = xpCatchmentPolygons;
                                }
                            }
                            // The element text, kept raw as a string, becomes the per-polygon
                            // assignment list.
                            if (reader.Name == "AssignPerPolygon")
                            {
                                if (xpCatchmentPolygons != null)
                                {
                                    if (assignPerPolygon != null)
                                    {
                                        assignPerPolygon.AssignPerPolygonList = value;
                                        xpCatchmentPolygons.AssignPerPolygon = assignPerPolygon;
                                    }
                                }
                            }
                            if (reader.Name == "PolygonIds")
                            {
                                if (xpCatchmentPolygons != null)
                                {
                                    if (polygonIds != null)
                                    {
                                        polygonIds.PolygonIdList = value;
                                        xpCatchmentPolygons.PolygonIds = polygonIds;
                                    }
                                }
                            }
                            // The assignment's index is its element text. It is added only while a
                            // catchment block is open.
                            if (reader.Name == "SubCatchAssign")
                            {
                                if (xpCatchmentPolygons != null)
                                {
                                    if (subCatchAssignmentList != null)
                                    {
                                        if (subCatchAssignment != null)
                                        {
                                            subCatchAssignment.SubCatchmentAssignmentIndex = value;
                                            subCatchAssignmentList.Add(subCatchAssignment);
                                        }
                                    }
                                }
                            }
                            // Same as SubCatchAssign: the text becomes the index and the entry
                            // joins the polygon list.
                            if (reader.Name == "PolygonAssign")
                            {
                                if (xpCatchmentPolygons != null)
                                {
                                    if (polygonAssignmentList != null)
                                    {
                                        if (polygonAssignment != null)
                                        {
                                            polygonAssignment.PolygonAssignmentIndex = value;
                                            polygonAssignmentList.Add(polygonAssignment);
                                        }
                                    }
                                }
                            }
                            // The point-index text is stored raw on the catchment object.
                            if (reader.Name == "PolygonPointsInd")
                            {
                                if (xpCatchmentPolygons != null)
                                {
                                    if (polygonPointsInd != null)
                                    {
                                        polygonPointsInd.PolygonPointsIndList = value;
                                        xpCatchmentPolygons.PolygonPointsInd = polygonPointsInd;
                                    }
                                }
                            }
                            // The table object is set when it closes; its PX and PY children have
                            // already been attached to it at their own end tags.
                            if (reader.Name == "PolygonPointTable")
                            {
                                if (xpCatchmentPolygons != null)
                                {
                                    if (polygonPointTable != null)
                                    {
                                        xpCatchmentPolygons.PolygonPointTable = polygonPointTable;
                                    }
                                }
                            }
                            // The X list text is stored raw in the point table, and only while
                            // both the catchment block and the table are open.
                            if (reader.Name == "PX")
                            {
                                if (xpCatchmentPolygons != null)
                                {
                                    if (polygonPointTable != null)
                                    {
                                        if (pointX != null)
                                        {
                                            pointX.PXList = value;
                                            polygonPointTable.PX = pointX;
                                        }
                                    }
                                }
                            }
                            // The Y list text is stored the same way as PX.
                            if (reader.Name == "PY")
                            {
                                if (xpCatchmentPolygons != null)
                                {
                                    if (polygonPointTable != null)
                                    {
                                        if (pointY != null)
                                        {
                                            pointY.PYList = value;
                                            polygonPointTable.PY = pointY;
                                        }
                                    }
                                }
                            }
                            // Catchment Polygons : end
                            break;
                        // Only the latest text is kept. The end-tag handlers above read it as the
                        // content of the element that just closed.
                        case XmlNodeType.Text:
                            if (reader.HasValue)
                            {
                                value = reader.Value;
                            }
                            break;
                        }
                }
            }

            // 警告メッセージがある場合、警告メッセージを表示する
            if (WarningMessages.Length > 0)
            {
                // Schema warnings are shown in one box, even when the read finished.
                FlexibleMessageBox.Show(WarningMessages.ToString(), @"WARNING: Import LandXML schema validation");
            }

            // エラーメッセージがある場合、エラーメッセージを表示する
            if (ErrorMessages.Length > 0)
            {
                // Errors are shown when present; otherwise a stopped read is recorded instead. So
                // a cancelled read with errors shows the errors and gets no cancel note.
                FlexibleMessageBox.Show(ErrorMessages.ToString(), @"ERROR: Import LandXML schema validation");
            }
            else
            {
                if (!Reading)
                {
                    // Recorded without a message box, so callers can detect cancellation through
                    // ErrorMessages after the method returns.
                    ErrorMessages.Append("User cancelled!");
                }
            }
        }

        /// <summary>
        /// Returns every PipeNetworks item in document order. Select(item =&gt; item) leaves the
        /// items unchanged before the copy to an array.
        /// </summary>
        public PipeNetworks[] GetPipeNetworks()
        {
            return LandXml.Items.OfType<PipeNetworks>().Select(item => item).ToArray();
        }

        /// <summary>
        /// Returns the first Units item, or null when the file had none.
        /// </summary>
        public Units? GetUnits()
        {
            return LandXml.Items.OfType<Units>().FirstOrDefault();
        }

        /// <summary>
        /// Returns the Surfaces items that the surfaces reader added to the item list, in document
        /// order.
        /// </summary>
        public Surfaces[] GetSurfaces()
        {
            return LandXml.Items.OfType<Surfaces>().Select(item => item).ToArray();
        }

        /// <summary>
        /// Looks through every network's structures for the one named nodeName, then through its
        /// Inverts for the first whose RefPipe equals linkName. It returns that invert's elevation.
        /// When no match is found, FirstOrDefault yields 0, so a real elevation of 0 cannot be told
        /// apart from a missing invert. Networks without Structs, and structs without Inverts, are
        /// treated as empty.
        /// </summary>
        public double GetLinkInvert(string linkName, string nodeName)
        {
            return GetPipeNetworks().SelectMany(pipeNetworks => pipeNetworks.PipeNetwork, (pipeNetworks, pipeNetwork) => new { pipeNetworks, pipeNetwork })
            .SelectMany(e => e.pipeNetwork.Structs?.Struct ?? Enumerable.Empty<LandXmlLib.LandXMLClasses.PipeNetworks.Structs.Struct>(), (e, structs) => new { e, structs }).Where(e => e.structs.Name == nodeName)
            .SelectMany(e => e.structs.Invert ?? Enumerable.Empty<Invert>(), (e, invert) => new { e, invert })
            .Where(e => e.invert.RefPipe != null && e.invert.RefPipe == linkName)
            .Select(e => e.invert.Elevation).FirstOrDefault();
        }

        /// <summary>
        /// Every schema event, whether a warning or an error, goes to WarningMessages with its
        /// severity prefixed, followed by an extra blank line.
        /// </summary>
        private void ValidationEventHandler(object? sender, ValidationEventArgs e)
        {
            WarningMessages.AppendLine(e.Severity + ": " + e.Message + "\r\n");
        }

        /// <summary>
        /// Copies root attributes by exact, case-sensitive name and ignores unknown ones. Bad date,
        /// boolean or integer text throws from the Parse calls.
        /// </summary>
        private static void ReadLandXmlAttributes(XmlReader reader, LandXML landXml)
        {
            while (reader.MoveToNextAttribute())
            {
                switch (reader.Name)
                {
                    case "date":
                        // DateTime.Parse uses the current culture, unlike the invariant number
                        // parsing elsewhere, so date formats are read according to the machine's
                        // settings.
                        landXml.Date = DateTime.Parse(reader.Value);
                        break;
                    case "time":
                        landXml.Time = DateTime.Parse(reader.Value);
                        break;
                    case "version":
                        landXml.Version = reader.Value;
                        break;
                    case "language":
                        landXml.Language = reader.Value;
                        break;
                    case "readOnly":
                        // bool.Parse accepts "true" or "false" in any letter case but throws on
                        // "1" or "0".
                        landXml.ReadOnly = bool.Parse(reader.Value);
                        break;
                    case "LandXMLId":
                        // The value must be a whole number in Int32 range, or int.Parse throws.
                        landXml.LandXMLId = int.Parse(reader.Value);
                        break;
                    case "crc":
                        landXml.Crc = reader.Value;
                        break;
                }
            }
        }

        /// <summary>
        /// Sets unit enums on whichever system object is in units.Item; the caller must assign
        /// Metric or Imperial first, or every case is skipped. Enum.TryParse is case-sensitive
        /// here, and a value it cannot match leaves the enum at its default (zero) value instead of
        /// failing.
        /// </summary>
        private static void ReadUnitsAttributes(XmlReader reader, Units units)
        {
            while (reader.MoveToNextAttribute())
            {
                switch (reader.Name)
                {
                    case "areaUnit":
                        if (units.Item is MetricUnits)
                        {
                            // On a failed parse areaUnit is default(MetricArea), and that value is
                            // still assigned.
                            Enum.TryParse(reader.Value, out MetricArea areaUnit);
                            ((MetricUnits)units.Item).AreaUnit = areaUnit;
                        }
                        else if (units.Item is ImperialUnits)
                        {
                            Enum.TryParse(reader.Value, out ImperialArea areaUnit);
                            ((ImperialUnits)units.Item).AreaUnit = areaUnit;
                        }

                        break;
                    case "linearUnit":
                        if (units.Item is MetricUnits)
                        {
                            Enum.TryParse(reader.Value, out MetricLinear linearUnit);
                            ((MetricUnits)units.Item).LinearUnit = linearUnit;
                        }
                        else if (units.Item is ImperialUnits)
                        {
                            Enum.TryParse(reader.Value, out ImperialLinear linearUnit);
                            ((ImperialUnits)units.Item).LinearUnit = linearUnit;
                        }

                        break;
                    case "volumeUnit":
                        if (units.Item is MetricUnits)
                        {
                            Enum.TryParse(reader.Value, out MetricVolume volumeUnit);
                            ((MetricUnits)units.Item).VolumeUnit = volumeUnit;
                        }
                        else if (units.Item is ImperialUnits)
                        {
                            Enum.TryParse(reader.Value, out ImperialVolume volumeUnit);
                            ((ImperialUnits)units.Item).VolumeUnit = volumeUnit;
                        }

                        break;
                    case "temperatureUnit":
                        if (units.Item is MetricUnits)
                        {
                            Enum.TryParse(reader.Value, out MetricTemperature temperatureUnit);
                            ((MetricUnits)units.Item).TemperatureUnit = temperatureUnit;
                        }
                        else if (units.Item is ImperialUnits)
                        {
                            Enum.TryParse(reader.Value, out ImperialTemperature temperatureUnit);
                            ((ImperialUnits)units.Item).TemperatureUnit = temperatureUnit;
                        }

                        break;
                    case "pressureUnit":
                        if (units.Item is MetricUnits)
                        {
                            Enum.TryParse(reader.Value, out MetricPressure pressureUnit);
                            ((MetricUnits)units.Item).PressureUnit = pressureUnit;
                        }
                        else if (units.Item is ImperialUnits)
                        {
                            Enum.TryParse(reader.Value, out ImperialPressure pressureUnit);
                            ((ImperialUnits)units.Item).PressureUnit = pressureUnit;
                        }

                        break;
                    case "diameterUnit":
                        if (units.Item is MetricUnits)
                        {
                            Enum.TryParse(reader.Value, out MetricDiameter diameterUnit);
                            ((MetricUnits)units.Item).DiameterUnit = diameterUnit;
                        }
                        else if (units.Item is ImperialUnits)
                        {
                            Enum.TryParse(reader.Value, out ImperialDiameter diameterUnit);
                            ((ImperialUnits)units.Item).DiameterUnit = diameterUnit;
                        }

                        break;
                    case "widthUnit":
                        if (units.Item is MetricUnits)
                        {
                            Enum.TryParse(reader.Value, out MetricWidth widthUnit);
                            ((MetricUnits)units.Item).WidthUnit = widthUnit;
                        }
                        else if (units.Item is ImperialUnits)
                        {
                            Enum.TryParse(reader.Value, out ImperialWidth widthUnit);
                            ((ImperialUnits)units.Item).WidthUnit = widthUnit;
                        }

                        break;
                    case "heightUnit":
                        if (units.Item is MetricUnits)
                        {
                            Enum.TryParse(reader.Value, out MetricHeight heightUnit);
                            ((MetricUnits)units.Item).HeightUnit = heightUnit;
                        }
                        else if (units.Item is ImperialUnits)
                        {
                            Enum.TryParse(reader.Value, out ImperialHeight heightUnit);
                            ((ImperialUnits)units.Item).HeightUnit = heightUnit;
                        }

                        break;
                    case "velocityUnit":
                        if (units.Item is MetricUnits)
                        {
                            Enum.TryParse(reader.Value, out MetricVelocity velocityUnit);
                            ((MetricUnits)units.Item).VelocityUnit = velocityUnit;
                        }
                        else if (units.Item is ImperialUnits)
                        {
                            Enum.TryParse(reader.Value, out ImperialVelocity velocityUnit);
                            ((ImperialUnits)units.Item).VelocityUnit = velocityUnit;
                        }

                        break;
                    case "flowUnit":
                        if (units.Item is MetricUnits)
                        {
                            Enum.TryParse(reader.Value, out MetricFlow flowUnit);
                            ((MetricUnits)units.Item).FlowUnit = flowUnit;
                        }
                        else if (units.Item is ImperialUnits)
                        {
                            Enum.TryParse(reader.Value, out ImperialFlow flowUnit);
                            ((ImperialUnits)units.Item).FlowUnit = flowUnit;
                        }
                        break;
                    case "angularUnit":
                        // Angular, direction, lat-long and elevation units share one enum type
                        // across both systems, so they are parsed once and then assigned by
                        // system.
                        Enum.TryParse(reader.Value, out AngularType angularUnit);
                        if (units.Item is MetricUnits)
                        {
                            ((MetricUnits)units.Item).AngularUnit = angularUnit;
                        }
                        else if (units.Item is ImperialUnits)
                        {
                            ((ImperialUnits)units.Item).AngularUnit = angularUnit;
                        }

                        break;
                    case "directionUnit":
                        Enum.TryParse(reader.Value, out AngularType directionUnit);
                        if (units.Item is MetricUnits)
                        {
                            ((MetricUnits)units.Item).DirectionUnit = directionUnit;
                        }
                        else if (units.Item is ImperialUnits)
                        {
                            ((ImperialUnits)units.Item).DirectionUnit = directionUnit;
                        }

                        break;
                    case "latLongAngularUnit":
                        // The parsed value is assigned as in the cases above: Metric or Imperial
                        // by the type of Item.
                        Enum.TryParse(reader.Value, out LatLongAngularType latLangAngularUnit);
                        if (units.Item is MetricUnits)
                        {
                            ((MetricUnits)units.Item).LatLongAngularUnit = latLangAngularUnit;
                        }
                        else if (units.Item is ImperialUnits)
                        {
                            ((ImperialUnits)units.Item).LatLongAngularUnit = latLangAngularUnit;
                        }

                        break;
                    case "elevationUnit":
                        Enum.TryParse(reader.Value, out ElevationType elevationUnit);
                        if (units.Item is MetricUnits)
                        {
                            ((MetricUnits)units.Item).ElevationUnit = elevationUnit;
                        }
                        else if (units.Item is ImperialUnits)
                        {
                            ((ImperialUnits)units.Item).ElevationUnit = elevationUnit;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Copies the project's name, description and state; an unknown state string leaves the
        /// default enum value.
        /// </summary>
        private static void ReadProjectAttributes(XmlReader reader, Project project)
        {
            while (reader.MoveToNextAttribute())
            {
                switch (reader.Name)
                {
                    case "name":
                        project.Name = reader.Value;
                        break;
                    case "desc":
                        project.Description = reader.Value;
                        break;
                    case "state":
                        // TryParse ignores failure here, so an unknown state falls back to the
                        // enum's default value.
                        Enum.TryParse(reader.Value, out StateType state);
                        project.State = state;
                        break;
                }
            }
        }

        /// <summary>
        /// Copies application metadata. timeStamp uses culture-dependent DateTime.Parse and throws
        /// on text it cannot read.
        /// </summary>
        private static void ReadApplicationAttributes(XmlReader reader, Application application)
        {
            while (reader.MoveToNextAttribute())
            {
                switch (reader.Name)
                {
                    case "name":
                        application.Name = reader.Value;
                        break;
                    case "desc":
                        application.Desc = reader.Value;
                        break;
                    case "manufacturer":
                        application.Manufacturer = reader.Value;
                        break;
                    case "manufacturerURL":
                        application.ManufacturerURL = reader.Value;
                        break;
                    case "version":
                        application.Version = reader.Value;
                        break;
                    case "timeStamp":
                        application.TimeStamp = DateTime.Parse(reader.Value);
                        break;
                }
            }
        }

        /// <summary>
        /// Same name, description and state handling as ReadProjectAttributes, applied to the
        /// networks container.
        /// </summary>
        private static void ReadPipeNetworksAttributes(XmlReader reader, PipeNetworks pipeNetworks)
        {
            while (reader.MoveToNextAttribute())
            {
                switch (reader.Name)
                {
                    case "name":
                        pipeNetworks.Name = reader.Value;
                        break;
                    case "desc":
                        pipeNetworks.Description = reader.Value;
                        break;
                    case "state":
                        Enum.TryParse(reader.Value, out StateType state);
                        pipeNetworks.State = state;
                        break;
                }
            }
        }

        /// <summary>
        /// Adds the network type and the alignment and object references to the name, description
        /// and state fields.
        /// </summary>
        private static void ReadPipeNetworkAttributes(XmlReader reader, PipeNetwork pipeNetwork)
        {
            while (reader.MoveToNextAttribute())
            {
                switch (reader.Name)
                {
                    case "name":
                        pipeNetwork.Name = reader.Value;
                        break;
                    case "desc":
                        pipeNetwork.Description = reader.Value;
                        break;
                    case "state":
                        Enum.TryParse(reader.Value, out StateType state);
                        pipeNetwork.State = state;
                        break;
                    case "pipeNetType":
                        // An unknown network type leaves default(PipeNetworkType).
                        Enum.TryParse(reader.Value, out PipeNetworkType type);
                        pipeNetwork.PipeNetType = type;
                        break;
                    case "alignmentRef":
                        pipeNetwork.AlignmentRef = reader.Value;
                        break;
                    case "oID":
                        pipeNetwork.oID = reader.Value;
                        break;
                }
            }
        }

        /// <summary>
        /// Rim and sump elevations use invariant parsing, so "12.5" is read with a dot whatever the
        /// machine culture, and "12,5" throws.
        /// </summary>
        private static void ReadStructAttributes(XmlReader reader, LandXmlLib.LandXMLClasses.PipeNetworks.Structs.Struct structure)
        {
            while (reader.MoveToNextAttribute())
            {
                switch (reader.Name)
                {
                    case "name":
                        structure.Name = reader.Value;
                        break;
                    case "desc":
                        structure.Description = reader.Value;
                        break;
                    case "state":
                        Enum.TryParse(reader.Value, out StateType state);
                        structure.State = state;
                        break;
                    case "elevRim":
                        structure.ElevRim = double.Parse(reader.Value, CultureInfo.InvariantCulture);
                        break;
                    case "elevSump":
                        structure.ElevSump = double.Parse(reader.Value, CultureInfo.InvariantCulture);
                        break;
                    case "oID":
                        structure.oID = reader.Value;
                        break;
                }
            }
        }

        /// <summary>
        /// The refPipe value is the key GetLinkInvert compares with a pipe name, and elev is the
        /// value it returns.
        /// </summary>
        private static void ReadInvertAttributes(XmlReader reader, Invert invert)
        {
            while (reader.MoveToNextAttribute())
            {
                switch (reader.Name)
                {
                    case "desc":
                        invert.Description = reader.Value;
                        break;
                    case "elev":
                        invert.Elevation = double.Parse(reader.Value, CultureInfo.InvariantCulture);
                        break;
                    case "flowDir":
                        // An unknown flow direction leaves default(InOut).
                        Enum.TryParse(reader.Value, out InOut flow);
                        invert.FlowDir = flow;
                        break;
                    case "refPipe":
                        invert.RefPipe = reader.Value;
                        break;
                }
            }
        }

        /// <summary>
        /// Circular structure dimensions and loss coefficient use invariant double parsing;
        /// inletCase and material are kept as raw text.
        /// </summary>
        private static void ReadCircStructAttributes(XmlReader reader, CircularStruct circStruct)
        {
            while (reader.MoveToNextAttribute())
            {
                switch (reader.Name)
                {
                    case "desc":
                        circStruct.Description = reader.Value;
                        break;
                    case "diameter":
                        circStruct.Diameter = double.Parse(reader.Value, CultureInfo.InvariantCulture);
                        break;
                    case "inletCase":
                        circStruct.InletCase = reader.Value;
                        break;
                    case "lossCoeff":
                        circStruct.LossCoeff = double.Parse(reader.Value, CultureInfo.InvariantCulture);
                        break;
                    case "material":
                        circStruct.Material = reader.Value;
                        break;
                    case "thickness":
                        circStruct.Thickness = double.Parse(reader.Value, CultureInfo.InvariantCulture);
                        break;
                }
            }
        }

        /// <summary>
        /// Rectangular structure adds length, lengthDir and width to the shared inlet, loss,
        /// material and thickness fields.
        /// </summary>
        private static void ReadRectStructAttributes(XmlReader reader, LandXmlLib.LandXMLClasses.PipeNetworks.Structs.Enums.RectangularStruct rectStruct)
        {
            while (reader.MoveToNextAttribute())
            {
                switch (reader.Name)
                {
                    case "desc":
                        rectStruct.Description = reader.Value;
                        break;
                    case "length":
                        rectStruct.Length = double.Parse(reader.Value, CultureInfo.InvariantCulture);
                        break;
                    case "lengthDir":
                        rectStruct.LengthDir = double.Parse(reader.Value, CultureInfo.InvariantCulture);
                        break;
                    case "width":
                        rectStruct.Width = double.Parse(reader.Value, CultureInfo.InvariantCulture);
                        break;
                    case "inletCase":
                        rectStruct.InletCase = reader.Value;
                        break;
                    case "lossCoeff":
                        rectStruct.LossCoeff = double.Parse(reader.Value, CultureInfo.InvariantCulture);
                        break;
                    case "material":
                        rectStruct.Material = reader.Value;
                        break;
                    case "thickness":
                        rectStruct.Thickness = double.Parse(reader.Value, CultureInfo.InvariantCulture);
                        break;
                }
            }
        }

        /// <summary>
        /// Reads the attributes a Center point may carry. The coordinates themselves come from the
        /// element text at its end tag, not from here.
        /// </summary>
        private static void ReadPointTypeAttributes(XmlReader reader, PointType pointType)
        {
            while (reader.MoveToNextAttribute())
            {
                switch (reader.Name)
                {
                    case "desc":
                        pointType.Description = reader.Value;
                        break;
                    case "name":
                        pointType.Name = reader.Value;
                        break;
                    case "code":
                        pointType.Code = reader.Value;
                        break;
                    case "state":
                        Enum.TryParse(reader.Value, out StateType state);
                        pointType.State = state;
                        break;
                    case "pntRef":
                        // pntRef is stored as PointNameRef, without looking the referenced point
                        // up.
                        pointType.PointNameRef = reader.Value;
                        break;
                    case "featureRef":
                        pointType.FeatureRef = reader.Value;
                        break;
                    case "pointGeometry":
                        Enum.TryParse(reader.Value, out PointGeometryType geometry);
                        pointType.PointGeometry = geometry;
                        break;
                    case "DTMAttribute":
                        Enum.TryParse(reader.Value, out DTMAttributeType attribute);
                        pointType.DTMAttribute = attribute;
                        break;
                    case "timeStamp":
                        // Both timestamps use culture-dependent DateTime.Parse; the numeric fields
                        // use invariant parsing.
                        pointType.TimeStamp = DateTime.Parse(reader.Value);
                        break;
                    case "role":
                        Enum.TryParse(reader.Value, out SurveyRoleType role);
                        pointType.Role = role;
                        break;
                    case "determinedTimeStamp":
                        pointType.DeterminedTimeStamp = DateTime.Parse(reader.Value);
                        break;
                    case "ellipsoidHeight":
                        pointType.EllipsoidHeight = double.Parse(reader.Value, CultureInfo.InvariantCulture);
                        break;
                    case "latitude":
                        pointType.Latitude = double.Parse(reader.Value, CultureInfo.InvariantCulture);
                        break;
                    case "longitude":
                        pointType.Longitude = double.Parse(reader.Value, CultureInfo.InvariantCulture);
                        break;
                    case "zone":
                        pointType.Zone = reader.Value;
                        break;
                    case "northingStdError":
                        pointType.NorthingStdError = double.Parse(reader.Value, CultureInfo.InvariantCulture);
                        break;
                    case "eastingStdError":
                        pointType.EastingStdError = double.Parse(reader.Value, CultureInfo.InvariantCulture);
                        break;
                    case "elevationStdError":
                        pointType.ElevationStdError = double.Parse(reader.Value, CultureInfo.InvariantCulture);
                        break;
                }
            }
        }

        /// <summary>
        /// Loss, hydraulic grade and gutter values for a structure; every number is parsed
        /// invariantly and throws on bad text.
        /// </summary>
        private static void ReadStructFlowAttributes(XmlReader reader, StructFlow structFlow)
        {
            while (reader.MoveToNextAttribute())
            {
                switch (reader.Name)
                {
                    case "desc":
                        structFlow.Description = reader.Value;
                        break;
                    case "lossIn":
                        structFlow.LossIn = double.Parse(reader.Value, CultureInfo.InvariantCulture);
                        break;
                    case "lossOut":
                        structFlow.LossOut = double.Parse(reader.Value, CultureInfo.InvariantCulture);
                        break;
                    case "hglIn":
                        structFlow.HglIn = double.Parse(reader.Value, CultureInfo.InvariantCulture);
                        break;
                    case "hglOut":
                        structFlow.HglOut = double.Parse(reader.Value, CultureInfo.InvariantCulture);
                        break;
                    case "localDepression":
                        structFlow.LocalDepression = double.Parse(reader.Value, CultureInfo.InvariantCulture);
                        break;
                    case "slopeSurf":
                        structFlow.SlopeSurf = double.Parse(reader.Value, CultureInfo.InvariantCulture);
                        break;
                    case "slopeGutter":
                        structFlow.SlopeGutter = double.Parse(reader.Value, CultureInfo.InvariantCulture);
                        break;
                    case "widthGutter":
                        structFlow.WidthGutter = double.Parse(reader.Value, CultureInfo.InvariantCulture);
                        break;
                  }
            }
        }

        /// <summary>
        /// refStart and refEnd are stored as raw strings naming the end structures; they are not
        /// resolved against the Struct list.
        /// </summary>
        private static void ReadPipeAttributes(XmlReader reader, Pipe pipe)
        {
            while (reader.MoveToNextAttribute())
            {
                switch (reader.Name)
                {
                    case "name":
                        pipe.Name = reader.Value;
                        break;
                    case "desc":
                        pipe.Desc = reader.Value;
                        break;
                    case "state":
                        Enum.TryParse(reader.Value, out StateType state);
                        pipe.State = state;
                        break;
                    case "refEnd":
                        pipe.RefEnd = reader.Value;
                        break;
                    case "refStart":
                        pipe.RefStart = reader.Value;
                        break;
                    case "oID":
                        pipe.oID = reader.Value;
                        break;
                    case "length":
                        pipe.Length = double.Parse(reader.Value, CultureInfo.InvariantCulture);
                        break;
                    case "slope":
                        pipe.Slope = double.Parse(reader.Value, CultureInfo.InvariantCulture);
                        break;
                   }
            }
        }

        /// <summary>
        /// Circular pipe sizes and roughness values (Hazen-Williams and Manning) are parsed
        /// invariantly.
        /// </summary>
        private static void ReadCircPipeAttributes(XmlReader reader, CircularPipe circPipe)
        {
            while (reader.MoveToNextAttribute())
            {
                switch (reader.Name)
                {
                    case "desc":
                        circPipe.Description = reader.Value;
                        break;
                    case "material":
                        circPipe.Material = reader.Value;
                        break;
                    case "diameter":
                        circPipe.Diameter = double.Parse(reader.Value, CultureInfo.InvariantCulture);
                        break;
                    case "hazenWilliams":
                        circPipe.HazenWilliams = double.Parse(reader.Value, CultureInfo.InvariantCulture);
                        break;
                    case "mannings":
                        circPipe.Mannings = double.Parse(reader.Value, CultureInfo.InvariantCulture);
                        break;
                    case "thickness":
                        circPipe.Thickness = double.Parse(reader.Value, CultureInfo.InvariantCulture);
                        break;
                }
            }
        }

        /// <summary>
        /// Elliptical pipe dimensions are height and span, plus the shared roughness, material and
        /// thickness fields.
        /// </summary>
        private static void ReadEllipticalPipeAttribute(XmlReader reader, ElliPipe elliPipe)
        {
            while (reader.MoveToNextAttribute())
            {
                switch (reader.Name)
                {
                    case "desc":
                        elliPipe.Description = reader.Value;
                        break;
                    case "material":
                        elliPipe.Material = reader.Value;
                        break;
                    case "height":
                        elliPipe.Height = double.Parse(reader.Value, CultureInfo.InvariantCulture);
                        break;
                    case "hazenWilliams":
                        elliPipe.HazenWilliams = double.Parse(reader.Value, CultureInfo.InvariantCulture);
                        break;
                    case "mannings":
                        elliPipe.Mannings = double.Parse(reader.Value, CultureInfo.InvariantCulture);
                        break;
                    case "thickness":
                        elliPipe.Thickness = double.Parse(reader.Value, CultureInfo.InvariantCulture);
                        break;
                    case "span":
                        elliPipe.Span = double.Parse(reader.Value, CultureInfo.InvariantCulture);
                        break;
                }
            }
        }

        /// <summary>
        /// Egg-shaped pipes read the same attribute set as elliptical ones.
        /// </summary>
        private static void ReadEggPipeAttributes(XmlReader reader, EggPipe eggPipe)
        {
            while (reader.MoveToNextAttribute())
            {
                switch (reader.Name)
                {
                    case "desc":
                        eggPipe.Description = reader.Value;
                        break;
                    case "material":
                        eggPipe.Material = reader.Value;
                        break;
                    case "height":
                        eggPipe.Height = double.Parse(reader.Value, CultureInfo.InvariantCulture);
                        break;
                    case "hazenWilliams":
                        eggPipe.HazenWilliams = double.Parse(reader.Value, CultureInfo.InvariantCulture);
                        break;
                    case "mannings":
                        eggPipe.Mannings = double.Parse(reader.Value, CultureInfo.InvariantCulture);
                        break;
                    case "thickness":
                        eggPipe.Thickness = double.Parse(reader.Value, CultureInfo.InvariantCulture);
                        break;
                    case "span":
                        eggPipe.Span = double.Parse(reader.Value, CultureInfo.InvariantCulture);
                        break;
                }
            }
        }

        /// <summary>
        /// Rectangular pipes use height and width, plus the shared roughness, material and
        /// thickness fields.
        /// </summary>
        private static void ReadRectPipeAttributes(XmlReader reader, RectangularPipe rectPipe)
        {
            while (reader.MoveToNextAttribute())
            {
                switch (reader.Name)
                {
                    case "desc":
                        rectPipe.Description = reader.Value;
                        break;
                    case "material":
                        rectPipe.Material = reader.Value;
                        break;
                    case "height":
                        rectPipe.Height = double.Parse(reader.Value, CultureInfo.InvariantCulture);
                        break;
                    case "hazenWilliams":
                        rectPipe.HazenWilliams = double.Parse(reader.Value, CultureInfo.InvariantCulture);
                        break;
                    case "mannings":
                        rectPipe.Mannings = double.Parse(reader.Value, CultureInfo.InvariantCulture);
                        break;
                    case "thickness":
                        rectPipe.Thickness = double.Parse(reader.Value, CultureInfo.InvariantCulture);
                        break;
                    case "width":
                        rectPipe.Width = double.Parse(reader.Value, CultureInfo.InvariantCulture);
                        break;
                  }
            }
        }

        /// <summary>
        /// Channels use top and bottom widths besides height, plus the shared roughness, material
        /// and thickness fields.
        /// </summary>
        private static void ReadChannelAttributes(XmlReader reader, Channel channel)
        {
            while (reader.MoveToNextAttribute())
            {
                switch (reader.Name)
                {
                    case "desc":
                        channel.Description = reader.Value;
                        break;
                    case "material":
                        channel.Material = reader.Value;
                        break;
                    case "height":
                        channel.Height = double.Parse(reader.Value, CultureInfo.InvariantCulture);
                        break;
                    case "hazenWilliams":
                        channel.HazenWilliams = double.Parse(reader.Value, CultureInfo.InvariantCulture);
                        break;
                    case "mannings":
                        channel.Mannings = double.Parse(reader.Value, CultureInfo.InvariantCulture);
                        break;
                    case "thickness":
                        channel.Thickness = double.Parse(reader.Value, CultureInfo.InvariantCulture);
                        break;
                    case "widthTop":
                        channel.WidthTop = double.Parse(reader.Value, CultureInfo.InvariantCulture);
                        break;
                    case "widthBottom":
                        channel.WidthBottom = double.Parse(reader.Value, CultureInfo.InvariantCulture);
                        break;
                }
            }
        }

        /// <summary>
        /// Hydraulic results for a pipe; every numeric attribute is parsed invariantly, and unknown
        /// names are skipped.
        /// </summary>
        private static void ReadPipeFlowAttributes(XmlReader reader, PipeFlow pipeFlow)
        {
            while (reader.MoveToNextAttribute())
            {
                switch (reader.Name)
                {
                    case "desc":
                        pipeFlow.Description = reader.Value;
                        break;
                    case "flowIn":
                        pipeFlow.FlowIn = double.Parse(reader.Value, CultureInfo.InvariantCulture);
                        break;
                    case "areaCatchment":
                        pipeFlow.AreaCatchment = double.Parse(reader.Value, CultureInfo.InvariantCulture);
                        break;
                    case "depthCritical":
                        pipeFlow.DepthCritical = double.Parse(reader.Value, CultureInfo.InvariantCulture);
                        break;
                    case "hglDown":
                        pipeFlow.HglDown = double.Parse(reader.Value, CultureInfo.InvariantCulture);
                        break;
                    case "hglUp":
                        pipeFlow.HglUp = double.Parse(reader.Value, CultureInfo.InvariantCulture);
                        break;
                    case "intensity":
                        pipeFlow.Intensity = double.Parse(reader.Value, CultureInfo.InvariantCulture);
                        break;
                    case "runoffCoeff":
                        pipeFlow.RunoffCoeff = double.Parse(reader.Value, CultureInfo.InvariantCulture);
                        break;
                    case "slopeCritical":
                        pipeFlow.SlopeCritical = double.Parse(reader.Value, CultureInfo.InvariantCulture);
                        break;
                    case "timeInlet":
                        pipeFlow.TimeInlet = double.Parse(reader.Value, CultureInfo.InvariantCulture);
                        break;
                    case "velocityCritical":
                        pipeFlow.VelocityCritical = double.Parse(reader.Value, CultureInfo.InvariantCulture);
                        break;
                }
            }
        }
    }
}
