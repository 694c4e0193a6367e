/*
 * Draws single-line text by giving the vectoriser one GraphicalText per VectoriseImpl call.
 * GraphicalText reads the string and position from the native entity by property name and pairs a
 * DrawStyle_DWG with a TextStyle. TextStyle takes font settings from the CADTextStyle_DWG in
 * baseTextStyle. It takes height, rotation, width factor and obliquing from the entity's DWGText.
 * Attribute_DWG inherits all of this.
 */
namespace CADConnect.DWGdirect
{
    using OpenDesign.DatabaseServices;
    using CADConnect.GraphicalObjects;

    partial class Text_DWG : CADEntity_DWG
    {
        partial class TextStyle : ITextStyle
        {
            /// <summary>
            /// Supplies the per-entity values: height, rotation, width factor, obliquing and the
            /// mirror flags.
            /// </summary>
            Text_DWG entity;
            /// <summary>
            /// Supplies font type, font file names, Windows font name, bold, italic, character set
            /// and pitch.
            /// </summary>
            CADTextStyle_DWG baseTextStyle;

            #region ITextStyle Members

            public ITextStyle.FontType TypeOfFont
            {
                get { return baseTextStyle.TypeOfFont; }
            }
            public string FontFileName
            {
                get { return baseTextStyle.FontFileName; }
            }
            public string BigFontFileName
            {
                get { return baseTextStyle.BigFontFileName; }
            }
            public string WindowsFontName
            {
                get { return baseTextStyle.WindowsFontName; }
            }
            public bool IsBold
            {
                get { return baseTextStyle.IsBold; }
            }
            public bool IsItalic
            {
                get { return baseTextStyle.IsItalic; }
            }
            public int WindowsCharSet
            {
                get { return baseTextStyle.WindowsCharSet; }
            }
            public int WindowsPitchAndFamily
            {
                get { return baseTextStyle.WindowsPitchAndFamily; }
            }

            public unsafe double ObliquingAngle
            {
                get { return entity.DWGText->get_oblique(); }
            }

            /// <summary>
            /// Mirroring applies if either the entity or its style sets it. For example, entity
            /// false and style true gives true, so neither source can switch off the other's flag.
            /// </summary>
            public unsafe bool IsBackwards
            {
                get { return entity.DWGText->get_isBackwards() || baseTextStyle.IsBackwards; }
            }

            public unsafe bool IsUpsideDown
            {
                get { return entity.DWGText->get_isUpsideDown() || baseTextStyle.IsUpsideDown; }
            }

            public unsafe double WidthFactor
            {
                get { return entity.DWGText->get_widthFactor(); }
            }

            public unsafe double Height
            {
                get { return entity.DWGText->get_height(); }
            }

            public unsafe double Angle
            {
                get { return entity.DWGText->get_rotation(); }
            }

            #endregion
        }

        class GraphicalText : IText
        {
            Text_DWG entity;
            DrawStyle_DWG drawStyle;
            TextStyle textStyle;

            public GraphicalText(Text_DWG entity)
            {
                this.entity = entity;
                this.drawStyle = new DrawStyle_DWG(entity);
                this.textStyle = new TextStyle(entity);
            }

            #region IGraphicalText Members

            public Geometry.AxisAlignedBox2D Extents2D
            {
                get { return entity.Extents2D; }
            }

            public Geometry.AxisAlignedBox3D Extents3D
            {
                get { return entity.Extents3D; }
            }

            public ITextStyle TextStyle
            {
                get { return this.textStyle; }
            }

            public IDrawStyle DrawStyle
            {
                get { return this.drawStyle; }
            }

            /// <summary>
            /// Read by property name on each access, so the string matches the entity at draw time.
            /// </summary>
            public unsafe string Text
            {
                get { return AcDbUtilityMethods.GetString((System.IntPtr)entity.DWGEntity, "text"); }
            }

            public unsafe Geometry.Point3D Position
            {
                get { return AcDbUtilityMethods.GetPoint((System.IntPtr)entity.DWGEntity, "position"); }
            }

            #endregion
        }

        /// <summary>
        /// Each call wraps this entity in a fresh GraphicalText, which builds its own DrawStyle_DWG
        /// and TextStyle.
        /// </summary>
        protected override void VectoriseImpl(ICADEntityVectoriser vectoriser, CADEntityVectorisationContext_DWG context)
        {
            vectoriser.DrawText(new GraphicalText(this));
        }

        public Text_DWG(CADDrawing_DWG drawing, OdDbObjectIdManaged objectId)
            : base(drawing, objectId)
        { }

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
