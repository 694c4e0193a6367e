/*
 * Splits a polygon into triangles by repeatedly clipping the vertex with the smallest interior
 * angle. The vertices form a doubly linked ring whose direction is made counterclockwise. A list
 * kept sorted by interior angle, then by index, chooses the next vertex to clip. Each clip emits
 * one triangle, unlinks the vertex, and re-sorts its two neighbours after their angles change, so
 * n points yield n-2 triangles.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System;
using System.Runtime.ConstrainedExecution;
using System.Security.Permissions;

namespace CADConnect.Geometry
{
    /// <summary>
    /// Triangulator class for convex polygons.
    /// </summary>
    public class PolygonTriangulator
    {
        private readonly VertexComparer comparer;
        /// <summary>
        /// Reused across Triangulate calls and cleared at the start of each. It is kept sorted by
        /// comparer so that vertices[0] always holds the smallest interior angle.
        /// </summary>
        private List<Vertex> vertices;

        /// <summary>
        /// The angle is measured from the Next point round to the Prev point, so a convex vertex of
        /// a counterclockwise ring gets a value below π.
        /// </summary>
        private static void UpdateInteriorAngle(Vertex vertex, Point3D[] points)
        {
            Point3D prev = points[vertex.Prev.Index];
            Point3D next = points[vertex.Next.Index];
            Point3D basepoint = points[vertex.Index];

            vertex.InteriorAngle = GetAngle2d(basepoint, next, prev);
        }
        /// <summary>
        /// Sums the signed fan angles from points[0] and multiplies the sum by a start angle in [0,
        /// 2π). For the square (0,0), (1,0), (1,1), (0,1), the fan gives π/4 + π/4 and the start
        /// angle is π/2, so the product is positive and the result is true.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private static bool IsCounterclockwise(Point3D[] points)
        {
            int x;
            int k = points.Length - 1;
            double startAngle = GetAngle2d(points[0], points[1], points[k]);
            double angleSum = 0;

            for (x = 1; x < k; ++x)
            {
                int end2 = x + 1;
                angleSum += GetAngle2dMinusPIToPI(points[0], points[x], points[end2]);
            }

            return (angleSum * startAngle) > 0;
        }
        /// <summary>
        /// Creates one Vertex per point, links each to its neighbours, computes its angle, and
        /// sorts the list so Triangulate can take the first entry.
        /// </summary>
        private void InitialiseVertices(Point3D[] points)
        {
            vertices.Clear();

            int i = 0;
            while (i < points.Length)
            {
                vertices.Add(new Vertex() { Index = i});
                i++;
            }

            // Set neighbours and find interior angle
            bool flag = IsCounterclockwise(points);
            int j = 0;
            int num = points.Length;
            while (j < num)
            {
                Vertex prev;
                if (j > 0)
                    prev=vertices[j-1];
                else
                    prev=vertices[points.Length-1];

                Vertex next;
                if (j < points.Length - 1)
                    next=vertices[j+1];
                else
                    next=vertices[0];

                // For a clockwise input, Prev and Next are swapped, so walking Next always goes
                // counterclockwise and interior angles come out consistently.
                Vertex prev2 = flag ? prev : next;
                vertices[j].Prev = prev2;

                Vertex next2 = flag ? next : prev;
                vertices[j].Next = next2;

                UpdateInteriorAngle(vertices[j], points);

                j++;
                num=points.Length;
            }

            // Sort - internal angle, index
            vertices.Sort(comparer);
        }
        /// <summary>
        /// Returns a signed angle in [-π, π], whose sign is the z of the cross product from end1 to
        /// end2. For example, with apex (0,0), end1 (0,1) and end2 (1,0), the result is -π/2.
        /// </summary>
        public static double GetAngle2dMinusPIToPI(Point3D apex, Point3D end1, Point3D end2)
        {
            double result;

            double u = end1.X - apex.X,
                v = end1.Y - apex.Y,
                w = end2.X - apex.X,
                x = end2.Y - apex.Y;

            double n1 = Math.Sqrt(v * v + u * u);
            double cosine = ((x * v) + (w * u)) / (Math.Sqrt((x * x) + (w * w)) * n1);

            result = Math.Acos(cosine);

            double crossProduct = (x * u) - (w * v);

            if (crossProduct < 0)
            {
                result = -result;
            }

            return result;
        }

        /// <summary>
        /// Same as the signed version, but negative turns map to 2π minus the angle, giving [0,
        /// 2π]. With apex (0,0), end1 (1,0) and end2 (0,1), the result is π/2; swapping the ends
        /// gives 3π/2.
        /// </summary>
        public static double GetAngle2d(Point3D apex, Point3D end1, Point3D end2)
        {
            double result;

            double u = end1.X - apex.X,
                v = end1.Y - apex.Y,
                w = end2.X - apex.X,
                x = end2.Y - apex.Y;

            double n1 = Math.Sqrt(v * v + u * u);
            double cosine = ((x * v) + (w * u)) / (Math.Sqrt((x * x) + (w * w)) * n1);

            result = Math.Acos(cosine);

            double crossProduct = (x * u) - (w * v);

            if (crossProduct < 0)
            {
                result = ((Math.PI*2) - result);
            }

            return result;
        }

        public PolygonTriangulator()
        {
            vertices = new List<Vertex>();
            comparer = new VertexComparer();
        }
        /// <summary>
        /// Returns n-2 triangles for n points. Each triangle is ordered Prev, vertex, Next, taken
        /// from the currently smallest-angled vertex.
        /// </summary>
        public Point3D[][] Triangulate(Point3D[] points)
        {
            int i, j, k;
            Vertex vertex;
            Point3D[] point3DArray;
            Point3D[][] point3Ds = new Point3D[points.Length - 2][];
            InitialiseVertices(points);

            for (i = 0; i < points.Length - 2; ++i)
            {
                vertex = vertices[0];
                point3DArray = new Point3D[3];
                point3DArray[0]=points[vertex.Prev.Index];
                point3DArray[1]=points[vertex.Index];
                point3DArray[2]=points[vertex.Next.Index];
                point3Ds[i]=point3DArray;

                // update neighbours
                vertex.Prev.Next = vertex.Next;
                vertex.Next.Prev = vertex.Prev;

                // The neighbours must be found while their old angles still match their sorted
                // positions, before UpdateInteriorAngle changes them.
                j = vertices.BinarySearch(vertex.Prev, comparer);
                k = vertices.BinarySearch(vertex.Next, comparer);

                // delete from vertices
                if (j < k)
                {
                    // The higher position is removed first so that the lower position is still
                    // valid for the second removal.
                    vertices.RemoveAt(k);
                    vertices.RemoveAt(j);
                }
                else
                {
                    vertices.RemoveAt(j);
                    vertices.RemoveAt(k);
                }

                // update angles and positions
                UpdateInteriorAngle(vertex.Prev, points);
                UpdateInteriorAngle(vertex.Next, points);

                // The clipped vertex sorted first, and its neighbours sat at higher positions, so
                // it is still at position 0 here.
                vertices.RemoveAt(0);

                // BinarySearch returns the bitwise complement of the insertion point when no match
                // is found, and -1 - r equals that complement. For example, r = -3 inserts at 2,
                // which keeps the list sorted.
                int num4 = -1 - vertices.BinarySearch(vertex.Prev, comparer);
                vertices.Insert(num4, vertex.Prev);

                int num5 = -1 - vertices.BinarySearch(vertex.Next, comparer);
                vertices.Insert(num5, vertex.Next);
            }
            return point3Ds;
        }

        class Vertex
        {
            public Vertex Prev;
            public Vertex Next;
            public double InteriorAngle;
            public int Index;
        }
        /// <summary>
        /// Orders vertices by interior angle, then by index. Equal angles with equal index compare
        /// as 0, since ~(-1) is 0. Because indices are unique, this gives every vertex a distinct
        /// position, which BinarySearch relies on.
        /// </summary>
        private class VertexComparer : IComparer<Vertex>
        {
            public virtual int Compare(Vertex v1, Vertex v2)
            {
                int result;
                double angle1=v1.InteriorAngle,
                    angle2=v2.InteriorAngle;

                if ( angle1 > angle2)
                    return 1;
                if ( angle1 < angle2)
                    return -1;
                int index1=v1.Index;
                int index2=v2.Index;
                if (index1 > index2)
                    return 1;
                result = -1;
                if (index1 >= index2)
                {
                    result = ~result;
                }
                return result;
            }
        }
    }
}
