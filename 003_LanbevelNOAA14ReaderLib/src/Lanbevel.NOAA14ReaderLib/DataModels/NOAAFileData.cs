/*
 * Holds the parsed header fields and, for each quartile, nine Rainfall records that the parser
 * fills with values. InitializeRainfalls must be called after Volume and Duration are set, because
 * record names and descriptions are built from them. Calling it a second time throws, since
 * Dictionary.Add rejects a quartile that is already present.
 */
using Lanbevel.NOAA14ReaderLib.DataModels.XPXDataModel;
using System.Collections.Generic;
using System.Linq;

namespace Lanbevel.NOAA14ReaderLib.DataModels
{
    public class NOAAFileData
    {
        const string RainfallNameFormat = "AT14-V{0}-{1}-{2}P-{3}Hr";

        /// <summary>
        /// Indexed by Volume - 1, so volume 1 maps to the first entry and eleven volumes are
        /// covered.
        /// </summary>
        List<string> TitleByVolume = new List<string>()
        {
            "Semiarid Southwest",
            "Ohio River Basin and Surrounding States",
            "Puerto Rico and the U.S. Virgin Islands",
            "Hawaiian Islands",
            "Selected Pacific Islands",
            "California",
            "Alaska",
            "Midwestern States",
            "Southeastern States",
            "Northeastern States",
            "Texas"
        };

        public int Volume { get; set; }
        public string Header => $"NOAA Atlas 14 Volume {Volume} Version {Version}";
        /// <summary>
        /// A Volume outside 1 to 11, including the unparsed default of 0, makes ElementAt throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public string VolumeLocation => TitleByVolume.ElementAt(Volume - 1);
        public double Version { get; set; } = 1.0;

        public int Duration { get; set; }

        public Dictionary<Quartile, IList<Rainfall>> Rainfalls = new Dictionary<Quartile, IList<Rainfall>>();

        public void InitializeRainfalls()
        {
            InitializeRainfalls(Quartile.Q1);
            InitializeRainfalls(Quartile.Q2);
            InitializeRainfalls(Quartile.Q3);
            InitializeRainfalls(Quartile.Q4);
        }

        private void InitializeRainfalls(Quartile quarter)
        {
            Rainfalls.Add(quarter, new List<Rainfall>());

            for (int storm = 1; storm <= 9; storm++)
            {
                // Example: Volume 8, Q2, storm 3 and Duration 24 give "AT14-V8-2Q-30P-24Hr" and
                // "Atlas 14 Vol 8 2nd Quartile 24 hour storm 30 percent".
                string name = $"AT14-V{Volume}-{(int)quarter}Q-{storm}0P-{Duration}Hr";
                string description = $"Atlas 14 Vol {Volume} {Business.Util.IntFormatHelpers.Ordinal((int)quarter)} Quartile {Duration} hour storm {storm}0 percent";

                Rainfalls[quarter].Add(new Rainfall() { Name = name, Description = description, TimeInput = Duration });
            }
        }
    }
}
