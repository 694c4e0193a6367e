/*
 * Checks CADConnect's geometry value types and object-collection wrappers against small hand-made
 * data. The geometry tests pin down edge behaviour: operations that mix dimensions, the zero
 * vector, an out-of-range index and a null box. The collection tests build trees from Leaf and
 * Node and check the order of names that HierarchicalCADObjectCollection,
 * CompositeCADObjectCollection and FilteredCADObjectCollection enumerate. Through Counted, they
 * also check that each wrapper disposes the enumerators it takes from what it wraps.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using CADConnect;
using CADConnect.Geometry;
using Xunit;

namespace CADConnect.Tests
{
    public class GeometryAndCollectionTests
    {
        /// <summary>
        /// Half the absolute cross product of two edge vectors: for (0,0), (4,0), (0,4) that is
        /// |4·4 − 0·0| / 2 = 8.
        /// </summary>
        static double Area(Point3D a, Point3D b, Point3D c)
        {
            return Math.Abs((b.X - a.X) * (c.Y - a.Y) - (c.X - a.X) * (b.Y - a.Y)) / 2;
        }

        [Fact]
        public void Triangulate_ConcavePolygon_CoversItsAreaWithNTriangles()
        {
            // Arrow-head: the vertex (2,1) is reflex; the polygon's area is 10.
            var points = new[] { new Point3D(0, 0, 0), new Point3D(4, 0, 0), new Point3D(4, 4, 0), new Point3D(2, 1, 0), new Point3D(0, 4, 0) };

            // Five vertices should give n − 2 = 3 triangles, and their areas must add up to the
            // polygon's area to nine decimals; the shoelace sum 0 + 16 − 4 + 8 + 0 = 20, halved,
            // is the 10 expected.
            var triangles = new PolygonTriangulator().Triangulate(points);

            Assert.Equal(3, triangles.Length);
            Assert.Equal(10.0, triangles.Sum(t => Area(t[0], t[1], t[2])), 9);
        }

        [Fact]
        public void Vector3D_CrossDotNormalise()
        {
            var x = new Vector3D(2, 0, 0);
            var y = new Vector3D(0, 3, 0);

            Assert.True(x.Cross(y).Equals(new Vector3D(0, 0, 6)));
            Assert.Equal(0.0, x.Dot(y));
            // Dot between a 3D and a 2D vector gives 0, not the 2 that multiplying the shared X
            // components would give.
            Assert.Equal(0.0, x.Dot(new Vector2D(1, 0)));   // other dimension
            Assert.True(x.Normalise().Equals(new Vector3D(1, 0, 0)));
            // The zero vector normalises to itself instead of to NaN components.
            Assert.True(new Vector3D(0, 0, 0).Normalise().Equals(new Vector3D(0, 0, 0)));
            Assert.Equal(5.0, new Vector2D(3, 4).Length());
            // Assert.Throws needs exactly System.Exception, not a subclass; index 2 is past the
            // two components of a 2D vector.
            Assert.Throws<Exception>(() => new Vector2D(3, 4)[2]);
        }

        [Fact]
        public void Point_DistanceAndEquality()
        {
            var p = new Point3D(1, 2, 3);

            Assert.Equal(5.0, new Point2D(0, 0).DistanceTo(new Point2D(3, 4)));
            // The differences 2, 2 and 1 give 4 + 4 + 1 = 9.
            Assert.Equal(9.0, p.SquaredDistanceTo(new Point3D(3, 4, 4)));
            Assert.True(p.op_Equality(new Point3D(1, 2, 3)));
            Assert.False(p.Equals(new Point2D(1, 2)));
            // Unlike Dot, DistanceTo throws when the dimensions differ, while Equals across
            // dimensions just returns false.
            Assert.Throws<Exception>(() => p.DistanceTo(new Point2D(1, 2)));
        }

        [Fact]
        public void Box_UnionCoversBothAndNullKeepsBox()
        {
            // The corners of a are out of order on every axis; the expected union takes each
            // axis's least and greatest value over both boxes: x from 0 to 3, y from −1 to 2, z
            // from 0 to 5.
            var a = new AxisAlignedBox3D(new Point3D(2, 0, 5), new Point3D(0, 2, 1));
            var b = new AxisAlignedBox3D(new Point3D(1, -1, 0), new Point3D(3, 1, 2));

            var u = a.BoundingBoxUnionWith(b);

            Assert.True(u.MinPoint.Equals(new Point3D(0, -1, 0)));
            Assert.True(u.MaxPoint.Equals(new Point3D(3, 2, 5)));
            // Passing null leaves the union equal to a.
            Assert.True(a.BoundingBoxUnionWith(null).Equals(a));
            // In 2D, (0,0)–(1,1) joined with (−1,2)–(0,0) gives (−1,0)–(1,2), again per axis.
            var u2 = new AxisAlignedBox2D(new Point2D(0, 0), new Point2D(1, 1)).BoundingBoxUnionWith(new AxisAlignedBox2D(new Point2D(-1, 2), new Point2D(0, 0)));
            Assert.True(u2.Equals(new AxisAlignedBox2D(new Point2D(-1, 0), new Point2D(1, 2))));
        }

        [Fact]
        public void LineTypeSegment_EqualityComparesKindPositionLengthAndText()
        {
            var dash = new LineTypeSegment(LineTypeSegment.SegmentType.PenMovement, LineTypeSegment.PenPosition.PenDown, 0.5);

            Assert.True(dash.Equals(new LineTypeSegment(LineTypeSegment.SegmentType.PenMovement, LineTypeSegment.PenPosition.PenDown, 0.5)));
            Assert.False(dash.Equals(new LineTypeSegment(LineTypeSegment.SegmentType.PenMovement, LineTypeSegment.PenPosition.PenUp, 0.5)));
            // Same position and length, yet unequal, because a text segment is a different kind.
            Assert.False(dash.Equals(new LineTypeSegment(LineTypeSegment.SegmentType.TextString, LineTypeSegment.PenPosition.PenDown, 0.5, "A", 0, false, new Vector2D(0, 0), 0, 1, null)));
            Assert.False(dash.Equals(null));
        }

        // A named CAD object (like an entity), and one that is also a collection (like a symbol table).
        class Leaf : ICADObject
        {
            public Leaf(string name) { Name = name; }
            public string Name { get; }
            public string ID => Name;
            public string Type => "Leaf";
            public ICADObjectCollection WrapInCollection() => null;
        }

        class Node : Leaf, ICADObjectCollection
        {
            readonly List<ICADObject> children = new List<ICADObject>();
            /// <summary>
            /// Children keep the order given, which sets the order expected from every collection
            /// below.
            /// </summary>
            public Node(string name, params ICADObject[] children) : base(name) { this.children.AddRange(children); }
            public IEnumerator<ICADObject> GetEnumerator() => children.GetEnumerator();
            public IEnumerator GetNonGenericEnumerator() => GetEnumerator();
            IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        }

        static string Names(IEnumerable<ICADObject> collection) => string.Join(",", collection.Select(o => o.Name));

        // A collection of one leaf whose enumerators count their disposals (as one holding a native iterator frees it).
        class Counted : Leaf, ICADObjectCollection
        {
            public int Disposed;
            public Counted(string name) : base(name) { }
            public IEnumerator<ICADObject> GetEnumerator() => new Enumerator(this);
            public IEnumerator GetNonGenericEnumerator() => GetEnumerator();
            IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

            class Enumerator : IEnumerator<ICADObject>
            {
                readonly Counted owner;
                bool moved;
                public Enumerator(Counted owner) { this.owner = owner; }
                /// <summary>
                /// Every read builds a new Leaf named after the owner plus "1", so tests compare
                /// names, not identity.
                /// </summary>
                public ICADObject Current => new Leaf(owner.Name + "1");
                object IEnumerator.Current => Current;
                /// <summary>
                /// The first call sets moved and returns true and later calls return false, so each
                /// enumeration yields exactly one item.
                /// </summary>
                public bool MoveNext() => !moved && (moved = true);
                public void Reset() => moved = false;
                public void Dispose() => owner.Disposed++;
            }
        }

        [Fact]
        public void Hierarchical_LeafAndNonLeafEnumeration()
        {
            // root holds a and t; t holds u and c; u holds b.
            var root = new Node("root", new Leaf("a"), new Node("t", new Node("u", new Leaf("b")), new Leaf("c")));

            // By default only leaves are listed: a, b, c.
            Assert.Equal("a,b,c", Names(new HierarchicalCADObjectCollection(root)));
            // With false, inner nodes are listed before their children (t, then u, then b), but
            // root itself is not listed.
            Assert.Equal("a,t,u,b,c", Names(new HierarchicalCADObjectCollection(root, false)));
        }

        [Fact]
        public void Filtered_AndComposite()
        {
            var composite = new CompositeCADObjectCollection();
            composite.Add(new Node("x", new Leaf("a1"), new Leaf("b1")));
            composite.Add(new Node("y", new Leaf("a2")));

            var filtered = new FilteredCADObjectCollection(composite, o => o.Name.StartsWith("a"));

            // The composite lists the children of x and then of y, not x and y themselves.
            Assert.Equal("a1,b1,a2", Names(composite));
            Assert.Equal("a1,a2", Names(filtered));
            // A filter that rejects everything gives an empty enumeration, which joins to "".
            Assert.Equal("", Names(new FilteredCADObjectCollection(composite, o => false)));
        }

        [Fact]
        public void Enumerators_DisposeTheEnumeratorsTheyWrap()
        {
            var x = new Counted("x");

            Assert.Equal("x1", Names(new FilteredCADObjectCollection(x, o => true)));
            Assert.Equal(1, x.Disposed);
            var y = new Counted("y");
            var composite = new CompositeCADObjectCollection();
            composite.Add(x);
            composite.Add(y);
            Assert.Equal("x1,y1", Names(composite));
            Assert.Equal("x1,y1", Names(new HierarchicalCADObjectCollection(new Node("root", x, y))));
            // Each wrapper disposes the inner enumerator once per enumeration: x reaches 1 after
            // the filter, 2 after the composite and 3 after the hierarchy, and y reaches 1 and
            // then 2. Counted is itself a collection, so the hierarchy descends into x and y and
            // lists only their leaves.
            Assert.Equal(new[] { 3, 2 }, new[] { x.Disposed, y.Disposed });
        }
    }
}
