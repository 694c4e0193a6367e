/*
 * Describes one segment of a line type pattern as a value: whether it is a pen movement, a text
 * string or a shape, whether the pen is down or up, its length, and for text and shape segments
 * the offset, rotation, scale, style and orientation. The short constructor fills the non-movement
 * fields with neutral values, and equality compares only type, pen position, length and text.
 */
using System;
using CADConnect.Geometry;

namespace CADConnect
{
    public struct LineTypeSegment
    {
        #region Types
        public enum SegmentType
        {
            PenMovement = 0,
            TextString = 1,
            Shape = 2
        }

        public enum PenPosition
        {
            PenDown = 0,
            PenUp = 1
        }
        #endregion
        #region Fields
        public SegmentType type;
        public PenPosition position;
        public double length;
        public string textString;
        public int shapeNumber;
        public bool isUCSOriented;
        public Vector2D offset;
        public double rotationAngle;
        public double scale;
        public ICADTextStyle style;
        #endregion

        #region Constructors
        public LineTypeSegment(
            SegmentType type, 
            PenPosition position, 
            double length, 
            string textString, 
            int shapeNumber, 
            bool isUCSOriented, 
            Vector2D offset, 
            double rotationAngle, 
            double scale, 
            ICADTextStyle style)
        {
            this.type = type;
            this.position = position;
            this.length = length;
            this.textString = textString;
            this.shapeNumber = shapeNumber;
            this.isUCSOriented = isUCSOriented;
            this.offset = offset;
            this.rotationAngle = rotationAngle;
            this.scale = scale;
            this.style = style;
        }

        /// <summary>
        /// Builds a plain movement segment: text is the empty string rather than null, shape number
        /// 0, offset (0,0), rotation 0, scale 1 and no style.
        /// </summary>
        public LineTypeSegment(SegmentType type, PenPosition position, double length)
        {
            this.type = type;
            this.position = position;
            this.length = length;

            // Set all other fields to defaults
            textString = "";
            shapeNumber = 0;
            isUCSOriented = false;
            offset = new Vector2D(0, 0);
            rotationAngle = 0.0;
            scale = 1.0;
            style = null;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Two segments are equal when type, pen position, length and text all match, with two null
        /// texts counting as equal; shape, offset, rotation, scale, orientation and style are not
        /// compared. A null argument gives false, and a boxed value that is not a LineTypeSegment
        /// makes the cast throw InvalidCastException.
        /// </summary>
        public bool Equals(ValueType segment)
        {
            if (segment == null)
                return false;

            var other = (LineTypeSegment)segment;
            return (
                (this.type == other.type) &&
                (this.position == other.position) &&
                (this.length == other.length) &&
                ((this.textString == null && other.textString == null) ||
                ((this.textString != null && other.textString != null) &&
                (this.textString.Equals(other.textString))))
            );
        }


        /// <summary>
        /// Boxes the referenced segment and defers to Equals(ValueType), so it follows the same
        /// field rules.
        /// </summary>
        public bool op_Equality(ref LineTypeSegment o) => Equals((ValueType)o);
        #endregion
    }
}
