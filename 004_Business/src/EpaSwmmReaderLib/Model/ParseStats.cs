/*
 * Counts of all lines read, comment lines and empty lines during a parse.
 */
namespace Lanbevel.EpaSwmmReaderLib.Business.Model
{
    public class ParseStats
    {
        public int LinesRead { get; set; }
        public int CommentLinesRead { get; set; }
        public int EmptyLinesRead { get; set; }
    }
}
