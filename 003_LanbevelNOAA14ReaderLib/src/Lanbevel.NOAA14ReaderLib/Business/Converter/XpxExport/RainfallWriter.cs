/*
 * Emits one GLDBITEM line for a Rainfall, followed by one GLDBDATA line per field, all keyed by
 * the rainfall's name. The int, double and string overloads of XpxTextWriter format each value.
 */
using Lanbevel.NOAA14ReaderLib.DataModels.XPXDataModel;
using System.Linq;

namespace Lanbevel.NOAA14ReaderLib.Business.Converter.XpxExport
{
    public class RainfallWriter : XpxWriterBase
    {
        private const string RAINFALL = "Rainfall";

        public RainfallWriter(XpxTextWriter writer) : base(writer)
        {

        }

        public void WriteRainfall(Rainfall rainfall)
        {
            // The item line declares the record that the following data lines refer to by the same
            // type and name.
            _writer.WriteGldbItem(RAINFALL, rainfall.Name);
            // The description is wrapped in quotes so that it is written as one quoted value.
            _writer.WriteGldbData("W_DESCRIP", RAINFALL, rainfall.Name, "\"" + rainfall.Description + "\"");
            _writer.WriteGldbData("R_REIN", RAINFALL, rainfall.Name, rainfall.RainfallInputs.ToArray());
            // Enums are written as their numbers. For example, CTI_TOTAL_TIME becomes 1.
            _writer.WriteGldbData("R_HOFF", RAINFALL, rainfall.Name, (int)rainfall.TimeOption);
            _writer.WriteGldbData("R_KPREPC", RAINFALL, rainfall.Name, (int)rainfall.RainfallOption);
            _writer.WriteGldbData("R_RMULT", RAINFALL, rainfall.Name, rainfall.MultiplierInput);
            _writer.WriteGldbData("R_KTIMEC", RAINFALL, rainfall.Name, (int)rainfall.TimeMinHourOption);
            _writer.WriteGldbData("R_THISTO", RAINFALL, rainfall.Name, rainfall.TimeInput);
            _writer.WriteGldbData("R_ROPT", RAINFALL, rainfall.Name, rainfall.UseRainInterfaceFile);
            // The start date is split into separate month, year, hour, minute, second and day
            // fields, written in that order.
            _writer.WriteGldbData("R_RAINSMTH", RAINFALL, rainfall.Name, rainfall.StartDate.Month);
            _writer.WriteGldbData("R_RAINSYR", RAINFALL, rainfall.Name, rainfall.StartDate.Year);
            _writer.WriteGldbData("R_RAINSHR", RAINFALL, rainfall.Name, rainfall.StartDate.Hour);
            _writer.WriteGldbData("R_RAINSMIN", RAINFALL, rainfall.Name, rainfall.StartDate.Minute);
            _writer.WriteGldbData("R_RAINSSEC", RAINFALL, rainfall.Name, rainfall.StartDate.Second);
            _writer.WriteGldbData("R_RAINSDAY", RAINFALL, rainfall.Name, rainfall.StartDate.Day);
            _writer.WriteGldbData("R_KTYPE", RAINFALL, rainfall.Name, (int)rainfall.RainfallType);
        }
    }
}
