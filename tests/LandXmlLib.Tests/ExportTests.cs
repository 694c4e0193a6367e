/*
 * Round-trip and export tests for LandXmlLib. A model holding one pipe network with many outfall
 * and storage kinds is written by LandXmlWriter, read back by LandXmlReader and compared part by
 * part as serialised XML. Writing is refused for networks with one node or none. Further tests
 * feed LandXML text to the reader, check the files SurfacesExporter writes for TINs, data points,
 * contours and breaklines, check that AlignPIs keep their groups, and read rainfall profiles with
 * RedxXMLReader. Each test works in its own temporary folder, which is made in the constructor and
 * removed with its contents by Dispose, and borrows helpers from ImportTests.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using LandXmlLib.Exporter;
using LandXmlLib.LandXMLClasses;
using LandXmlLib.LandXMLClasses.Application;
using LandXmlLib.LandXMLClasses.PipeNetworks;
using LandXmlLib.LandXMLClasses.PipeNetworks.Pipes;
using LandXmlLib.LandXMLClasses.PipeNetworks.Pipes.jalrivelPipes;
using LandXmlLib.LandXMLClasses.PipeNetworks.Pipes.PipeTypes;
using LandXmlLib.LandXMLClasses.PipeNetworks.Structs;
using LandXmlLib.LandXMLClasses.PipeNetworks.Structs.jalrivelStructs;
using LandXmlLib.LandXMLClasses.Project;
using LandXmlLib.LandXMLClasses.Surfaces;
using LandXmlLib.LandXMLClasses.Surfaces.Faces;
using LandXmlLib.LandXMLClasses.Surfaces.Points;
using LandXmlLib.LandXMLClasses.Surfaces.SurfaceItemsType;
using LandXmlLib.LandXMLClasses.Units.MetricUnits;
using LandXMLLib;
using Xunit;

namespace LandXmlLib.Tests
{
    public class ExportTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance per test, so every test gets its own folder under the temp
        /// path.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "landxml-" + Guid.NewGuid().ToString("N"));

        public ExportTests() => Directory.CreateDirectory(_dir);

        public void Dispose() => Directory.Delete(_dir, true);

        /// <summary>
        /// Every node shares rim 10, sump 5, a tide gate and node-invert storage settings. Only the
        /// outfall item and the storage item, which may be null, differ.
        /// </summary>
        private static Struct Node(string name, object outfall, object storage) => new Struct
        {
            Name = name, ElevRim = 10, ElevSump = 5,
            HydraulicNode = new HydraulicNode { Outfall = new Outfall { TideGate = true, Item = outfall }, Storage = new Storage { MeasureDepthFrom = MeasureDepthFrom.NodeInvert, SurchargeElevation = SurchargeElevation.NodeSurcharge, NodeSurchargeElevation = 9.5, Item = storage } }
        };

        /// <summary>
        /// The order of Items matters, because the tests reach the pipe networks as Items[3]. The
        /// two pipes reference nodes N1, N2 and N3 by name.
        /// </summary>
        private static LandXML Model(params Struct[] structs) => new LandXML
        {
            Date = new DateTime(2024, 5, 1), Time = new DateTime(2024, 5, 1, 10, 0, 0), Version = "1.2",
            Items = new object[]
            {
                new LandXMLClasses.Units.Units { Item = new MetricUnits() },
                new Project { Name = "Demo" },
                new Application { Name = "Tool", Version = "1", Author = new Author { CreatedBy = "me" } },
                new PipeNetworks { PipeNetwork = new[] { new PipeNetwork { Name = "Net", Structs = new Structs { Struct = structs }, Pipes = new Pipes { Pipe = new[]
                {
                    new Pipe { Name = "L1", RefStart = "N1", RefEnd = "N2", Length = 50, LinkType = 3,
                        Item = new NaturalChannel { MaxDepth = 3, LeftOverbank = 1, RightOverbank = 2, MainChannel = 4, NaturalSectionShape = new NaturalSectionShape { Name = "c2", LeftOverbankStation = 1, CenterChannelMannings = 0.012, DistanceStagePoint = new[] { new DistanceStagePoint { X = 0, Stage = 5 }, new DistanceStagePoint { X = 10, Stage = 4 } } } },
                        ConduitFactors = new ConduitFactors { NumberOfBarrels = "2", InletType = "A", Item = new EnergyLossCoeff { EntranceLoss = 0.5, ExitLoss = 1 } } },
                    new Pipe { Name = "L2", RefStart = "N2", RefEnd = "N3", LinkType = 136, Item = new CircularPipe { Diameter = 0.6 },
                        ConduitFactors = new ConduitFactors { NumberOfBarrels = "1", InletType = "B", Item = new PressureChangeCoeff { Ku = 1, B = 0.2 } } }
                } } } } },
                new Surfaces { Surface = new[] { new Surface { Name = "Ground", Items = new object[] { new Definition
                {
                    // Points are given Y before X; the read-back check expects Y, X, Z of the
                    // first point as 100, 200, 10.
                    Pnts = new[] { new Pnts { P = new[] { new P { Id = "1", Y = 100, X = 200, Z = 10 }, new P { Id = "2", Y = 100, X = 210, Z = 11 }, new P { Id = "3", Y = 110, X = 205, Z = 12 } } } },
                    Faces = new[] { new Faces { F = new[] { new F { FirstVertexIndex = 1, SecondVertexIndex = 2, ThirdVertexIndex = 3 } } } }
                } } } } }
            }
        };

        /// <summary>
        /// Serialises with the runtime type so any part can be compared as text, covering every
        /// serialised field without per-type equality. Null maps to null, so two absent parts
        /// compare equal.
        /// </summary>
        private static string Xml(object value)
        {
            if (value == null) return null;
            var text = new StringWriter();
            new XmlSerializer(value.GetType()).Serialize(text, value);
            return text.ToString();
        }

        [Fact]
        public void CreateLandXmlFile_ThenReadLandXml_GivesEveryFeatureBack()
        {
            // Seven nodes with seven different outfall types. The three storage kinds sit on the
            // first three nodes, and the rest have none.
            var structs = new[]
            {
                Node("N1", new FreeOutfall { DepthCriterion = DepthCriterion.Yn }, new StepwiseLinear { StepwisePoint = new[] { new StepwisePoint { Depth = 0, SurfaceArea = 4 }, new StepwisePoint { Depth = 1, SurfaceArea = 8 } } }),
                Node("N2", new FixedBackwater { DepthCriterion = DepthCriterion.MinOfYcYn, Backwater = 10.5 }, new PowerFunction { Coefficient = 1.25, Exponent = 0.77 }),
                Node("N3", new UserTideCoefficients { Time = 0.5, A1 = 1, A2 = 2, A3 = 3, A4 = 4, A5 = 5, A6 = 6, A7 = 7 }, new Constant { AreaStorage = 25 }),
                Node("N4", new ComputedTideCoefficients { ConvergenceCriterion = 0.01, TidalPeriod = 12, EchoResults = true, Item = new StageHistory { TimeStagePoint = new[] { new TimeStagePoint { Time = 900, Stage = 0.1 } } } }, null),
                Node("N5", new UserStageHistory { EchoResults = true, TimeStagePoint = new[] { new TimeStagePoint { Time = 900, Stage = 0.5 }, new TimeStagePoint { Time = 1200, Stage = 0.9 } } }, null),
                Node("N6", new FlowHistory { TimeFlowPoint = new[] { new TimeFlowPoint { Time = 900, Flow = 0.16 } } }, null),
                Node("N7", new UserRatingCurve { FlowStagePoint = new[] { new FlowStagePoint { Stage = 0.5, Flow = 0 }, new FlowStagePoint { Stage = 2.5, Flow = 10.62 } } }, null)
            };
            // Only N1 carries inlet capacity and catchments, one catchment with each of two
            // routing methods; the other nodes' HydrologyNode stays null.
            structs[0].HydraulicNode.InletCapacity = new InletCapacity { MaximumCapacity = 0.3, EfficiencyFactory = 0.8, InletCapacityType = new HEC22 { CrossfallName = "C1", HEC22Name = "Grate", LongSlope = 0.02 } };
            structs[0].HydrologyNode = new HydrologyNode { Catchment = new[]
            {
                new Catchment { Area = 2, Impervious = "40", Slope = 0.01, Width = 50, CatchmentRoutingMethod = CatchmentRoutingMethod.SCS, RoutingMethod = new SCSHydrology { PerviousCurveNumber = 70, TimeOfConcentration = 12 } },
                new Catchment { Area = 3, Slope = 0.02, Width = 60, CatchmentRoutingMethod = CatchmentRoutingMethod.SBUH, RoutingMethod = new UnitHydrograph { PerviousCurveNumber = 60, TimeOfConcentration = 8 } }
            } };
            var model = Model(structs);
            var path = Path.Combine(_dir, "export.xml");

            // WarningMessages is static on the writer, and its text becomes the failure message.
            Assert.True(new LandXmlWriter().CreateLandXmlFile(model, path), LandXmlWriter.WarningMessages.ToString());

            var reader = new LandXmlReader();
            reader.ReadLandXml(path);
            // The reader's warnings and errors are joined, so one assertion demands that both be
            // empty.
            Assert.Equal("", reader.WarningMessages.ToString() + reader.ErrorMessages);
            var network = reader.GetPipeNetworks().Single().PipeNetwork.Single();
            // Structs are matched by index, so the reader must keep their written order.
            for (var i = 0; i < structs.Length; i++)
            {
                Assert.Equal(Xml(structs[i].HydraulicNode), Xml(network.Structs.Struct[i].HydraulicNode));
                Assert.Equal(Xml(structs[i].HydrologyNode), Xml(network.Structs.Struct[i].HydrologyNode));
            }
            // The pipes come from the source model, and the reader's pipes are compared against
            // them by index.
            var pipes = ((PipeNetworks)model.Items[3]).PipeNetwork[0].Pipes.Pipe;
            for (var i = 0; i < pipes.Length; i++)
            {
                Assert.Equal(Xml(pipes[i].Item), Xml(network.Pipes.Pipe[i].Item));
                Assert.Equal(Xml(pipes[i].ConduitFactors), Xml(network.Pipes.Pipe[i].ConduitFactors));
                // LinkType is compared as a value because it lies outside Item and ConduitFactors.
                Assert.Equal(pipes[i].LinkType, network.Pipes.Pipe[i].LinkType);
            }
            var point = reader.GetSurfaces().Single().Surface.Single().GetDefinitions().Single().Pnts.Single().P[0];
            Assert.Equal(new[] { 100d, 200, 10 }, new[] { point.Y, point.X, point.Z });
        }

        [Fact]
        public void CreateLandXmlFile_NetworkWithOneNodeOrNoStructs_IsRefusedAndNoFileIsLeft()
        {
            // Both models write to the same path, and each iteration checks that no file is left
            // there.
            var path = Path.Combine(_dir, "one.xml");
            var noStructs = Model();
            ((PipeNetworks)noStructs.Items[3]).PipeNetwork[0].Structs = null;
            foreach (var model in new[] { Model(Node("N1", new FreeOutfall(), null)), noStructs })
            {
                // Starts true, so the assertion proves the writer's own false return, which is
                // assigned inside the lambda.
                var result = true;

                // ImportTests.ClosingWindows runs the write and returns captions; exactly the
                // schema-validation caption is expected, along with a warning text that opens with
                // the validation failure.
                var captions = ImportTests.ClosingWindows(() => result = new LandXmlWriter().CreateLandXmlFile(model, path));

                Assert.False(result);
                Assert.False(File.Exists(path));
                Assert.StartsWith("Pipe network validation failed", LandXmlWriter.WarningMessages.ToString());
                Assert.Equal(new[] { "Export LandXML schema validation" }, captions);
            }
        }

        [Fact]
        public void AlignPIs_SeveralPIGroups_StaySeparateGroups()
        {
            // Two AlignPI elements in the LandXML 1.2 namespace, deserialised and then serialised
            // again.
            const string xml = "<AlignPIs xmlns=\"http://www.landxml.org/schema/LandXML-1.2\"><AlignPI><Station>1</Station></AlignPI><AlignPI><Station>2</Station></AlignPI></AlignPIs>";

            var alignPIs = new XmlSerializer(typeof(LandXMLClasses.Alignments.PI.AlignPIs)).Deserialize(new StringReader(xml));

            // Splitting on the exact tag counts AlignPI openings. AlignPIs does not match, because
            // its next character is s, not >.
            Assert.Equal(2, Xml(alignPIs).Split(new[] { "<AlignPI>" }, StringSplitOptions.None).Length - 1);
        }

        [Fact]
        public void SurfacesExporter_WritesTinDataPointContourAndGullyFiles()
        {
            var reader = new LandXmlReader();
            // Adds source data after the TIN definition: two 3D data points tagged with a feature
            // id of 7, one contour at elevation 7 with two 2D points, and a 2D and a 3D breakline.
            reader.ReadLandXml(ImportTests.Write(_dir, "surface.xml", ImportTests.Surface.Replace("</Definition>",
                "</Definition><SourceData><DataPoints><PntList3D>1 2 3 4 5 6</PntList3D><Feature name=\"GroupPoints\"><Property label=\"id\" value=\"7\"/></Feature></DataPoints>" +
                "<Contours><Contour elev=\"7\"><PntList2D>1 2 3 4</PntList2D></Contour></Contours>" +
                "<Breaklines><Breakline><PntList2D>1 2 3 4</PntList2D></Breakline><Breakline><PntList3D>1 2 3</PntList3D></Breakline></Breaklines></SourceData>")));
            // The feature's id property becomes the ID of the data points read.
            Assert.Equal(7, reader.GetSurfaces()[0].Surface[0].GetSourceData()[0].GetDataPoints()[0].DataPointsPntList3D.Single().ID);
            var exporter = new SurfacesExporter();

            exporter.Export(reader, Path.Combine(_dir, "out"));

            // One DTM file per data kind, named after the surface with an index: TIN, data points,
            // contours.
            Assert.Equal(new[] { "Ground0.csv", "Ground1.csv", "Ground2.csv" }, exporter.DtmFilenames.Select(Path.GetFileName));
            // The TIN file lists a face's three vertices and then the first again, each line
            // ending in 1.
            Assert.Equal("200 100 10 1\n210 100 11 1\n205 110 12 1\n200 100 10 1\n", File.ReadAllText(exporter.DtmFilenames[0]));
            Assert.Equal(new[] { "1 2 3", "4 5 6" }, File.ReadAllLines(exporter.DtmFilenames[1]));
            // Contour points take the contour elevation as their third value.
            Assert.Equal(new[] { "1 2 7", "3 4 7" }, File.ReadAllLines(exporter.DtmFilenames[2]));
            // Each breakline point gives its second value, then its first, then the height or 0
            // for a 2D list. The last value is −1 for the 2D breakline and 2 for the 3D one.
            Assert.Equal(new[] { "2 1 0 -1", "4 3 0 -1", "2 1 3 2" }, File.ReadAllLines(exporter.GullyBreaklineFilenames.Single()));
        }

        /// <summary>
        /// Without a TIN, the lone breakline's points go to the DTM file and no gully file is made.
        /// </summary>
        [Fact]
        public void SurfacesExporter_BreaklinesWithoutTin_BecomeTinPoints()
        {
            var reader = new LandXmlReader();
            reader.ReadLandXml(ImportTests.Write(_dir, "lines.xml", "<Surfaces><Surface name=\"Lines\"><SourceData><Breaklines>" +
                "<Breakline><PntList3D>1 2 3 4 5 6</PntList3D></Breakline></Breaklines></SourceData></Surface></Surfaces>"));
            var exporter = new SurfacesExporter();

            exporter.Export(reader, Path.Combine(_dir, "out"));

            Assert.Empty(exporter.GullyBreaklineFilenames);
            Assert.Equal(new[] { "1 2 3", "4 5 6" }, File.ReadAllLines(exporter.DtmFilenames.Single()));
        }

        [Fact]
        public void SurfacesExporter_PointListsOverSeveralLines_KeepTheCoordinatesInStep()
        {
            var reader = new LandXmlReader();
            // Each point list spans two lines. Surface A has data points, a contour and two
            // breaklines, while B has only a 3D breakline.
            reader.ReadLandXml(ImportTests.Write(_dir, "lines.xml", "<Surfaces><Surface name=\"A\"><SourceData><DataPoints><PntList3D>1 2 3\n  4 5 6</PntList3D></DataPoints>" +
                "<Contours><Contour elev=\"7\"><PntList2D>1 2\n  3 4</PntList2D></Contour></Contours><Breaklines><Breakline><PntList2D>1 2\n  3 4</PntList2D></Breakline>" +
                "<Breakline><PntList3D>1 2 3\n  4 5 6</PntList3D></Breakline></Breaklines></SourceData></Surface>" +
                "<Surface name=\"B\"><SourceData><Breaklines><Breakline><PntList3D>1 2 3\n  4 5 6</PntList3D></Breakline></Breaklines></SourceData></Surface></Surfaces>"));
            var exporter = new SurfacesExporter();

            exporter.Export(reader, Path.Combine(_dir, "out"));

            // A's data points and contour come first, then B's breakline as points; A's breaklines
            // go to the gully file instead.
            Assert.Equal(new[] { "1 2 3", "4 5 6", "1 2 7", "3 4 7", "1 2 3", "4 5 6" }, exporter.DtmFilenames.SelectMany(File.ReadAllLines));
            Assert.Equal(new[] { "2 1 0 -1", "4 3 0 -1", "2 1 3 2", "5 4 6 2" }, File.ReadAllLines(exporter.GullyBreaklineFilenames.Single()));
        }

        [Fact]
        public void InitRedxXML_ReadsProfileAndRainfall()
        {
            var path = Path.Combine(_dir, "rain.xml");
            // One profile P with T of 10 and two R entries of 0.5 and 1.5.
            File.WriteAllText(path, "<RainfallProfile Title=\"Storm\" StartDate=\"2024-05-01\" NumProfiles=\"1\" Timestep=\"5\">" +
                "<P T=\"10\" Index=\"1\"><R Index=\"1\" R=\"0.5\"/><R Index=\"2\" R=\"1.5\"/></P></RainfallProfile>");

            Assert.True(new RedxXMLReader().InitRedxXML(path, out var profile));

            // A start date with no start time gives the flags 1 and 0; RainfallEntries equals the
            // two R elements here.
            Assert.Equal(new object[] { "Storm", 1, 0, 5, 2 }, new object[] { profile.Title, profile.StartDateSet, profile.StartTimeSet, profile.TimeStep, profile.RainfallEntries });
            var data = profile.RainfallData.Single();
            Assert.Equal(10, data.RainfallDuration);
            Assert.Equal(new[] { 0.5, 1.5 }, data.RainDrops.Select(r => r.RainDepth));
        }

        [Fact]
        public void InitRedxXML_BadNumber_ReturnsFalse()
        {
            var path = Path.Combine(_dir, "rain.xml");
            File.WriteAllText(path, "<RainfallProfile Title=\"Storm\"><P T=\"ten\" Index=\"1\"/></RainfallProfile>");

            // A non-numeric T makes InitRedxXML return false rather than throw.
            Assert.False(new RedxXMLReader().InitRedxXML(path, out _));
        }
    }
}
