using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace CADConnect.Geometry
{
    /// <summary>
    /// This class describes a 2D point in space.
    /// </summary>
    public class Point2D : IPointND
    {
        double x;
        double y;

        virtual public double X { get { return x; } set { x = value; } }
        virtual public double Y { get { return y; } set { y = value; } }

        /// <summary>
        /// This class describes a 2D point in space.
        /// </summary>
        public Point2D(double x, double y) : base()
        {
            // Goes through the virtual setters, so an override of X or Y also sees the initial
            // values.
            X = x;
            Y = y;
        }

        /// <summary>
        /// This returns the number of dimensions represented by this point-type.
        /// </summary>
        virtual public int Dimensions
        {
            get { return 2; }
        }

        /// <summary>
        /// This returns a value to the given dimension.
        /// </summary>
        virtual public double this[int dimension]
        {
            get
            {
                // Only 0 (X) and 1 (Y) are valid; any other index throws instead of wrapping or
                // clamping.
                if (dimension < 0 || dimension > 1)
                    throw new Exception("Dimension " + dimension + " requested is not valid for a two-dimensional point (only 0 and 1 are allowed).");
                return (dimension == 0)? X : Y;
            }
            set
            {
                if (dimension < 0 || dimension > 1)
                    throw new Exception("Dimension " + dimension + " requested is not valid for a two-dimensional point (only 0 and 1 are allowed).");

                if (dimension == 0)
                    X = value;
                else
                    Y = value;
            }
        }

        /// <summary>
        /// This function returns the squared distance to the given point. This
        /// is faster than running DistanceTo and squaring the result, as the
        /// only difference is the final rooting, which is avoided in this function.
        /// </summary>
        virtual public double SquaredDistanceTo(IPointND point)
        {
            // Both points must have two dimensions; a Point3D argument throws here. A null
            // argument fails when Dimensions is read.
            if (point.Dimensions != 2)
                throw new Exception("Cannot calculate the distance between a Point2D and the given " + point.Dimensions + "-dimensional point.");

            double diffX, diffY;
            diffX = X - point[0];
            diffY = Y - point[1];
            // From (0,0) to (3,4) this returns 9 + 16 = 25, and DistanceTo returns 5.
            return (diffX * diffX + diffY * diffY);
        }

        /// <summary>
        /// This function checks for the distance between the
        /// two points.
        /// </summary>
        virtual public double DistanceTo(IPointND point)
        {
            return System.Math.Sqrt(SquaredDistanceTo(point));
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            return Equals(obj as IPointND);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        virtual public bool Equals(IPointND point)
        {
            // Coordinates are compared exactly, with no tolerance, so 0.1 + 0.2 does not match
            // 0.3. A point holding NaN never equals even itself. Any two-dimensional IPointND with
            // the same values counts as equal.
            return (point != null && point.Dimensions == 2 && point[0] == X && point[1] == Y);
        }

        /// <summary>
        /// Called explicitly by the box Equals methods. Equality gives the same result as Equals.
        /// </summary>
        [SpecialName][return: MarshalAs(UnmanagedType.U1)]
        virtual public bool op_Equality(Point2D o) { return Equals(o); }
        [SpecialName][return: MarshalAs(UnmanagedType.U1)]
        virtual public bool op_Inequality(Point2D o) { return (!Equals(o)); }
    }

    /// <summary>
    /// This class describes an axis-aligned box.
    /// </summary>
    public class AxisAlignedBox2D
    {
        Point2D minPoint;
        Point2D maxPoint;

        public Point2D MinPoint { get { return minPoint; } protected set { minPoint = value; } }
        public Point2D MaxPoint { get { return maxPoint; } protected set { maxPoint = value; } }

        /// <summary>
        /// This class describes an axis-aligned box.
        /// </summary>
        public AxisAlignedBox2D(Point2D corner, Point2D oppositeCorner)
            : base()
        {
            // The corners are normalised, so the argument order does not matter. (5,1) and (2,4)
            // give MinPoint (2,1) and MaxPoint (5,4).
            double minX = (corner.X < oppositeCorner.X) ? corner.X : oppositeCorner.X;
            double minY = (corner.Y < oppositeCorner.Y) ? corner.Y : oppositeCorner.Y;

            double maxX = (corner.X >= oppositeCorner.X) ? corner.X : oppositeCorner.X;
            double maxY = (corner.Y >= oppositeCorner.Y) ? corner.Y : oppositeCorner.Y;

            // New points are stored, so later changes to the caller's corner objects do not move
            // the box.
            MinPoint = new Point2D(minX, minY);
            MaxPoint = new Point2D(maxX, maxY);
        }

        /// <summary>
        /// This function returns the union of the current bounding box with the
        /// box passed as an argument.
        /// </summary>
        virtual public AxisAlignedBox2D BoundingBoxUnionWith(AxisAlignedBox2D box)
        {
            // A null box gives a copy of this box rather than this instance, so the result can
            // always be treated as a new object.
            if (box == null)
                return new AxisAlignedBox2D(MinPoint, MaxPoint);

            // (0,0)-(2,2) united with (1,-1)-(3,1) gives (0,-1)-(3,2). Neither input box is
            // modified.
            double minX = (MinPoint.X < box.MinPoint.X) ? MinPoint.X : box.MinPoint.X;
            double minY = (MinPoint.Y < box.MinPoint.Y) ? MinPoint.Y : box.MinPoint.Y;

            double maxX = (MaxPoint.X >= box.MaxPoint.X) ? MaxPoint.X : box.MaxPoint.X;
            double maxY = (MaxPoint.Y >= box.MaxPoint.Y) ? MaxPoint.Y : box.MaxPoint.Y;

            return new AxisAlignedBox2D(new Point2D(minX, minY), new Point2D(maxX, maxY));
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            return Equals(obj as AxisAlignedBox2D);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        virtual public bool Equals(AxisAlignedBox2D box)
        {
            // Two boxes are equal only when both corners match exactly, coordinate by coordinate.
            return (box != null && box.MinPoint.op_Equality(MinPoint) && box.MaxPoint.op_Equality(MaxPoint));
        }

        [SpecialName][return: MarshalAs(UnmanagedType.U1)]
        virtual public bool op_Equality(AxisAlignedBox2D o) { return Equals(o); }
    }
}
