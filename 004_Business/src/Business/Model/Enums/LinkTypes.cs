/*
 * Declares the same link type codes twice, as an enum and as int constants with identical values.
 */
namespace Lanbevel.EpaSwmmReaderLib.Business.Model
{
    public enum LinkType
    {
        Normal = 136,
        MultiLink = 138,
        BridgeLink = 142

    }
    // Keep for compatibility
    public static class LinkTypes
    {
        public const int Normal = 136;
        public const int MultiLink = 138;
        public const int BridgeLink = 142;

    }
}
