/*
 * Holds one triangle for export and renders it as four lines, repeating the first vertex to close
 * the ring. Each line gives Y, then X, then Z, then the triangle Id, separated by spaces.
 */
using LandXmlLib.LandXMLClasses.Surfaces.Points;

namespace LandXmlLib.Exporter
{
    internal class ExportPoint
    {
        public uint Id { get; set; }
        public P P1 { get; set; }
        public P P2 { get; set; }
        public P P3 { get; set; }

        public override string ToString()
        {
            var returner = $"{P1.Y} {P1.X} {P1.Z} {Id}\n" +
                           $"{P2.Y} {P2.X} {P2.Z} {Id}\n" +
                           $"{P3.Y} {P3.X} {P3.Z} {Id}\n" +
                           $"{P1.Y} {P1.X} {P1.Z} {Id}\n";

            return returner;
        }
    }
}
