/*
 * Writes each storage node's records: fixed elevation and spill settings, then shape data chosen
 * by the storage curve type. A functional curve writes its three coefficients. A tabular curve
 * writes the named curve's points, with the Y values scaled by a unit-dependent divisor. Curve
 * names are resolved through the global curve collection.
 */
using Lanbevel.EpaSwmmReaderLib.Business.Model;
using Lanbevel.EpaSwmmReaderLib.Business.Model.Global;
using Lanbevel.EpaSwmmReaderLib.Business.Model.Nodes;
using System;
using System.Linq;

namespace Lanbevel.EpaSwmmReaderLib.Business.Converter.XpxExport.Nodes
{
    public class StorageWriter : XpxWriterBase
    {
        public StorageWriter(XpxTextWriter writer, EpaSwmmInpData data) : base(writer, data)
        {
        }

        public void WriteAll()
        {
            foreach (Storage storage in _data.NodeData.GetStorages())
            {
                Write(storage);
            }
        }

        public void Write(Storage storage)
        {
            string name = storage.Name;
            int cntls = 3;//other (Tabular)

            // These seven records are written for every storage node, whatever its curve type.
            _writer.WriteData("Z", name, storage.Elevation);
            _writer.WriteData("GRELEV", name, storage.GroundElevation);
            _writer.WriteData("Y0", name, storage.Y0);
            _writer.WriteData("FLGOUTF", name, 0);
            _writer.WriteData("SDEPTH", name, 0);
            _writer.WriteData("USESPIL", name, 1);
            _writer.WriteData("ZTOP", name, 0.0);

            // Any curve type other than functional or tabular writes no CNTLS and no shape data.
            if (storage.StorageCurveType == StorageCurveOptions.FUNCTIONAL)
            {
                // A zero A0 selects control 2 and any other A0 selects 1; A0, A1 and A2 go into
                // ASTORE, CONST and EXPO.
                cntls = storage.A0 == 0.0 ? 2 : 1;
                _writer.WriteData("CNTLS", name, cntls);
                _writer.WriteData("ASTORE", name, storage.A0);
                _writer.WriteData("CONST", name, storage.A1);
                _writer.WriteData("EXPO", name, storage.A2);
            }
            else if (storage.StorageCurveType == StorageCurveOptions.TABULAR)
            {
                // Tabular storage keeps the default control value of 3.
                _writer.WriteData("CNTLS", name, cntls);

                // With no curve name, or a name missing from the curve collection, CNTLS is still
                // written but no curve arrays follow.
                if (!String.IsNullOrEmpty(storage.Acurve) && _data.GlobalData.CurvesByName.ContainsKey(storage.Acurve))
                {
                    Curve curve = _data.GlobalData.CurvesByName[storage.Acurve];

                    double yDivisor = 0.0;
                    if (_data.Options.IsMetric)
                    {
                        yDivisor = 10000.0;
                    }
                    else
                    {
                        yDivisor = 43560.0;
                    }

                    // Each Y value is divided by the divisor for the unit system, so a metric
                    // value of 25000 becomes 2.5.
                    double[] qa = curve.YVals.Select(y =>
                    {
                        return y / yDivisor;
                    }).ToArray();
                    string format = "0.000000";
                    // Both arrays use six decimals: the scaled Y values go into QCURA and the raw
                    // X values into QCURRL.
                    _writer.WriteData("QCURA", storage.Name, format, qa);
                    _writer.WriteData("QCURRL", storage.Name, format, curve.XVals.ToArray());
                }
            }

            // NODST is written as 1 for every storage node, after any curve data.
            _writer.WriteData("NODST", name, 1);
        }
    }
}
