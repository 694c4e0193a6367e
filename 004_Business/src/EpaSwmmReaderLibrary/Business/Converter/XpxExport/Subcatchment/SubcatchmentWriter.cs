/*
 * Turns the model's subcatchments into keyed data records and catchment outlines for the export
 * text writer. WriteAll walks the subcatchments grouped by outlet node and writes each one's own
 * records through WriteData, then one set of array records for the group. Only after every group
 * is done does it write the polygons, taken from the name-keyed collection. WriteData,
 * WriteCoverage and Write all read from the shared model and write to the shared text writer. Each
 * record is keyed by the subcatchment's outlet ID and, where needed, its Gno.
 */
using Lanbevel.EpaSwmmReaderLib.Business.Model;
using Lanbevel.EpaSwmmReaderLib.Business.Model.Subcatchments;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Lanbevel.EpaSwmmReaderLib.Business.Converter.XpxExport.Subcatchments
{
    public class SubcatchmentWriter : XpxWriterBase
    {
        public SubcatchmentWriter(XpxTextWriter writer, EpaSwmmInpData data) : base(writer, data)
        {
            
        }

        public void WriteAll()
        {
            // All per-node data blocks are written before any polygon, so the output keeps record
            // data and geometry in two separate runs.
            foreach (var scl in _data.SubcatchmentData.SubcatchmentsByNodeName.Values)
            {
                foreach (var sc in scl)
                {
                    WriteData(sc);
                }
                // The group record comes after the per-subcatchment records of the same node.
                WriteListDataForNode(scl);
                
            }
            foreach (var sc in _data.SubcatchmentData.SubcatchmentsByName.Values)
            {
                WriteCatchmentPolygon(sc);
            }
        }

        private void WriteListDataForNode(List<Subcatchment> subcatchments)
        {
            // The outlet is read from the first entry only, so an empty group throws here, and the
            // whole array is filed under that one outlet ID.
            string outletName = subcatchments[0].OutID;
            // One entry of 1 per subcatchment: a group of three gives {1, 1, 1}, which keeps this
            // array the same length as the value arrays below.
            _writer.WriteData("R_RFCMNT", outletName, subcatchments.Select(x => 1).ToArray());
            _writer.WriteData("R_WAREA", outletName, "0.000", subcatchments.Select(x => x.Area).ToArray());
            _writer.WriteData("R_WIMP", outletName, "0.000", subcatchments.Select(x => x.PercentImpervious).ToArray());
            _writer.WriteData("R_WIDTH", outletName, "0.000", subcatchments.Select(x => x.Width).ToArray());
            // Slope is divided by 100 before writing, so a slope of 2 is written as 0.02.
            _writer.WriteData("R_WSLOPE", outletName, "0.000", subcatchments.Select(x => x.Slope / 100).ToArray());
        }

        private void WriteCatchmentPolygon(Subcatchment subcatch)
        {
            // A subcatchment with no polygon is skipped without any output, so no empty catchment
            // header is written.
            if (!_data.SubcatchmentData.PolygonsByName.ContainsKey(subcatch.Name))
            {
                return;
            }

            Polygon poly = _data.SubcatchmentData.PolygonsByName[subcatch.Name];
            Write(subcatch, poly);
        }
        public void WriteData(Subcatchment subcatch)
        {
            

            WriteCoverage(subcatch);
            // Both selection records are filed under the outlet ID plus this subcatchment's Gno,
            // and carry the subcatchment name and its rain gage name as text.
            _writer.WriteData("R_INFILSEL", subcatch.OutID, subcatch.Gno, 1, subcatch.Name);
            _writer.WriteData("R_RAINSEL", subcatch.OutID, subcatch.Gno, 1, subcatch.Rgage);

            // With no subarea entry, or with a route value other than the three handled, no
            // redirect records are written at all.
            if (_data.SubcatchmentData.SubareasByName.ContainsKey(subcatch.Name))
            {
                Subarea subarea = _data.SubcatchmentData.SubareasByName[subcatch.Name];

                // Outlet routing writes only the type (0) and no flag, while pervious (1) and
                // impervious (2) routing also set the flag to 1.
                if (subarea.RouteTo == SubareaRouteTo.Outlet)
                {
                    _writer.WriteData("R_REDIR_TYPE", subcatch.OutID, subcatch.Gno, 0);
                }
                else if (subarea.RouteTo == SubareaRouteTo.Pervious)
                {
                    _writer.WriteData("R_REDIR_FLAG", subcatch.OutID, subcatch.Gno, 1);
                    _writer.WriteData("R_REDIR_TYPE", subcatch.OutID, subcatch.Gno, 1);
                }
                else if (subarea.RouteTo == SubareaRouteTo.Impervious)
                {
                    _writer.WriteData("R_REDIR_FLAG", subcatch.OutID, subcatch.Gno, 1);
                    _writer.WriteData("R_REDIR_TYPE", subcatch.OutID, subcatch.Gno, 2);
                }
            }
            
        }

        public void Write(Subcatchment subcatch, Polygon poly)
        {
            // The header states the point count, so it must match the number of points the loop
            // then writes.
            _writer.WriteCatchmentDefinition(subcatch.OutID, 1, poly.Points.Count);
            foreach (Point point in poly.Points)
            {
                _writer.WritePoint(point);
            }
        }

        private void WriteCoverage(Subcatchment subcatch)
        {
            // Coverage is written only when the outlet node is declared and a coverage exists for
            // this subcatchment; otherwise nothing is written.
            if (!_data.NodeData.NodeDeclarations.ContainsKey(subcatch.OutID))
            {
                return;
            }

            if (!_data.SubcatchmentData.Coverages.ContainsKey(subcatch.Name))
            {
                return;
            }

            Coverage coverage = _data.SubcatchmentData.Coverages[subcatch.Name];

            _writer.WriteData("R_WQTAG", subcatch.OutID, subcatch.Gno, 1);
            // Only the first land use of the coverage is exported, so an empty list throws here
            // and any further land uses are dropped.
            _writer.WriteData("R_WQLU", subcatch.OutID, subcatch.Gno, 1, coverage.LandusePercentages[0].LanduseName);
            // Invariant culture with two decimals makes 37.5 come out as "37.50" on every locale,
            // written without quotes.
            _writer.WriteDataUnquoted("R_WQPAR", subcatch.OutID, subcatch.Gno, 1, coverage.LandusePercentages[0].Percent.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture));
        }
    }
}
