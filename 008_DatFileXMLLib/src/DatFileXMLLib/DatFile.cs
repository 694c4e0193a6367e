/*
 * Describes a batch of simulation runs for XML serialization. A list object holds a file name, a
 * CPU thread count and an Items array of run entries, and each entry holds file, scenario, storm
 * and engine strings. Add appends entries one at a time, building each from its five strings.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DatFileXMLLib
{
	public class DatFile
	{
		/// <summary>
		/// Composite format string whose only placeholder, {0}, takes the full path to the TCF
		/// file; the other lines are fixed model parameters.
		/// </summary>
		public const string Template = "ST 12.60, 0, \nSW 1, 0, 0, \nMM 8, 1,2,3,10,11,12,13,14, \n$ANUM \n$EXTRAN \nA1 '                                                                       ' \nA1 '                                                                       ' \nBB          0,        ,        ,        ,        ,        ,        ,        , \n,        ,        ,        ,       0,        ,        ,        / \n* fill in following parameters for your model. \n* B1 numtimesteps(int), timestep(float), 0.000, 1, 0, 500, 0, startyear(int), startmonth(int), startday(int), 0, 0, 0, reporttimestep(float), \nB1 10800, 1.000, 0.000, 1, 0, 500, 0, 2014, 1, 1, 0, 0, 0, 300.000, \n* B2 units flag (1 for metric) - CHANGES XP UNITS ONLY - contact XP support for info on US units in tuflow \nB2 1,   0,       ,    ,        ,         ,        ,        ,0, -9999., -9999.0/ \nB3    0,   0,   0,   0,   0 \n* Tuflow only model - disables XP's 1D hydraulics \nD1 NoNodesTuflowOnl \n* insert full path to TCF below. \n2D '{0}' \n$ENDPROGRAM\n";

		[XmlElement("FileName")]
		public string FileName {
			get;
			set;
		}

		[XmlElement("ScenarioName")]
		public string ScenarioName {
			get;
			set;
		}

		[XmlElement("StormName")]
		public string StormName {
			get;
			set;
		}

		[XmlElement("EnginePath")]
		public string EnginePath {
			get;
			set;
		}

		[XmlElement("EngineType")]
		public string EngineType {
			get;
			set;
		}

		/// <summary>
		/// XmlSerializer needs this parameterless constructor to create instances while reading.
		/// </summary>
		public DatFile() {
		}

		public DatFile(string fileName, string scenarioName, string stormName, string enginePath, string engineType) {
			FileName = fileName;
			// A null value passes through unchanged, and XmlSerializer leaves out null string
			// elements.
			ScenarioName = scenarioName == "" ? "" : scenarioName;
			StormName = stormName == "" ? "" : stormName;
			EnginePath = enginePath;
			EngineType = engineType;
		}
	}

	[XmlRoot]
	public class DatFileXmlList {
		[XmlElement("FileName")]
		public string FileName {
			get;
			set;
		}

		/// <summary>
		/// Kept as text; nothing here parses or checks it.
		/// </summary>
		[XmlElement("CpuThreads")]
		public string CpuThreads {
			get;
			set;
		}

		[XmlArray("Items")]
		public List<DatFile> Items {
			get;
			set;
		}

		/// <summary>
		/// Items starts as an empty list so Add and serialization work on a new object;
		/// deserialization also needs this parameterless constructor.
		/// </summary>
		public DatFileXmlList() {
			Items = new List<DatFile>();
		}

		public DatFileXmlList(string fileName, string cpuThreads) : this() {
			FileName = fileName;
			CpuThreads = cpuThreads;
		}

		/// <summary>
		/// There is no duplicate check, so repeated calls add repeated entries in call order.
		/// </summary>
		public void Add(string fileName, string scenarioName, string stormName, string enginePath, string engineType) {
			Items.Add(new DatFile(fileName, scenarioName, stormName, enginePath, engineType));
		}
	}
}
