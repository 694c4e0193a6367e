/*
 * Groups the four typed snowpack records that share one name, one slot per type.
 */
namespace Lanbevel.EpaSwmmReaderLib.Business.Model.Subcatchments
{
    public class SnowpackSet
    {
        public Snowpack Plowable { get; set; }
        public Snowpack Impervious { get; set; }
        public Snowpack Pervious { get; set; }
        public Snowpack Removal { get; set; }

    }
}
