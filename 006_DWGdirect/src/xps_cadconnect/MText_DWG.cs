/*
 * Draws multi-line text by treating each formatted fragment as a separate text item.
 * HandleTextFragment matches the ManagedOdDbMTextEnum callback shape. For each native fragment
 * pointer, it wraps the fragment in a TextFragment and passes it to currentVectoriser, which must
 * be set before enumeration starts. TextFragment takes height, width factor and oblique angle from
 * the fragment. Font, rotation, colour, line type, position and extents come from the owning MText
 * entity.
 */
namespace CADConnect.DWGdirect
{
    using System;

    using OpenDesign.DatabaseServices;
    using CADConnect.GraphicalObjects;

    partial class MText_DWG : CADEntity_DWG
    {
        /// <summary>
        /// Acts as its own text style and draw style, so TextStyle and DrawStyle both return this.
        /// Fragment values are read through the stored pointer on every access, not from a copy.
        /// </summary>
        class TextFragment : IText, ITextStyle, IDrawStyle
        {
            unsafe OdDbMTextFragment* fragment;
            MText_DWG owner;
            DrawStyle_DWG baseDrawStyle;

            public unsafe TextFragment(OdDbMTextFragment* fragment, MText_DWG owner)
            {
                this.fragment = fragment;
                this.owner = owner;
                this.baseDrawStyle = new DrawStyle_DWG(owner);
            }

            #region ITextStyle Members

            public ITextStyle.FontType TypeOfFont
            {
                get { return owner.TextStyle.TypeOfFont; }
            }

            public string FontFileName
            {
                get { return owner.TextStyle.FontFileName; }
            }

            public string BigFontFileName
            {
                get { return owner.TextStyle.BigFontFileName; }
            }

            public string WindowsFontName
            {
                get { return owner.TextStyle.WindowsFontName; }
            }

            public bool IsBold
            {
                get { return owner.TextStyle.IsBold; }
            }

            public bool IsItalic
            {
                get { return owner.TextStyle.IsItalic; }
            }

            public int WindowsCharSet
            {
                get { return owner.TextStyle.WindowsCharSet; }
            }

            public unsafe double ObliquingAngle
            {
                get { return fragment->obliqueAngle; }
            }

            public unsafe double WidthFactor
            {
                get { return fragment->widthFactor; }
            }

            public unsafe double Height
            {
                get { return fragment->height; }
            }

            /// <summary>
            /// These are fixed: fragments report no pitch and family and are never backwards or
            /// upside down, whatever the entity's text style says.
            /// </summary>
            public int WindowsPitchAndFamily
            {
                get { return 0; }
            }

            public bool IsBackwards
            {
                get { return false; }
            }

            public bool IsUpsideDown
            {
                get { return false; }
            }

            /// <summary>
            /// Every fragment shares the MText entity's rotation.
            /// </summary>
            public unsafe double Angle
            {
                get { return owner.DWGMText->rotation(); }
            }

            #endregion

            #region IGraphicalDrawStyle Members

            public ICADColour Colour
            {
                get { return owner.Colour; }
            }

            public ICADLineType LineType
            {
                get { return owner.LineType; }
            }

            /// <summary>
            /// The effective scale is the drawing's global scale times the entity's own; for
            /// example 2.0 × 0.5 gives 1.0.
            /// </summary>
            public double LineTypeScale
            {
                get { return owner.Drawing.GlobalLineTypeScale * owner.LineTypeScale; }
            }

            public double LineWidth
            {
                get { return owner.LineWidth; }
            }

            public double LineWeight
            {
                get { return owner.LineWeight; }
            }

            #endregion

            #region IGraphicalObject Members

            public CADConnect.Geometry.AxisAlignedBox2D Extents2D
            {
                get { return owner.Extents2D; }
            }

            public CADConnect.Geometry.AxisAlignedBox3D Extents3D
            {
                get { return owner.Extents3D; }
            }

            #endregion

            #region IGraphicalText Members

            public ITextStyle TextStyle
            {
                get { return this; }
            }

            public IDrawStyle DrawStyle
            {
                get { return this; }
            }

            /// <summary>
            /// Builds a new managed string from the fragment's text on each read.
            /// </summary>
            public unsafe string Text
            {
                get { return new string(fragment->text.c_str()); }
            }

            /// <summary>
            /// Each fragment reports the entity's position rather than an offset of its own.
            /// </summary>
            public unsafe CADConnect.Geometry.Point3D Position
            {
                get { return AcDbUtilityMethods.GetPoint((IntPtr)owner.DWGEntity, "position"); }
            }

            #endregion
        }

        /// <summary>
        /// The vectoriser that receives fragments during an enumeration. It is null after
        /// construction and must be assigned before HandleTextFragment runs, or the DrawText call
        /// throws NullReferenceException.
        /// </summary>
        ICADEntityVectoriser currentVectoriser;

        /// <summary>
        /// The Cdecl calling convention lets native code call this delegate through a plain
        /// function pointer.
        /// </summary>
        [System.Runtime.InteropServices.UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
        delegate int ManagedOdDbMTextEnum(IntPtr fragmentIntPtr, IntPtr parameterIntPtr);

        /// <summary>
        /// Returns 1 for every fragment, whatever the vectoriser does with it.
        /// </summary>
        unsafe int HandleTextFragment(IntPtr fragmentIntPtr, IntPtr parameterIntPtr)
        {
            var tf = new TextFragment((OdDbMTextFragment*)fragmentIntPtr.ToPointer(), this);

            this.currentVectoriser.DrawText(tf);

            return 1;
        }

        public MText_DWG(CADDrawing_DWG drawing, OdDbObjectIdManaged objectId)
            : base(drawing, objectId)
        {
            this.currentVectoriser = null;
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                }
            }
            finally
            { base.Dispose(disposing); }
        }
    }
}
