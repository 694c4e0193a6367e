/*
 * Builds a two-line title from appended text pieces after stripping double and single quotes.
 * Line1 takes a piece only while its total length stays within 35 characters. Otherwise the piece
 * goes to Line2, which has no limit.
 */
using System;

namespace Lanbevel.EpaSwmmReaderLib.Business.Model
{
    public class Title
    {
        public string Line1 { get; private set; } = "";
        public string Line2 { get; private set; } = "";
        public bool HasTitle()
        {
            if (string.IsNullOrEmpty(Line1 + Line2)) { return false; }
            return true;
        }

        public void AppendTitle(string title)
        {
            if (string.IsNullOrEmpty(title)) { return; }
            var titleToAppend = RemovedDodgyCharacters(title);
            AppendCleanTitle(titleToAppend);
        }

        private void AppendCleanTitle(string title)
        {
            // Each piece is placed whole. With Line1 at 30 characters, a 5-character piece joins
            // it (35) but a 6-character piece goes to Line2. A later short piece can still join
            // Line1.
            if (Line1.Length + title.Length <= 35)
            {
                Line1 += title;
                return;
            }
            Line2 += title;
        }

        private string RemovedDodgyCharacters(string source)
        {
            var chars = new string[] { "\"", "'" };
            var output = source;
            foreach(var c in chars) { output = output.Replace(c, string.Empty); }
            return output;
        } 

    }
}
