/*
 * Serialises a DatFileXmlList with XmlSerializer, checks the element names and their order in the
 * XML, and checks that deserialising gives back the same values.
 */
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using Xunit;

namespace DatFileXMLLib.Tests
{
    public class DatFileXmlListTests
    {
        [Fact]
        public void RunList_SerialisesWithItsElementNamesAndReadsBack()
        {
            // The second argument is what appears as the CpuThreads element.
            var runs = new DatFileXmlList("runs.xml", "4");
            runs.Add("a.dat", "Base", "100yr", "engine.exe", "ENGINE_DP_64");
            runs.Add("b.dat", "", "10yr", "engine.exe", "SWMM5_1");
            var serializer = new XmlSerializer(typeof(DatFileXmlList));
            var writer = new StringWriter();

            serializer.Serialize(writer, runs);

            var root = XDocument.Parse(writer.ToString()).Root;
            Assert.Equal("DatFileXmlList", root.Name.LocalName);
            Assert.Equal("4", root.Element("CpuThreads").Value);
            var items = root.Element("Items").Elements("DatFile").ToList();
            Assert.Equal(2, items.Count);
            // Each item's child elements must appear in exactly this order.
            Assert.Equal(new[] { "FileName", "ScenarioName", "StormName", "EnginePath", "EngineType" }, items[0].Elements().Select(e => e.Name.LocalName));
            var back = (DatFileXmlList)serializer.Deserialize(new StringReader(writer.ToString()));
            // FileName comes back even though the test checks no element for it.
            Assert.Equal("runs.xml", back.FileName);
            Assert.Equal(new[] { "a.dat", "b.dat" }, back.Items.Select(i => i.FileName));
            Assert.Equal("SWMM5_1", back.Items[1].EngineType);
            // An empty ScenarioName survives the round trip as an empty string.
            Assert.Equal("", back.Items[1].ScenarioName);
        }
    }
}
