/*
 * Cross-section record of a link: its shape, four geometry values, barrels and curve or transect
 * names, plus two codes derived from the shape. Nklass and NkCtl are set only by the Shape setter,
 * so both stay 0 until Shape is first assigned.
 */
namespace Lanbevel.EpaSwmmReaderLib.Business.Model.Links
{
    public class PipeCrossSection : LinkObject
    {
        public const int NkLass_Trapezoidal = 6;

        private PipeShape _shape;
        public PipeShape Shape { get { return _shape; } set { _shape = value; UpdateNkFields(); } }
        public double Geom1 { get; set; }
        public double Geom2 { get; set; }
        public double Geom3 { get; set; }
        public double Geom4 { get; set; }
        public double Barrels { get; set; }
        public string Culvert { get; set; }

        public string Curve { get; set; }
        public string Tsect { get; set; }

        public int Nklass { get; private set; }
        public int NkCtl { get; private set; }
        public int SecNo { get; set; }
        /// <summary>
        /// Rectangular shapes give 2. Horseshoe, egg, baskethandle and arch give 3, with NkCtl 3,
        /// 4, 5 and 30. Trapezoidal gives NkLass_Trapezoidal (6), irregular gives 8 and custom
        /// gives 13. Any other shape gives 1 with NkCtl 0.
        /// </summary>
        private void UpdateNkFields()
        {
            int nklass = 1;
            int nkCtl = 0;
            if(_shape==PipeShape.RECT_CLOSED || _shape==PipeShape.REC_CLOSED || _shape==PipeShape.REC_OPEN || _shape==PipeShape.RECT_OPEN)
            { nklass = 2; }
            else if (_shape == PipeShape.HORSESHOE)
            { nklass = 3; nkCtl = 3; }
            else if (_shape == PipeShape.EGG)
            { nklass = 3; nkCtl = 4; }
            else if (_shape == PipeShape.BASKETHANDLE)
            { nklass = 3; nkCtl = 5; }
            else if (_shape == PipeShape.ARCH)
            { nklass = 3; nkCtl = 30; }
            else if (_shape == PipeShape.TRAPEZOIDAL)
            { nklass = NkLass_Trapezoidal; }
            else if (_shape == PipeShape.IRREGULAR)
            { nklass = 8; }
            else if (_shape == PipeShape.CUSTOM)
            { nklass = 13; }
            Nklass = nklass;
            NkCtl = nkCtl;
        }
    }
}
