/*
 * Reads the lines of an EPA SWMM input file into one EpaSwmmInpData model, steering each line by
 * the section title seen last. ParseLines builds fresh data and feeds every line to ParseLine,
 * which counts it and sorts it into empty, comment, title or data lines. Data lines are split into
 * fields and routed, by the current section, to the global, node, subcatchment or link parsers.
 * Patterns, curve types and transects span several lines, so their state is kept between lines,
 * and a pending pattern is stored when a new title starts or input ends. GetParsedData returns
 * null until ParseLines has run.
 */
using System;
using System.Collections.Generic;
using Lanbevel.EpaSwmmReaderLib.Business.Converter.EpaParser;
using Lanbevel.EpaSwmmReaderLib.Business.Converter.EpaParser.SectionParsers;
using Lanbevel.EpaSwmmReaderLib.Business.Model;
using Lanbevel.EpaSwmmReaderLib.Business.Model.Global;
using Lanbevel.EpaSwmmReaderLib.Business.Model.Links;

namespace Lanbevel.EpaSwmmReaderLib.Business.Converter
{
    public class EpaSwmmInpParser
    {
        private EpaSwmmInpData _data;
        /// <summary>
        /// Until the first section title is read this holds the enum's default value, so data lines
        /// before any title are dispatched under that value; ParseLines does not reset it, nor the
        /// pattern, curve and transect state below.
        /// </summary>
        private InpSection _currentSection;
        private readonly IEnumerable<string> _inpLines;
        private readonly SummaryReportWriter _reporter;

        /// <summary>
        /// Pattern still collecting factor lines; it goes into GlobalData only when a differently
        /// named pattern starts or CleanupCurrentSectionParsing runs.
        /// </summary>
        private Pattern _currentPattern;
        /// <summary>
        /// Starts as Invalid, so a curve line that yields no type before any typed line keeps
        /// Invalid.
        /// </summary>
        private CurveType _lastCurveTypeRead;

        /// <summary>
        /// _currentTransectNC is attached to every X1 transect until the next NC line replaces it;
        /// _currentTransect is the one that receives GR points.
        /// </summary>
        private Transect _currentTransect;
        private TransectNC _currentTransectNC;

        public EpaSwmmInpParser(IEnumerable<string> inpLines, SummaryReportWriter reporter)
        {
            _inpLines = inpLines;
            _reporter = reporter;
            _lastCurveTypeRead = CurveType.Invalid;
        }

        public EpaSwmmInpData GetParsedData()
        {
            return _data;
        }

        public void ParseLines()
        {
            // Only _data is replaced here; the cross-line fields keep their values from any
            // earlier run.
            _data = new EpaSwmmInpData();
            foreach (var line in _inpLines)
                ParseLine(line);

            // The last pattern in the file has no following pattern or title to push it into
            // GlobalData, so this final flush must come before the loader and the summary see the
            // data.
            CleanupCurrentSectionParsing();

            var loader = new LinkDeclarationsLoader(_data);
            loader.Load();

            _reporter.WriteSummary(_data);
        }

        private void ParseLine(string line)
        {
            // Counted for every line, including empty, comment and title lines, before any
            // classification.
            _data.Stats.LinesRead++;
            var lp = new LineParser(line);

            if (lp.IsEmpty())
            {
                ProcessEmptyLine();
                return;
            }

            if (lp.IsComment())
            {
                ProcessCommentLine();
                return;
            }

            if (lp.IsSectionTitle())
            {
                // Must run before ProcessSectionTitle: the flush checks that _currentSection is
                // still Patterns, which is no longer true once the new title is stored.
                CleanupCurrentSectionParsing();
                ProcessSectionTitle(line);
                return;
            }

            ProcessSectionLine(line);
        }

        private void CleanupCurrentSectionParsing()
        {
            // Curves and transects are added to the data as their lines arrive, so a pending
            // pattern is the only state that needs storing here.
            if (_currentSection == InpSection.Patterns && _currentPattern != null)
            {
                _data.GlobalData.Add(_currentPattern);
                _currentPattern = null;
            }
        }

        private void ProcessEmptyLine()
        {
            _data.Stats.EmptyLinesRead++;
        }

        private void ProcessCommentLine()
        {
            _data.Stats.CommentLinesRead++;
        }

        private void ProcessSectionLine(string line)
        {
            // The Title case ignores these fields and keeps the raw line.
            var fields = LineParserHelper.LineToFields(line);

            switch (_currentSection)
            {
                case InpSection.Aquifers:
                    _data.GlobalData.Add(GlobalParsers.ParseAquifer(fields));
                    break;

                case InpSection.Buildup:
                    _data.GlobalData.Add(GlobalParsers.ParseBuildup(fields));
                    break;

                case InpSection.Curves:
                    ParseCurve(fields);
                    break;

                case InpSection.Evaporation:
                    // Assigned rather than added, so each evaporation line replaces the result of
                    // the one before and only the last line's result remains.
                    _data.GlobalData.Evaporation = GlobalParsers.ParseEvaporation(fields);
                    break;

                case InpSection.Landuses:
                    _data.GlobalData.Add(GlobalParsers.ParseLanduse(fields));
                    break;

                case InpSection.Options:
                    OptionParser.Parse(fields, _data.Options);
                    break;

                case InpSection.Patterns:
                    ParsePattern(fields);
                    break;

                case InpSection.Pollutants:
                    _data.GlobalData.Add(GlobalParsers.ParsePollutant(fields));
                    break;

                case InpSection.Raingages:
                    _data.GlobalData.Add(GlobalParsers.ParseRaingage(fields));
                    break;

                case InpSection.Timeseries:
                    // Passes the start date as read so far, so OPTIONS lines that come after the
                    // TIMESERIES section do not affect it.
                    _data.GlobalData.Add(GlobalParsers.ParsesTimeseries(fields), _data.Options.StartDate);
                    break;

                case InpSection.Title:
                    _data.Title.AppendTitle(line);
                    break;

                case InpSection.Transects:
                    ParseTransect(fields);
                    break;

                case InpSection.Washoff:
                    _data.GlobalData.Add(GlobalParsers.ParseWashoff(fields));
                    break;

                case InpSection.Coordinates:
                    _data.NodeData.Add(NodeParsers.ParseCoordinate(fields));
                    break;

                case InpSection.Dwf:
                    _data.NodeData.Add(NodeParsers.ParseDwf(fields));
                    break;

                case InpSection.Junctions:
                    _data.NodeData.Add(NodeParsers.ParseJunction(fields));
                    break;

                case InpSection.Outfalls:
                    _data.NodeData.Add(NodeParsers.ParseOutfall(fields));
                    break;

                case InpSection.Storage:
                    _data.NodeData.Add(NodeParsers.ParseStorage(fields));
                    break;

                case InpSection.Coverages:
                    _data.SubcatchmentData.Add(SubcatchmentParsers.ParseCoverage(fields));
                    break;

                case InpSection.Groundwater:
                    _data.SubcatchmentData.Add(SubcatchmentParsers.ParseGroundwater(fields));
                    break;

                case InpSection.Infiltration:
                    // Which parser runs depends on the infiltration option as read so far.
                    ParseInfiltration(fields);
                    break;

                case InpSection.Polygons:
                    _data.SubcatchmentData.Add(SubcatchmentParsers.ParsePolygonPoint(fields));
                    break;

                case InpSection.Snowpacks:
                    _data.SubcatchmentData.Add(SubcatchmentParsers.ParseSnowpack(fields));
                    break;

                case InpSection.Subareas:
                    _data.SubcatchmentData.Add(SubcatchmentParsers.ParseSubarea(fields));
                    break;

                case InpSection.Subcatchments:
                    _data.SubcatchmentData.Add(SubcatchmentParsers.ParseSubcatchment(fields));
                    break;

                case InpSection.Conduits:
                    _data.LinkData.Add(LinkParsers.ParseConduit(fields));
                    break;

                case InpSection.Losses:
                    _data.LinkData.Add(LinkParsers.ParseLoss(fields));
                    break;

                case InpSection.Orifices:
                    _data.LinkData.Add(LinkParsers.ParseOrifice(fields));
                    break;

                case InpSection.Pumps:
                    _data.LinkData.Add(LinkParsers.ParsePump(fields));
                    break;

                case InpSection.Vertices:
                    _data.LinkData.Add(LinkParsers.ParseVertex(fields));
                    break;

                case InpSection.Weirs:
                    _data.LinkData.Add(LinkParsers.ParseWeir(fields));
                    break;

                case InpSection.Xsections:
                    _data.LinkData.Add(LinkParsers.ParseCrossSection(fields));
                    break;

                default:
                    // Written once for every data line of an unsupported section, not once per
                    // section.
                    _reporter.WriteLine(_currentSection + " : This section not supported and will not be imported. ");
                    break;
            }
        }

        private void ProcessSectionTitle(string sectionTitle)
        {
            _currentSection = Converters.ToInpSection(sectionTitle);
            LogCurrentSection();
            // Makes the next PATTERNS section start a new pattern rather than add factors to an
            // old one.
            _currentPattern = null;
        }

        private void LogCurrentSection()
        {
            _reporter.WriteLine("Reading section: " + _currentSection.ToString().ToUpper());
        }

        /// <summary>
        /// If the infiltration option is none of the three groups below, the line is dropped
        /// without a message.
        /// </summary>
        private void ParseInfiltration(List<string> fields)
        {
            var infiltrationGroup = _data.Options.InfiltrationGroup;

            switch (infiltrationGroup)
            {
                case InfiltrationGroup.Horton:
                    _data.SubcatchmentData.Add(SubcatchmentParsers.ParseHorton(fields));
                    break;

                case InfiltrationGroup.GreenAmpt:
                    _data.SubcatchmentData.Add(SubcatchmentParsers.ParseGreenAmpt(fields));
                    break;

                case InfiltrationGroup.CurveNumber:
                    _data.SubcatchmentData.Add(SubcatchmentParsers.ParseForCurveNum(fields));
                    break;
            }
        }

        /// <summary>
        /// For lines named P1, P1, P2: the first starts P1, the second has the same name so its
        /// factors go to P1, and the third stores P1 in GlobalData and starts P2. The name
        /// comparison is exact and case-sensitive.
        /// </summary>
        private void ParsePattern(List<string> fields)
        {
            if (_currentPattern == null)
                _currentPattern = GlobalParsers.ParsePatternFirstLine(fields);
            else if (_currentPattern.Name == fields[0])
                GlobalParsers.ParsePatternFactorsLine(fields, _currentPattern);
            else // New pattern started, add previous and start new
            {
                _data.GlobalData.Add(_currentPattern);
                _currentPattern = GlobalParsers.ParsePatternFirstLine(fields);
            }
        }

        /// <summary>
        /// A line whose type parses keeps the type for later lines. A line that yields Invalid
        /// takes the last type read, so the following lines of a curve carry the type of its first
        /// line, and so does a typeless line in the next curve.
        /// </summary>
        private void ParseCurve(List<string> fields)
        {
            var curve = GlobalParsers.ParseCurve(fields);
            if (curve.CurveType != CurveType.Invalid)
            {
                _lastCurveTypeRead = curve.CurveType;
            }
            else
            {
                curve.CurveType = _lastCurveTypeRead;
            }
            _data.GlobalData.Add(curve);
        }

        private void ParseTransect(List<string> fields)
        {
            // Lines whose type is none of NC, X1 or GR fall through the switch and are ignored.
            var lineType = Converters.ToTransectLineType(fields[0]);

            switch (lineType)
            {
                case TransectLineType.NC:
                    _currentTransectNC = GlobalParsers.ParseTransectNC(fields);
                    break;
                case TransectLineType.X1:
                    _currentTransect = new Transect();
                    // Each X1 transect refers to the current NC result and does not parse its own.
                    _currentTransect.NC = _currentTransectNC;
                    _currentTransect.X1 = GlobalParsers.ParseTransectX1(fields);
                    // The transect is handed to GlobalData here, before its GR lines arrive; those
                    // points are then appended to _currentTransect.
                    _data.GlobalData.Add(_currentTransect);
                    break;
                case TransectLineType.GR:
                    var grEntries = GlobalParsers.ParseTransectGR(fields);
                    // GR lines need an X1 line earlier in the run, since _currentTransect is only
                    // set there.
                    _currentTransect.GREntries.AddRange(grEntries);
                    break;
            }
        }
    }
}
