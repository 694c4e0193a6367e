/*
 * Checks the one- and two-dimensional interval trees against a plain scan over random intervals
 * with whole-number ends, and checks that both trees give the same answers after a round trip
 * through a binary stream. Each test draws its intervals from a Random with a fixed seed, so every
 * run sees the same data. Build prepares the two sorted index lists and their end positions that
 * BuildTree takes. Query and Query2D gather each tree's hits into a sorted list, so they compare
 * directly with the ascending indices BruteForce returns. The last test checks that a 2D tree
 * returns false when asked to read a 1D tree's stream.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

public class IntervalTreeTests
{
    /// <summary>
    /// Serves interval ends from two parallel arrays indexed by interval number; both arrays need
    /// at least as many entries as the count given to the tree, or indexing throws.
    /// </summary>
    private class ArrayAccessor : IntervalAccessor
    {
        private readonly double[] minima;
        private readonly double[] maxima;

        public ArrayAccessor(double[] minima, double[] maxima)
        {
            this.minima = minima;
            this.maxima = maxima;
        }

        public override double GetIntervalMinimum(int interval) => this.minima[interval];

        public override double GetIntervalMaximum(int interval) => this.maxima[interval];
    }

    /// <summary>
    /// Records every count the tree reports while building, so a test can check the total and how
    /// many reports there were.
    /// </summary>
    private class CountingMonitor : XN_ProgressMonitor
    {
        public readonly List<int> Counts = new List<int>();

        public override void MonitorProgress(int iCount) => this.Counts.Add(iCount);
    }

    // Random intervals with whole-number ends, so that queries also hit ends exactly.
    private static ArrayAccessor MakeIntervals(Random random, int count)
    {
        double[] minima = new double[count];
        double[] maxima = new double[count];
        for (int i = 0; i < count; i++)
        {
            minima[i] = random.Next(0, 1000);
            // Random.Next excludes its upper bound, so minima run 0 to 999, widths 0 to 59 and
            // maxima at most 1058; a width of 0 gives a point interval.
            maxima[i] = minima[i] + random.Next(0, 60);
        }
        return new ArrayAccessor(minima, maxima);
    }

    // The host's part: lists of all intervals sorted by minimum ascending and by maximum descending, and their ends.
    private static void Build(Action<IntervalList, IntervalList, ListPosition, ListPosition, ListPosition, ListPosition> build, IntervalAccessor accessor, int count)
    {
        IntervalList minAscending = new IntervalList();
        IntervalList maxDescending = new IntervalList();
        for (int i = 0; i < count; i++)
        {
            // Both lists start out holding every index 0 to count-1; anl then puts each in the
            // order the accessor's predicate sets.
            minAscending.insert_node(minAscending._Myhead, 1, i);
            maxDescending.insert_node(maxDescending._Myhead, 1, i);
        }
        minAscending.anl(accessor.MinOrderPredicate);
        maxDescending.anl(accessor.MaxOrderPredicate);
        // Unlike ToList, which stops at the head itself, the end positions handed to BuildTree are
        // the head stepped back once with the decrement operator.
        ListPosition minEnd = new ListPosition { _Mynode = minAscending._Myhead };
        minEnd--;
        ListPosition maxEnd = new ListPosition { _Mynode = maxDescending._Myhead };
        maxEnd--;
        build(minAscending, maxDescending, minAscending.begin(), minEnd, maxDescending.begin(), maxEnd);
    }

    private static List<int> ToList(IntervalList list)
    {
        List<int> values = new List<int>();
        ListPosition end = new ListPosition { _Mynode = list._Myhead };
        for (ListPosition position = list.begin(); !position.equal_to(ref end); position++)
        {
            values.Add(position._Mynode._Value);
        }
        // Sorting makes the comparison independent of the order in which the tree hands back its
        // hits.
        values.Sort();
        return values;
    }

    private static List<int> Query(IntervalTree tree, IntervalAccessor accessor, double value)
    {
        IntervalList found = new IntervalList();
        int count = tree.FindAllIntersectingIntervals(accessor, value, found);
        // The count the query returns must match the number of entries it added to the list.
        Assert.Equal(found._Mysize, count);
        return ToList(found);
    }

    private static List<int> Query2D(IntervalTree2D tree, IntervalAccessor x, IntervalAccessor y, double valueX, double valueY)
    {
        IntervalList found = new IntervalList();
        int count = tree.FindAllIntersectingIntervals(x, y, valueX, valueY, found);
        Assert.Equal(found._Mysize, count);
        return ToList(found);
    }

    private static List<int> BruteForce(IntervalAccessor accessor, int count, double value)
    {
        // Both ends are inclusive, so a value equal to an interval's minimum or maximum counts as
        // a hit.
        return Enumerable.Range(0, count).Where(i => accessor.GetIntervalMinimum(i) <= value && accessor.GetIntervalMaximum(i) >= value).ToList();
    }

    [Fact]
    public void IntervalTreeFindsTheIntervalsABruteForceCheckFinds()
    {
        Random random = new Random(7);
        ArrayAccessor accessor = MakeIntervals(random, 3000);
        IntervalTree tree = new IntervalTree();
        CountingMonitor monitor = new CountingMonitor();
        // The lambda passes the prepared lists and positions to the 1D tree's BuildTree, with the
        // interval count and the counting monitor.
        Build((minA, maxD, minS, minE, maxS, maxE) => tree.BuildTree(accessor, minA, maxD, minS, minE, maxS, maxE, 3000, monitor), accessor, 3000);

        // Each interval is stored in exactly one node, and more than 1,000 intervals make the tree split.
        Assert.Equal(3000, monitor.Counts.Sum());
        Assert.True(monitor.Counts.Count > 2);
        for (int i = 0; i < 300; i++)
        {
            // Even rounds use whole numbers from -10 to 1069, which hit interval ends exactly and
            // also probe outside the data range of 0 to 1058; odd rounds use fractional values
            // from -10 to 1070.
            double value = i % 2 == 0 ? random.Next(-10, 1070) : random.NextDouble() * 1080 - 10;
            Assert.Equal(BruteForce(accessor, 3000, value), Query(tree, accessor, value));
        }
    }

    [Fact]
    public void IntervalTree2DFindsTheBoxesThatHoldAPoint()
    {
        Random random = new Random(11);
        ArrayAccessor x = MakeIntervals(random, 2500);
        ArrayAccessor y = MakeIntervals(random, 2500);
        IntervalTree2D tree = new IntervalTree2D();
        // Only x's lists are sorted and passed; y goes in as a second accessor, and a null monitor
        // is passed.
        Build((minA, maxD, minS, minE, maxS, maxE) => tree.BuildTree(x, y, minA, maxD, minS, minE, maxS, maxE, 2500, null), x, 2500);

        int hits = 0;
        for (int i = 0; i < 400; i++)
        {
            double valueX = random.Next(0, 1060);
            double valueY = random.NextDouble() * 1060;
            // A box holds the point when its x interval holds valueX and its y interval holds
            // valueY.
            List<int> expected = BruteForce(x, 2500, valueX).Where(b => y.GetIntervalMinimum(b) <= valueY && y.GetIntervalMaximum(b) >= valueY).ToList();
            Assert.Equal(expected, Query2D(tree, x, y, valueX, valueY));
            hits += expected.Count;
        }
        // Makes sure the comparisons were not made mostly on empty results.
        Assert.True(hits > 100);
    }

    [Fact]
    public void TreesReadBackFromAStreamAnswerAsTheOriginals()
    {
        Random random = new Random(3);
        ArrayAccessor x = MakeIntervals(random, 1500);
        ArrayAccessor y = MakeIntervals(random, 1500);
        IntervalTree tree = new IntervalTree();
        Build((minA, maxD, minS, minE, maxS, maxE) => tree.BuildTree(x, minA, maxD, minS, minE, maxS, maxE, 1500, null), x, 1500);
        IntervalTree2D tree2D = new IntervalTree2D();
        Build((minA, maxD, minS, minE, maxS, maxE) => tree2D.BuildTree(x, y, minA, maxD, minS, minE, maxS, maxE, 1500, null), x, 1500);

        MemoryStream stream = new MemoryStream();
        BinaryWriter writer = new BinaryWriter(stream);
        tree.WriteToStream(writer);
        // Both trees go into one stream and must be read back in the same order.
        tree2D.WriteToStream(writer);
        stream.Position = 0;
        BinaryReader reader = new BinaryReader(stream);
        IntervalTree readTree = new IntervalTree();
        IntervalTree2D readTree2D = new IntervalTree2D();
        Assert.True(readTree.ReadFromStream(reader));
        Assert.True(readTree2D.ReadFromStream(reader));
        // The two reads together must use up exactly what was written.
        Assert.Equal(stream.Length, stream.Position);

        for (int i = 0; i < 100; i++)
        {
            double valueX = random.Next(0, 1060);
            double valueY = random.Next(0, 1060);
            // The trees that were read back are compared with the originals, not with a
            // brute-force scan.
            Assert.Equal(Query(tree, x, valueX), Query(readTree, x, valueX));
            Assert.Equal(Query2D(tree2D, x, y, valueX, valueY), Query2D(readTree2D, x, y, valueX, valueY));
        }
    }

    [Fact]
    public void A2DTreeDoesNotReadA1DTreesStream()
    {
        // The intervals are [0,10] and [5,6]; 5.5 lies in both, so the query returns {0, 1}.
        ArrayAccessor x = new ArrayAccessor(new[] { 0.0, 5.0 }, new[] { 10.0, 6.0 });
        IntervalTree tree = new IntervalTree();
        Build((minA, maxD, minS, minE, maxS, maxE) => tree.BuildTree(x, minA, maxD, minS, minE, maxS, maxE, 2, null), x, 2);
        Assert.Equal(new List<int> { 0, 1 }, Query(tree, x, 5.5));

        MemoryStream stream = new MemoryStream();
        tree.WriteToStream(new BinaryWriter(stream));
        stream.Position = 0;
        Assert.False(new IntervalTree2D().ReadFromStream(new BinaryReader(stream)));
    }
}
