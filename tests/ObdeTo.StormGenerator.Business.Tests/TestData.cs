/*
 * Holds the text of every input file as constants, so the business tests need no files on disk.
 */
namespace ObdeTo.StormGenerator.Business.Tests
{
    // Small ARR Data Hub / ARR temporal pattern / BOM IFD files in the layouts the parsers read
    internal static class TestData
    {
        /// <summary>
        /// Laid out in bracketed sections. The [TP] code ECsouth matches the Region column of
        /// TemporalPatterns. [LOSSES] supplies 28 mm and 1.6 mm/h. [PREBURST] has one 60 min row,
        /// where each cell is a depth followed by its ratio in brackets.
        /// </summary>
        public const string DataHub =
@"[STARTTXT]
[INPUTDATA]
Latitude,-33.87
Longitude,151.21
[END_INPUTDATA]
[TP]
Time Accessed,2026-12-10 17:30
Version,2016_v1
code,ECsouth
Label,East Coast South
[END_TP]
[LONGARF]
Zone,East Coast South
a,0.06
b,0.361
[LONGARF_META]
[LOSSES]
Storm Initial Losses (mm),28.0
Storm Continuing Losses (mm/h),1.6
[END_LOSSES]
[PREBURST]
min (h)\AEP(%),50,20,10,5,2,1
60 (1.0),0.0 (0.000),1.0 (0.025),1.5 (0.030),2.0 (0.035),2.4 (0.040),2.8 (0.050)
[PREBURST_META]
";

        /// <summary>
        /// Two rare patterns and one frequent pattern, each 60 min long with four increments (25
        /// appears as 0.25 in the XPX).
        /// </summary>
        public const string TemporalPatterns =
@"EventID,Duration,TimeStep,Region,AEP,Increments
101,60,15,ECsouth,rare,10,20,30,40
102,60,15,ECsouth,rare,25,25,25,25
201,60,15,ECsouth,frequent,40,30,20,10
";

        /// <summary>
        /// Two durations by seven AEP columns. The 1 hour, 1% depth 72.8 is the value most
        /// assertions trace back to.
        /// </summary>
        public const string BomIfds =
@"Issued:,10 December 2026
Requested coordinate:,Latitude,-33.87,Longitude,151.21
IFD Design Rainfall Depth (mm)
Duration,Duration in min,63.2%,50%#,20%*,10%,5%,2%,1%
30 min,30,20.1,22.8,30.9,36.5,42.2,50.0,56.2
1 hour,60,26.0,29.5,40.0,47.3,54.7,64.8,72.8
";

        /// <summary>
        /// Same layout, with very frequent EY columns.
        /// </summary>
        public const string BomIfdsVeryFrequent =
@"Issued:,10 December 2026
Requested coordinate:,Latitude,-33.87,Longitude,151.21
IFD Design Rainfall Depth (mm)
Duration,Duration in min,12EY,6EY
1 hour,60,9.1,12.0
";

        /// <summary>
        /// Same layout, with rare "1 in N" columns.
        /// </summary>
        public const string BomIfdsRare =
@"Issued:,10 December 2026
Requested coordinate:,Latitude,-33.87,Longitude,151.21
IFD Design Rainfall Depth (mm)
Duration,Duration in min,1 in 200,1 in 500
1 hour,60,81.5,93.0
";
    }
}
