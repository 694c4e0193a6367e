/*
 * Node type codes; Storage has a lower value than Normal despite coming after it.
 */
namespace Lanbevel.EpaSwmmReaderLib.Business.Model
{
    public enum NodeType
    {
        Normal = 134,
        Storage = 133
    }
}
