using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LandXmlLib;
using LandXmlLib.LandXMLClasses.PipeNetworks.Pipes.PipeTypes;
using LandXmlLib.LandXMLClasses.PipeNetworks.Structs.jalrivelStructs;
using LandXmlLib.LandXMLClasses.PipeNetworks.Structs.StructTypes;
using LandXmlLib.LandXMLClasses.Project;
using LandXmlLib.LandXMLClasses.Units.MetricUnits;
using LandXmlLib.LandXMLClasses.Units.MetricUnits.MetricEnum;
using LandXMLLib;
using Xunit;

// LandXmlReader.Reading and LandXmlWriter.WarningMessages are static: the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LandXmlLib.Tests
{
    public class ImportTests : IDisposable
    {
        internal const string Head = "<LandXML xmlns=\"http://www.landxml.org/schema/LandXML-1.2\" date=\"2024-05-01\" time=\"10:00:00\" version=\"1.2\">";

        private const string Network =
            "<Units><Metric areaUnit=\"squareMeter\" linearUnit=\"meter\" volumeUnit=\"cubicMeter\" temperatureUnit=\"celsius\" pressureUnit=\"HPA\"/></Units>" +
            "<CoordinateSystem name=\"GDA94 / MGA zone 56\" epsgCode=\"28356\"/>" +
            "<Project name=\"Demo\" desc=\"test\"/>" +
            "<Application name=\"Tool\" manufacturer=\"Me\" version=\"1\" timeStamp=\"2024-05-01T10:00:00\"/>" +
            "<PipeNetworks><PipeNetwork name=\"Net\" pipeNetType=\"storm\"><Structs>" +
            "<Struct name=\"N1\" elevRim=\"10\" elevSump=\"5\"><Center>100 200 10</Center><CircStruct diameter=\"1.2\"/>" +
            "<Invert elev=\"5.5\" flowDir=\"out\" refPipe=\"L1\"/>" +
            "<Feature name=\"HydraulicNode\"><Feature name=\"Storage\"><Property label=\"nodeSurchargeElevation\" value=\"9.5\"/>" +
            "<Feature name=\"Constant\"><Property label=\"areaStorage\" value=\"25\"/></Feature></Feature></Feature></Struct>" +
            "<Struct name=\"N2\" elevRim=\"9\" elevSump=\"4\"><Invert elev=\"4.2\" flowDir=\"in\" refPipe=\"L1\"/>" +
            "<Feature name=\"HydraulicNode\"><Feature name=\"Outfall\"><Property label=\"tideGate\" value=\"True\"/>" +
            "<Feature name=\"UserStageHistory\"><Property label=\"echoResults\" value=\"True\"/>" +
            "<Feature name=\"TimeStagePoint\"><Property label=\"time\" value=\"900\"/><Property label=\"stage\" value=\"0.5\"/></Feature>" +
            "<Feature name=\"TimeStagePoint\"><Property label=\"time\" value=\"1200\"/><Property label=\"stage\" value=\"0.9\"/></Feature>" +
            "</Feature></Feature></Feature></Struct></Structs>" +
            "<Pipes><Pipe name=\"L1\" refStart=\"N1\" refEnd=\"N2\" length=\"50\" slope=\"0.026\"><CircPipe diameter=\"0.6\" mannings=\"0.013\"/></Pipe></Pipes>" +
            "</PipeNetwork></PipeNetworks>";

        internal const string Surface =
            "<Surfaces><Surface name=\"Ground\"><Definition surfType=\"TIN\"><Pnts>" +
            "<P id=\"1\">100 200 10</P><P id=\"2\">100 210 11</P><P id=\"3\">110 205 12</P></Pnts>" +
            "<Faces><F>1 2 3</F></Faces></Definition></Surface></Surfaces>";

        private readonly string _dir = Path.Combine(Path.GetTempPath(), "landxml-" + Guid.NewGuid().ToString("N"));

        public ImportTests() => Directory.CreateDirectory(_dir);

        public void Dispose() => Directory.Delete(_dir, true);

        internal static string Write(string dir, string name, string body)
        {
            var path = Path.Combine(dir, name);
            File.WriteAllText(path, Head + body + "</LandXML>");
            return path;
        }

        /// <summary>Runs an action and closes each window it opens (the schema message box); returns their captions.</summary>
        internal static List<string> ClosingWindows(Action action)
        {
            var captions = new List<string>();
            using (var timer = new Timer { Interval = 300 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (var form in Application.OpenForms.Cast<Form>().ToArray())
                    {
                        captions.Add(form.Text);
                        form.Close();
                    }
                };
                timer.Start();
                action();
            }
            return captions;
        }

        [Fact]
        public void ReadLandXml_ReadsUnitsProjectNetworkAndSurface()
        {
            var reader = new LandXmlReader();
            // a valid file with LandXML content the library does not read (CoordinateSystem) opens no schema message
            Assert.Empty(ClosingWindows(() => reader.ReadLandXml(Write(_dir, "net.xml", Network + Surface))));

            Assert.Equal("", reader.WarningMessages.ToString() + reader.ErrorMessages);
            Assert.Equal(MetricLinear.meter, ((MetricUnits)reader.GetUnits().Item).LinearUnit);
            Assert.Equal("Demo", reader.LandXml.Items.OfType<Project>().Single().Name);

            var network = reader.GetPipeNetworks().Single().PipeNetwork.Single();
            var pipe = network.Pipes.Pipe.Single();
            Assert.Equal(0.6, ((CircularPipe)pipe.Item).Diameter);
            Assert.Equal(136, pipe.LinkType);
            var n1 = network.Structs.Struct[0];
            Assert.Equal(200, n1.Center.East);
            Assert.Equal(1.2, ((CircularStruct)n1.Item).Diameter);
            Assert.Equal(25, ((Constant)n1.HydraulicNode.Storage.Item).AreaStorage);
            var outfall = network.Structs.Struct[1].HydraulicNode.Outfall;
            Assert.True(outfall.TideGate);
            Assert.Equal(new[] { 0.5, 0.9 }, ((UserStageHistory)outfall.Item).TimeStagePoint.Select(p => p.Stage));

            Assert.Equal(5.5, reader.GetLinkInvert("L1", "N1"));
            Assert.Equal(4.2, reader.GetLinkInvert("L1", "N2"));

            var definition = reader.GetSurfaces().Single().Surface.Single().GetDefinitions().Single();
            Assert.Equal(3, definition.Pnts.Single().P.Length);
            Assert.Equal(new[] { 1, 2, 3 }, definition.Faces.Single().F.Select(f => new[] { f.FirstVertexIndex, f.SecondVertexIndex, f.ThirdVertexIndex }).Single());
        }

        [Fact]
        public void ReadLandXml_FileWithOnlySurfaces_GivesTheSurfaces()
        {
            var reader = new LandXmlReader();
            reader.ReadLandXml(Write(_dir, "surface.xml", Surface));

            Assert.Equal("Ground", reader.GetSurfaces().Single().Surface.Single().Name);
            Assert.Empty(reader.GetPipeNetworks());
        }

        [Fact]
        public void ReadLandXml_CallbackSaysStop_CancelsTheImport()
        {
            var callback = new StopCallback();
            var reader = new LandXmlReader();
            reader.SetProgressBarCallback(callback);
            reader.ReadLandXml(Write(_dir, "net.xml", Network + Surface));

            Assert.NotEmpty(callback.Positions);
            Assert.Equal("User cancelled!", reader.ErrorMessages.ToString());
            Assert.False(LandXmlReader.Reading);
        }

        [Fact]
        public void ReadLandXml_FileBreakingTheSchema_ShowsTheSchemaMessages()
        {
            var reader = new LandXmlReader();
            var path = Write(_dir, "bad.xml", "<PipeNetworks><PipeNetwork name=\"Net\" pipeNetType=\"storm\"><Structs><Manhole/>" +
                "<Struct name=\"N1\" elevRim=\"10\"/></Structs></PipeNetwork></PipeNetworks>");

            var captions = ClosingWindows(() => reader.ReadLandXml(path));

            Assert.Equal(new[] { "WARNING: Import LandXML schema validation" }, captions);
            Assert.Contains("Error: ", reader.WarningMessages.ToString());
            Assert.Contains("Manhole", reader.WarningMessages.ToString());
            // Schema messages are warnings: the import goes on and ErrorMessages stays empty.
            Assert.Equal("", reader.ErrorMessages.ToString());
            Assert.Equal("N1", reader.GetPipeNetworks().Single().PipeNetwork.Single().Structs.Struct.Single().Name);
        }

        [Fact]
        public void GetLinkInvert_NodeWithoutInvert_GivesZero()
        {
            var reader = new LandXmlReader();
            reader.ReadLandXml(Write(_dir, "net.xml", Network.Replace("<Invert elev=\"4.2\" flowDir=\"in\" refPipe=\"L1\"/>", "")));

            Assert.Equal(0, reader.GetLinkInvert("L1", "N2"));
        }

        [Fact]
        public void ReadAndWriteLandXml_CommaDecimalCulture_KeepsDotDecimals()
        {
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                var reader = new LandXmlReader();
                reader.ReadLandXml(Write(_dir, "net.xml", Network.Replace("100 200 10", "100.5 200.25 10.5") + Surface.Replace("100 210 11", "100.5 210.25 11.5")));
                var path = Path.Combine(_dir, "export.xml");
                Assert.Empty(ClosingWindows(() => Assert.True(new LandXmlWriter().CreateLandXmlFile(reader.LandXml, path))));
                reader = new LandXmlReader();
                reader.ReadLandXml(path);

                var network = reader.GetPipeNetworks().Single().PipeNetwork.Single();
                var pipe = network.Pipes.Pipe.Single();
                Assert.Equal(new[] { 0.026, 0.6, 0.013 }, new[] { pipe.Slope, ((CircularPipe)pipe.Item).Diameter, ((CircularPipe)pipe.Item).Mannings });
                var n1 = network.Structs.Struct[0];
                Assert.Equal(new double?[] { 100.5, 200.25, 10.5, 1.2, 5.5, 9.5 }, new[] { n1.Center.North, n1.Center.East, n1.Center.Elevation, ((CircularStruct)n1.Item).Diameter, n1.Invert[0].Elevation, n1.HydraulicNode.Storage.NodeSurchargeElevation });
                Assert.Equal(new[] { 0.5, 0.9 }, ((UserStageHistory)network.Structs.Struct[1].HydraulicNode.Outfall.Item).TimeStagePoint.Select(p => p.Stage));
                var point = reader.GetSurfaces().Single().Surface.Single().GetDefinitions().Single().Pnts.Single().P[1];
                Assert.Equal(new[] { 100.5, 210.25, 11.5 }, new[] { point.X, point.Y, point.Z });

                File.WriteAllText(path, "<RainfallProfile Title=\"Storm\"><P T=\"10\" Index=\"1\"><R Index=\"1\" R=\"0.5\"/></P></RainfallProfile>");
                Assert.True(new RedxXMLReader().InitRedxXML(path, out var profile));
                Assert.Equal(0.5, profile.RainfallData.Single().RainDrops.Single().RainDepth);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        private class StopCallback : IProgressBarCallback
        {
            public List<int> Positions { get; } = new List<int>();

            public void OnSetPos(int pos) => Positions.Add(pos);

            public bool CheckAndResolveSanity() => false;
        }
    }
}
