/*
 * Writes a plain-text report to a caller-supplied TextWriter: a title line, any extra lines, then
 * a summary of the parsed .inp data. WriteSummary stores the data in a field that WriteStats and
 * WriteLinkDetails then read, so those two private steps run only after it has set that field.
 */
using Lanbevel.EpaSwmmReaderLib.Business.Model;
using System;
using System.IO;

namespace Lanbevel.EpaSwmmReaderLib.Business.Converter
{
	public class SummaryReportWriter
	{
        private readonly TextWriter _writer;
		private EpaSwmmInpData _data;

		public SummaryReportWriter(TextWriter writer)
		{
			_writer = writer;
		}

		public void WriteHeader()
		{
			WriteLine("EPA-SWMM 5.x to XPX Converter");
        }

        public void WriteLine(string line)
        {
            _writer.WriteLine(line);
        }

        public void WriteSummary(EpaSwmmInpData data)
        {
	        _data = data;

			_writer.WriteLine("Parsing .inp completed");
			this.WriteStats();
			this.WriteLinkDetails();
		}

		private void WriteStats()
		{
			_writer.WriteLine(Environment.NewLine + "Summary Statistics:");
			_writer.WriteLine("Total lines read: " + _data.Stats.LinesRead);
		}

		private void WriteLinkDetails()
		{
			_writer.WriteLine("-------- Links --------");
			// Multilink declarations also list each associated link, indented, with its Gno and
			// runtime type name.
			foreach (var value in _data.LinkDeclarations.DeclarationsByKey.Values)
			{
				_writer.WriteLine($"  {value.Name} {value.LinkTypeCode}");
				if (value.IsMultilink)
				{
					foreach (var link in value.AssociatedLinks)
					{
						_writer.WriteLine($"      {link.Name}, {link.Gno}, {link.GetType().Name}");
					}
				}
			}
		}
    }
}
