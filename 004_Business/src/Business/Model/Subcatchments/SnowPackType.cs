namespace Lanbevel.EpaSwmmReaderLib.Business.Model.Subcatchments
{
    /// <summary>
    /// Surface type of the snow pack.  But also used to assign deep snow cover, and portable snow removal parameters
    /// </summary>
    public enum SnowPackType
    {
        /// <summary>
        /// Plowable is 0 and so the default, while Invalid takes 4, after Removal.
        /// </summary>
        Plowable = 0,
        Impervious,
        Pervious,
        Removal,
        Invalid
    }
}
