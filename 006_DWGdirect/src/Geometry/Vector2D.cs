/*
 * Mutable two-component vector implementing IVectorND, with X and Y reachable by name or by index
 * 0 and 1. Length, normalisation and dot product are computed from the components, and equality
 * accepts any IVectorND with two dimensions and exactly equal components, not only Vector2D.
 */
using System;

namespace CADConnect.Geometry
{
    public class Vector2D : IVectorND
    {
        double x;
        double y;

        public double X
        {
            get
            {
                return x;
            }
            set
            {
                x = value;
            }
        }

        public double Y
        {
            get
            {
                return y;
            }
            set
            {
                y = value;
            }
        }

        public virtual int Dimensions
        {
            get
            {
                return 2;
            }
        }

        public virtual double this[int dimension]
        {
            get
            {
                // Any index other than 0 or 1 throws a plain Exception, in the getter and the
                // setter alike.
                if (dimension > 1 || dimension < 0)
                    throw new Exception("Dimension " + dimension + " requested is not valid for a two-dimensional vector (only 0 and 1 are allowed).");

                return dimension == 0 ? X : Y;
            }
            set
            {
                if (dimension > 1 || dimension < 0)
                    throw new Exception("Dimension " + dimension + " requested is not valid for a two-dimensional vector (only 0 and 1 are allowed).");

                if (dimension == 0)
                    X = value;
                else
                    Y = value;
            }
        }

        public Vector2D(double x, double y)
        {
            this.X = x;
            this.Y = y;
        }

        public virtual double SquaredLength()
        {
            return (this.X * X) + ((this.Y * Y));
        }

        public virtual double Length()
        {
            return System.Math.Sqrt(SquaredLength());
        }

        /// <summary>
        /// A zero-length vector returns a new (0,0) instead of dividing by zero; otherwise each
        /// component is multiplied by 1/length, so (3,4) becomes (0.6,0.8). The result is always a
        /// new vector.
        /// </summary>
        public virtual IVectorND Normalise()
        {
            var length = Length();
            if (length == 0)
            {
                return new Vector2D(0, 0);
            }

            var invLength = 1.0 / length;
            return new Vector2D(this.X * invLength, this.Y * invLength);
        }

        public virtual double Dot(IVectorND vector)
        {
            // A null vector or one of another dimension yields 0, the same value as for
            // perpendicular vectors, so a 0 result alone does not show whether the input was
            // accepted.
            if (vector == null || vector.Dimensions != 2)
                return 0;

            return (vector[0] * X) + (vector[1] * Y);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as IVectorND);
        }

        public virtual bool Equals(IVectorND vector)
        {
            // Components are compared with exact floating-point equality, so (0.1+0.2, 0) does not
            // equal (0.3, 0).
            return (vector != null && vector.Dimensions == 2
                && vector[0] == X && vector[1] == Y);
        }

        /// <summary>
        /// A null argument gives false here and true from op_Inequality.
        /// </summary>
        public virtual bool op_Equality(Vector2D o)
        {
            return Equals((IVectorND)o);
        }
                
        public virtual bool op_Inequality(Vector2D o)
        {
            return !Equals((IVectorND)o);
        }
    }
}
