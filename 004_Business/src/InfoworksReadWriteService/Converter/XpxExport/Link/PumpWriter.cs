/*
 * Writes one pump's XPX records under its link name: a PUMP record named with its Gno, then name,
 * curve, on and off depths and status.
 */
using Lanbevel.EpaSwmmReaderLib.Business.Model;
using System;

namespace Lanbevel.EpaSwmmReaderLib.Business.Converter.XpxExport.Links
{
    public class PumpWriter : XpxWriterBase
    {
        public PumpWriter(XpxTextWriter writer, EpaSwmmInpData data) : base(writer, data)
        {
        }

        public void Write(Pump pump, string linkName)
        {
            // The Gno is part of the record name here, so Gno 2 writes PUMP2 with value 1; the
            // records that follow pass Gno as an index instead.
            _writer.WriteData("PUMP" + pump.Gno, linkName, 1);

            _writer.WriteData("PUMPNAME", linkName, pump.Gno, 1, pump.Name);
            _writer.WriteData("PCURVE", linkName, pump.Gno, 1, pump.PumpCurve);

            _writer.WriteData("PON", linkName, pump.Gno, pump.StartupDepth);
            _writer.WriteData("POFF", linkName, pump.Gno, pump.ShutoffDepth);

            // The boolean status is written as 1 for true and 0 for false.
            int status = pump.Status ? 1 : 0;
            _writer.WriteData("PSTATUS", linkName, pump.Gno, status);
        }
    }
}
