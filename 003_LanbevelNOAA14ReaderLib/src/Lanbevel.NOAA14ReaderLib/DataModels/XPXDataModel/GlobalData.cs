/*
 * Base for named XPX global records; Name and Description head each rainfall options line.
 */
namespace Lanbevel.NOAA14ReaderLib.DataModels.XPXDataModel
{
    public class GlobalData
    {
        public string Name { get; set; }

        public string Description { get; set; }
    }
}
