/*
 * Cross-section shape codes with explicit values from 0 to 26, each one higher than the one
 * before. Every value in that range names exactly one member.
 */
namespace Lanbevel.EpaSwmmReaderLib.Business.Model.Links
{
    public enum PipeShape
    {
        CIRCULAR = 0,
        FORCE_MAIN = 1,
        FILLED_CIRCULAR = 2,
        RECT_CLOSED = 3,
        TRAPEZOIDAL = 4,
        TRIANGULAR = 5 ,
        HORIZ_ELLIPSE = 6,
        VERT_ELLIPSE = 7,
        ARCH = 8,
        PARABOLIC = 9,
        POWER = 10,
        RECT_TRIANGULAR = 11,
        RECT_ROUND = 12,
        MODBASKETHANDLE = 13,
        EGG = 14,
        HORSESHOE =15,
        GOTHIC = 16,
        CATENARY = 17,
        SEMIELLIPTICAL = 18,
        BASKETHANDLE = 19,
        SEMICIRCULAR = 20,
        IRREGULAR = 21,
        CUSTOM = 22,
        REC_CLOSED = 23,
        REC_OPEN = 24,
        RECT_OPEN = 25,
        /// <summary>
        /// INVALID takes the top value 26 rather than 0, so a default-initialised PipeShape is
        /// CIRCULAR.
        /// </summary>
        INVALID = 26
    }

}
