using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace CADConnect.Geometry
{
    /// <summary>
    /// This class describes a 3D point in space.
    /// </summary>
    public class Point3D : IPointND
    {
        double x;
        double y;
        double z;

        public double X { get { return x; } set { x = value; } }
        public double Y { get { return y; } set { y = value; } }
        public double Z { get { return z; } set { z = value; } }
        
        /// <summary>
        /// This class describes a 3D point in space.
        /// </summary>
        public Point3D(double x, double y, double z) : base()
        {
            // Unlike in Point2D, X, Y and Z are not virtual here, so a subclass cannot intercept
            // these assignments.
            X = x;
            Y = y;
            Z = z;
        }

        /// <summary>
        /// This returns the number of dimensions represented by this point-type.
        /// </summary>
        virtual public int Dimensions
        {
            get { return 3; }
        }

        /// <summary>
        /// This returns a value to the given dimension.
        /// </summary>
        virtual public double this[int dimension]
        {
            get
            {
                // Only 0 (X), 1 (Y) and 2 (Z) are valid; any other index throws.
                if (dimension < 0 || dimension > 2)
                    throw new Exception("Dimension " + dimension + " requested is not valid for a three-dimensional point (only 0, 1 and 2 are allowed).");
                return (dimension == 0)? X : (dimension == 1)? Y : Z;
            }
            set
            {
                if (dimension < 0 || dimension > 2)
                    throw new Exception("Dimension " + dimension + " requested is not valid for a three-dimensional point (only 0, 1 and 2 are allowed).");

                if (dimension == 0)
                    X = value;
                else if (dimension == 1)
                    Y = value;
                else
                    Z = value;
            }
        }

        /// <summary>
        /// This function returns the squared distance to the given point. This
        /// is faster than running DistanceTo and squaring the result, as the
        /// only difference is the final rooting, which is avoided in this function.
        /// </summary>
        virtual public double SquaredDistanceTo(IPointND point)
        {
            // Both points must have three dimensions; a Point2D argument throws here.
            if (point.Dimensions != 3)
                throw new Exception("Cannot calculate the distance between a Point3D and the given " + point.Dimensions + "-dimensional point.");

            double diffX, diffY, diffZ;
            diffX = X - point[0];
            diffY = Y - point[1];
            diffZ = Z - point[2];
            // From (0,0,0) to (1,2,2) this returns 1 + 4 + 4 = 9, and DistanceTo returns 3.
            return (diffX * diffX + diffY * diffY + diffZ * diffZ);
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
            // Coordinates are compared exactly, with no tolerance. A NaN coordinate makes a point
            // unequal to itself. Any three-dimensional IPointND with the same values counts as
            // equal.
            return (point != null && point.Dimensions == 3 && point[0] == X && point[1] == Y && point[2] == Z);
        }

        /// <summary>
        /// Called explicitly by the box Equals methods. Equality gives the same result as Equals.
        /// </summary>
        [SpecialName][return: MarshalAs(UnmanagedType.U1)]
        virtual public bool op_Equality(Point3D o) { return Equals(o); }
        [SpecialName][return: MarshalAs(UnmanagedType.U1)]
        virtual public bool op_Inequality(Point3D o) { return (!Equals(o)); }
    }

    /// <summary>
    /// This class describes an axis-aligned box.
    /// </summary>
    public class AxisAlignedBox3D
    {
        Point3D minPoint;
        Point3D maxPoint;

        public Point3D MinPoint { get { return minPoint; } protected set { minPoint = value; } }
        public Point3D MaxPoint { get { return maxPoint; } protected set { maxPoint = value; } }

        /// <summary>
        /// This class describes an axis-aligned box.
        /// </summary>
        public AxisAlignedBox3D(Point3D corner, Point3D oppositeCorner)
            : base()
        {
            // The corners are normalised per axis. (5,1,0) and (2,4,3) give MinPoint (2,1,0) and
            // MaxPoint (5,4,3).
            double minX = (corner.X < oppositeCorner.X) ? corner.X : oppositeCorner.X;
            double minY = (corner.Y < oppositeCorner.Y) ? corner.Y : oppositeCorner.Y;
            double minZ = (corner.Z < oppositeCorner.Z) ? corner.Z : oppositeCorner.Z;

            double maxX = (corner.X >= oppositeCorner.X) ? corner.X : oppositeCorner.X;
            double maxY = (corner.Y >= oppositeCorner.Y) ? corner.Y : oppositeCorner.Y;
            double maxZ = (corner.Z >= oppositeCorner.Z) ? corner.Z : oppositeCorner.Z;

            // New points are stored, so the caller's corner objects stay independent of the box.
            MinPoint = new Point3D(minX, minY, minZ);
            MaxPoint = new Point3D(maxX, maxY, maxZ);
        }

        /// <summary>
        /// This function returns the union of the current bounding box with the
        /// box passed as an argument.
        /// </summary>
        virtual public AxisAlignedBox3D BoundingBoxUnionWith(AxisAlignedBox3D box)
        {
            // A null box gives a copy of this box, not this instance.
            if (box == null)
                return new AxisAlignedBox3D(MinPoint, MaxPoint);

            // Each axis is widened on its own. (0,0,0)-(1,1,1) united with (2,-1,0)-(3,0,5) gives
            // (0,-1,0)-(3,1,5).
            double minX = (MinPoint.X < box.MinPoint.X) ? MinPoint.X : box.MinPoint.X;
            double minY = (MinPoint.Y < box.MinPoint.Y) ? MinPoint.Y : box.MinPoint.Y;
            double minZ = (MinPoint.Z < box.MinPoint.Z) ? MinPoint.Z : box.MinPoint.Z;

            double maxX = (MaxPoint.X >= box.MaxPoint.X) ? MaxPoint.X : box.MaxPoint.X;
            double maxY = (MaxPoint.Y >= box.MaxPoint.Y) ? MaxPoint.Y : box.MaxPoint.Y;
            double maxZ = (MaxPoint.Z >= box.MaxPoint.Z) ? MaxPoint.Z : box.MaxPoint.Z;

            return new AxisAlignedBox3D(new Point3D(minX, minY, minZ), new Point3D(maxX, maxY, maxZ));
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            return Equals(obj as AxisAlignedBox3D);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        virtual public bool Equals(AxisAlignedBox3D box)
        {
            // Two boxes are equal only when both corners match exactly.
            return (box != null && box.MinPoint.op_Equality(MinPoint) && box.MaxPoint.op_Equality(MaxPoint));
        }

        [SpecialName][return: MarshalAs(UnmanagedType.U1)]
        virtual public bool op_Equality(AxisAlignedBox3D o) { return Equals(o); }
    }
}
