/*
 * Mutable three-component vector implementing IVectorND, with X, Y and Z reachable by name or by
 * index 0 to 2. It adds a cross product and a constructor that lifts a Vector2D onto the plane
 * Z=0. Length, normalisation, dot product and exact component equality work as in Vector2D,
 * extended to three components.
 */
using System;

namespace CADConnect.Geometry
{

    public class Vector3D : IVectorND
    {
        double x, y, z;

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

        public double Z
        {
            get
            {
                return z;
            }
            set
            {
                z = value;
            }
        }

        public virtual int Dimensions
        {
            get
            {
                return 3;
            }
        }

        public virtual double this[int dimension]
        {
            get
            {
                // Indices outside 0 to 2 throw a plain Exception, in the getter and the setter
                // alike.
                if (dimension > 2 || dimension < 0)
                    throw new Exception("Dimension " + dimension + " requested is not valid for a three-dimensional vector (only 0, 1 and 2 are allowed).");

                return dimension == 0 ? X : dimension == 1 ? Y : Z;
            }
            set
            {
                if (dimension > 2 || dimension < 0)
                    throw new Exception("Dimension " + dimension + " requested is not valid for a three-dimensional vector (only 0, 1 and 2are allowed).");

                if (dimension == 0)
                    X = value;
                else if (dimension == 1)
                    Y = value;
                else
                    Z = value;
            }
        }

        /// <summary>
        /// Copies X and Y and sets Z to 0; a null argument throws NullReferenceException when X is
        /// read.
        /// </summary>
        public Vector3D(Vector2D vector2D)
        {
            X = vector2D.X;
            Y = vector2D.Y;
            Z = 0;
        }

        public Vector3D(double x, double y, double z)
        {
            this.X = x;
            this.Y = y;
            this.Z = z;
        }

        public virtual double SquaredLength()
        {
            return (this.X * X) + ((this.Y * Y)) + (this.Z * Z);
        }

        public virtual double Length()
        {
            return System.Math.Sqrt(SquaredLength());
        }

        /// <summary>
        /// Zero length gives a new (0,0,0); otherwise each component is scaled by 1/length, so
        /// (2,3,6) with length 7 becomes (2/7, 3/7, 6/7).
        /// </summary>
        public virtual IVectorND Normalise()
        {
            var length = Length();
            if (length == 0)
            {
                return new Vector3D(0, 0, 0);
            }

            var invLength = 1.0 / length;
            return new Vector3D(this.X * invLength, this.Y * invLength, this.Z * invLength);

        }

        public virtual double Dot(IVectorND vector)
        {
            // Null or non-three-dimensional vectors give 0, so a Vector2D argument is never
            // treated as having Z=0.
            if (vector == null || vector.Dimensions != 3)
                return 0;

            return (vector[0] * X) + (vector[1] * Y) + (vector[2] * Z);
        }

        /// <summary>
        /// Computes this × vector, so operand order matters: (1,0,0).Cross((0,1,0)) gives (0,0,1),
        /// and swapping them gives (0,0,-1). The middle component, written as a negated difference,
        /// equals Z·vector.X − X·vector.Z. A null argument throws NullReferenceException.
        /// </summary>
        public virtual Vector3D Cross(Vector3D vector)
        {
            return new Vector3D
            (
                (vector.Z * Y) - (vector.Y * Z),
                -((vector.Z * X) - (vector.X * Z)),
                (vector.Y * X) - (vector.X * Y)
            );
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as IVectorND);
        }

        public virtual bool Equals(IVectorND vector)
        {
            // Exact floating-point comparison of all three components; any IVectorND with three
            // dimensions can be equal, and a Vector2D never is.
            return (vector != null && vector.Dimensions == 3
                && vector[0] == X && vector[1] == Y && vector[2] == Z);
        }

        public virtual bool op_Equality(Vector3D o)
        {
            return Equals((IVectorND)o);
        }

        public virtual bool op_Inequality(Vector3D o)
        {
            return !Equals((IVectorND)o);
        }
    }
}
