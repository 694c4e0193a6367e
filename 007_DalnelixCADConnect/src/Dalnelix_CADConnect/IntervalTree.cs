/*
 * Builds and queries a centered interval tree over integer interval ids whose ends come from an
 * IntervalAccessor. A build takes the same ids in two lists, one ordered by minimum ascending and
 * one by maximum descending, with inclusive start and end positions in each. It sets a pivot at
 * the median endpoint, moves the intervals containing the pivot into this node's two lists, and
 * passes the wholly lower and wholly upper runs to child nodes, so placed ids are erased from the
 * input lists. A query follows one child path and scans each visited node's lists, stopping early
 * on their order. Nodes also round-trip through a tagged binary stream, and Dispose frees lists
 * and children recursively.
 */
using System;

internal class IntervalTree : System.IDisposable
{
    /// <summary>
    /// Mean of the two middle endpoints of this node's intervals; a query below it descends into
    /// c_LowerChild, above it into c_UpperChild, and a query equal to it descends into neither.
    /// </summary>
    protected double c_PivotValue;
    /// <summary>
    /// Intervals kept at this node ordered by minimum ascending: in a split node those containing
    /// the pivot, in a leaf all of the node's intervals.
    /// </summary>
    protected IntervalList c_IntersectingIntervalsMinAscending;
    /// <summary>
    /// The same intervals as the previous list, ordered by maximum descending, so a search above
    /// the pivot can stop at the first maximum below the query value.
    /// </summary>
    protected IntervalList c_IntersectingIntervalsMaxDescending;
    /// <summary>
    /// Subtree of intervals lying entirely below the pivot; null when there are none or the node is
    /// a leaf.
    /// </summary>
    protected IntervalTree c_LowerChild;
    /// <summary>
    /// Subtree of intervals lying entirely above the pivot; null when there are none or the node is
    /// a leaf.
    /// </summary>
    protected IntervalTree c_UpperChild;
    public IntervalTree()
    {
        this.c_PivotValue = 0.0;
        this.c_IntersectingIntervalsMinAscending = new IntervalList();
        this.c_IntersectingIntervalsMaxDescending = new IntervalList();
        this.c_LowerChild = null;
        this.c_UpperChild = null;
    }

    /// <summary>
    /// Both position pairs are inclusive and must bracket the same iIntervalCount intervals in the
    /// two lists. Bounds are repointed as nodes are erased, so the ranges handed to children stay
    /// valid. iCurrentLevel starts at 1 and limits the splitting depth.
    /// </summary>
    protected virtual void BuildTree(IntervalAccessor accessor, IntervalList intervalsMinAscending, IntervalList intervalsMaxDescending, ListPosition minStartPosition, ListPosition minEndPosition, ListPosition maxStartPosition, ListPosition maxEndPosition, int iIntervalCount, XN_ProgressMonitor progressMonitor, int iCurrentLevel)
    {
        bool bMinExhausted = false;
        bool bMaxExhausted = false;
        ListPosition minPosition = minStartPosition;
        ListPosition maxPosition = maxEndPosition;
        // Merge the two orders into one ascending walk over all endpoints: minimums advance
        // forward from minStartPosition and, since the max list descends, maximums advance
        // backward from maxEndPosition, the smallest maximum.
        double minValue = accessor.GetIntervalMinimum(minPosition._Mynode._Value);
        double maxValue = accessor.GetIntervalMaximum(maxPosition._Mynode._Value);
        double previousValue = minValue;
        double currentValue = minValue;
        if (0 <= iIntervalCount)
        {
            // Taking count+1 endpoints leaves the count-th and (count+1)-th smallest in
            // previousValue and currentValue, the two middle values of the 2·count endpoints. E.g.
            // [0,2],[1,5],[3,4]: endpoints 0,1,2,3,4,5; four steps end with previous 2 and current
            // 3, so the pivot is 2.5.
            int iRemainingSteps = iIntervalCount + 1;
            do
            {
                previousValue = currentValue;
                // Take the maximum only when it is strictly smaller or the minimums have run out,
                // so ties go to the minimum. An exhausted side keeps its last value and is not
                // advanced again.
                if (!bMaxExhausted && (bMinExhausted || maxValue < minValue))
                {
                    currentValue = maxValue;
                    if (maxPosition.equal_to(ref maxStartPosition))
                    {
                        bMaxExhausted = true;
                    }
                    else
                    {
                        maxPosition--;
                        maxValue = accessor.GetIntervalMaximum(maxPosition._Mynode._Value);
                    }
                }
                else
                {
                    currentValue = minValue;
                    if (minPosition.equal_to(ref minEndPosition))
                    {
                        bMinExhausted = true;
                    }
                    else
                    {
                        minPosition++;
                        minValue = accessor.GetIntervalMinimum(minPosition._Mynode._Value);
                    }
                }
                iRemainingSteps--;
            }
            while (iRemainingSteps != 0);
        }
        this.c_PivotValue = (currentValue + previousValue) * 0.5;
        // Split only when more than 1000 intervals are in range and the depth is below 28 (the
        // root is level 1); otherwise this node becomes a leaf holding everything in range.
        if (iIntervalCount > 1000 && iCurrentLevel < 28)
        {
            // Walk the min list: it ascends by minimum, so the first interval starting above the
            // pivot ends the walk and everything after it in range is upper. Intervals reaching
            // the pivot are moved here; the rest, ending below it, stay in place as the lower run.
            bool bMinDone = false;
            minPosition = minStartPosition;
            int iLowerCount = 0;
            int iIntersectingCount = 0;
            ListPosition lastLowerPosition = minStartPosition;
            do
            {
                ListPosition endPosition = new ListPosition();
                endPosition._Mynode = intervalsMinAscending._Myhead;
                // Reaching the head sentinel means the walk has run off the end of the list.
                if (minPosition.equal_to(ref endPosition))
                {
                    break;
                }
                bool bAdvance = true;
                // The end bound is still processed, but it marks the last step, since going past
                // it would leave the range.
                if (minPosition.equal_to(ref minEndPosition))
                {
                    bMinDone = true;
                    bAdvance = false;
                }
                int interval = minPosition._Mynode._Value;
                minValue = accessor.GetIntervalMinimum(interval);
                maxValue = accessor.GetIntervalMaximum(interval);
                double pivotValue = this.c_PivotValue;
                if (minValue > pivotValue)
                {
                    break;
                }
                if (maxValue >= pivotValue)
                {
                    IntervalList intersectingIntervals = this.c_IntersectingIntervalsMinAscending;
                    // Appending at the end position keeps this list in ascending-minimum order,
                    // which the query relies on to stop early.
                    intersectingIntervals.insert_node(intersectingIntervals._Myhead, 1, interval);
                    iIntersectingCount++;
                    // Erasing the node would leave a range bound on a removed node, so which
                    // bounds it was is captured first and the bounds are repointed afterwards.
                    bool bWasStart = minPosition.equal_to(ref minStartPosition);
                    bool bWasEnd = minPosition.equal_to(ref minEndPosition);
                    ListNode node = intervalsMinAscending.get_node(minPosition);
                    ListPosition nextPosition = new ListPosition();
                    nextPosition._Mynode = intervalsMinAscending.erase_node(node);
                    minPosition = nextPosition;
                    if (bWasStart)
                    {
                        minStartPosition = nextPosition;
                    }
                    // When the last in-range node is erased, the end bound moves to the node
                    // before it, or to the node erase_node returned when that one is the list's
                    // first.
                    if (bWasEnd)
                    {
                        minEndPosition = nextPosition;
                        ListPosition firstPosition = intervalsMinAscending.begin();
                        if (!minEndPosition.equal_to(ref firstPosition))
                        {
                            minEndPosition--;
                        }
                    }
                }
                else
                {
                    // Because intersecting nodes are erased from the min list, the lower intervals
                    // left in it form one contiguous run from minStartPosition to
                    // lastLowerPosition.
                    iLowerCount++;
                    lastLowerPosition = minPosition;
                    if (bAdvance)
                    {
                        minPosition++;
                    }
                }
            }
            while (!bMinDone);
            ListPosition upperMinStartPosition = minStartPosition;
            // Upper intervals in the min list begin right after the last lower one; with no lower
            // interval they begin at minStartPosition, which has already been repointed past any
            // erased nodes.
            if (intervalsMinAscending._Mysize != 0 && iLowerCount > 0 && !lastLowerPosition.equal_to(ref minEndPosition))
            {
                upperMinStartPosition = lastLowerPosition;
                upperMinStartPosition++;
            }
            bool bMaxDone = false;
            maxPosition = maxStartPosition;
            int iUpperCount = 0;
            ListPosition lastUpperPosition = maxStartPosition;
            // Mirror walk over the max list from its largest maximum: it stops at the first
            // interval ending below the pivot, moves those starting at or below the pivot here,
            // and counts the rest as upper. Both walks test min ≤ pivot ≤ max, so they move the
            // same intervals.
            do
            {
                ListPosition endPosition = new ListPosition();
                endPosition._Mynode = intervalsMaxDescending._Myhead;
                if (maxPosition.equal_to(ref endPosition))
                {
                    break;
                }
                bool bAdvance = true;
                if (maxPosition.equal_to(ref maxEndPosition))
                {
                    bMaxDone = true;
                    bAdvance = false;
                }
                int interval = maxPosition._Mynode._Value;
                minValue = accessor.GetIntervalMinimum(interval);
                maxValue = accessor.GetIntervalMaximum(interval);
                double pivotValue = this.c_PivotValue;
                if (maxValue < pivotValue)
                {
                    break;
                }
                if (minValue <= pivotValue)
                {
                    IntervalList intersectingIntervals = this.c_IntersectingIntervalsMaxDescending;
                    intersectingIntervals.insert_node(intersectingIntervals._Myhead, 1, interval);
                    bool bWasStart = maxPosition.equal_to(ref maxStartPosition);
                    bool bWasEnd = maxPosition.equal_to(ref maxEndPosition);
                    ListNode node = intervalsMaxDescending.get_node(maxPosition);
                    ListPosition nextPosition = new ListPosition();
                    nextPosition._Mynode = intervalsMaxDescending.erase_node(node);
                    maxPosition = nextPosition;
                    if (bWasStart)
                    {
                        maxStartPosition = nextPosition;
                    }
                    if (bWasEnd)
                    {
                        maxEndPosition = nextPosition;
                        ListPosition firstPosition = intervalsMaxDescending.begin();
                        if (!maxEndPosition.equal_to(ref firstPosition))
                        {
                            maxEndPosition--;
                        }
                    }
                }
                else
                {
                    iUpperCount++;
                    lastUpperPosition = maxPosition;
                    if (bAdvance)
                    {
                        maxPosition++;
                    }
                }
            }
            while (!bMaxDone);
            ListPosition lowerMaxStartPosition = maxStartPosition;
            // In the max list the lower intervals follow the upper run and end at maxEndPosition.
            if (intervalsMaxDescending._Mysize != 0 && iUpperCount > 0 && !lastUpperPosition.equal_to(ref maxEndPosition))
            {
                lowerMaxStartPosition = lastUpperPosition;
                lowerMaxStartPosition++;
            }
            // Progress is reported as the number of intervals placed at this node; each child
            // reports its own.
            if (progressMonitor != null && iIntersectingCount > 0)
            {
                progressMonitor.MonitorProgress(iIntersectingCount);
            }
            if (iLowerCount > 0)
            {
                // Each child gets the inclusive sub-ranges of both lists that hold only its
                // intervals, along with the count found by the walks above.
                this.c_LowerChild = this.CreateChildNode(accessor, intervalsMinAscending, intervalsMaxDescending, minStartPosition, lastLowerPosition, lowerMaxStartPosition, maxEndPosition, iLowerCount, progressMonitor, iCurrentLevel + 1);
            }
            if (iUpperCount > 0)
            {
                this.c_UpperChild = this.CreateChildNode(accessor, intervalsMinAscending, intervalsMaxDescending, upperMinStartPosition, minEndPosition, maxStartPosition, lastUpperPosition, iUpperCount, progressMonitor, iCurrentLevel + 1);
            }
        }
        else
        {
            // Leaf: move every in-range interval into this node's lists in walk order, so both
            // lists stay sorted and the input ranges are emptied.
            int iStoredCount = 0;
            bool bMinDone = false;
            minPosition = minStartPosition;
            do
            {
                ListPosition endPosition = new ListPosition();
                endPosition._Mynode = intervalsMinAscending._Myhead;
                if (minPosition.equal_to(ref endPosition))
                {
                    break;
                }
                if (minPosition.equal_to(ref minEndPosition))
                {
                    bMinDone = true;
                }
                int interval = minPosition._Mynode._Value;
                IntervalList intersectingIntervals = this.c_IntersectingIntervalsMinAscending;
                intersectingIntervals.insert_node(intersectingIntervals._Myhead, 1, interval);
                ListNode node = intervalsMinAscending.get_node(minPosition);
                ListPosition nextPosition = new ListPosition();
                nextPosition._Mynode = intervalsMinAscending.erase_node(node);
                minPosition = nextPosition;
                iStoredCount++;
            }
            while (!bMinDone);
            // The max walk stores the same intervals in descending-maximum order; only the min
            // walk counts them.
            bool bMaxDone = false;
            maxPosition = maxStartPosition;
            do
            {
                ListPosition endPosition = new ListPosition();
                endPosition._Mynode = intervalsMaxDescending._Myhead;
                if (maxPosition.equal_to(ref endPosition))
                {
                    break;
                }
                if (maxPosition.equal_to(ref maxEndPosition))
                {
                    bMaxDone = true;
                }
                int interval = maxPosition._Mynode._Value;
                IntervalList intersectingIntervals = this.c_IntersectingIntervalsMaxDescending;
                intersectingIntervals.insert_node(intersectingIntervals._Myhead, 1, interval);
                ListNode node = intervalsMaxDescending.get_node(maxPosition);
                ListPosition nextPosition = new ListPosition();
                nextPosition._Mynode = intervalsMaxDescending.erase_node(node);
                maxPosition = nextPosition;
            }
            while (!bMaxDone);
            if (progressMonitor != null && iStoredCount > 0)
            {
                progressMonitor.MonitorProgress(iStoredCount);
            }
        }
    }

    /// <summary>
    /// Public entry that starts a build at level 1. The input lists are consumed, because every
    /// placed id is erased from them.
    /// </summary>
    public virtual void BuildTree(IntervalAccessor accessor, IntervalList intervalsMinAscending, IntervalList intervalsMaxDescending, ListPosition minStartPosition, ListPosition minEndPosition, ListPosition maxStartPosition, ListPosition maxEndPosition, int iIntervalCount, XN_ProgressMonitor progressMonitor)
    {
        this.BuildTree(accessor, intervalsMinAscending, intervalsMaxDescending, minStartPosition, minEndPosition, maxStartPosition, maxEndPosition, iIntervalCount, progressMonitor, 1);
    }

    /// <summary>
    /// Disposes both lists and both subtrees recursively, nulling each field so that a second call
    /// skips it.
    /// </summary>
    private void DisposeMembers()
    {
        IntervalList intervalsMinAscending = this.c_IntersectingIntervalsMinAscending;
        if (intervalsMinAscending != null)
        {
            ((System.IDisposable)intervalsMinAscending).Dispose();
            this.c_IntersectingIntervalsMinAscending = null;
        }
        IntervalList intervalsMaxDescending = this.c_IntersectingIntervalsMaxDescending;
        if (intervalsMaxDescending != null)
        {
            ((System.IDisposable)intervalsMaxDescending).Dispose();
            this.c_IntersectingIntervalsMaxDescending = null;
        }
        IntervalTree lowerChild = this.c_LowerChild;
        if (lowerChild != null)
        {
            lowerChild.Dispose();
            this.c_LowerChild = null;
        }
        IntervalTree upperChild = this.c_UpperChild;
        if (upperChild != null)
        {
            upperChild.Dispose();
            this.c_UpperChild = null;
        }
    }

    /// <summary>
    /// Returns how many intervals contain valueToIntersect (ends inclusive) and appends their ids
    /// to outputList after those found deeper in the tree. A value equal to the pivot searches no
    /// child, because every interval containing the pivot is held at this node.
    /// </summary>
    public virtual int FindAllIntersectingIntervals(IntervalAccessor accessor, double valueToIntersect, IntervalList outputList)
    {
        double pivotValue = this.c_PivotValue;
        IntervalTree node = null;
        if (valueToIntersect < pivotValue)
        {
            node = this.c_LowerChild;
        }
        else if (valueToIntersect > pivotValue)
        {
            node = this.c_UpperChild;
        }
        int iFoundCount;
        if (node == null)
        {
            iFoundCount = 0;
        }
        else
        {
            iFoundCount = node.FindAllIntersectingIntervals(accessor, valueToIntersect, outputList);
        }
        // At or below the pivot, scan by ascending minimum and stop at the first minimum above the
        // value. The maximum is still checked because leaf lists hold intervals that need not
        // reach the pivot. E.g. pivot 2.5, value 1: [1,5] has min 1 ≤ 1 and max 5 ≥ 1, so it is
        // added.
        if (valueToIntersect <= this.c_PivotValue)
        {
            ListPosition position = this.c_IntersectingIntervalsMinAscending.begin();
            while (true)
            {
                ListPosition endPosition = new ListPosition();
                endPosition._Mynode = this.c_IntersectingIntervalsMinAscending._Myhead;
                if (position.equal_to(ref endPosition))
                {
                    break;
                }
                int interval = position._Mynode._Value;
                double intervalMinimum = accessor.GetIntervalMinimum(interval);
                double intervalMaximum = accessor.GetIntervalMaximum(interval);
                if (intervalMinimum > valueToIntersect)
                {
                    break;
                }
                if (intervalMaximum >= valueToIntersect)
                {
                    outputList.insert_node(outputList._Myhead, 1, interval);
                    iFoundCount++;
                }
                position++;
            }
        }
        else
        {
            // Above the pivot, the mirror scan by descending maximum stops at the first maximum
            // below the value and checks each minimum.
            ListPosition position = this.c_IntersectingIntervalsMaxDescending.begin();
            while (true)
            {
                ListPosition endPosition = new ListPosition();
                endPosition._Mynode = this.c_IntersectingIntervalsMaxDescending._Myhead;
                if (position.equal_to(ref endPosition))
                {
                    break;
                }
                int interval = position._Mynode._Value;
                double intervalMinimum = accessor.GetIntervalMinimum(interval);
                if (accessor.GetIntervalMaximum(interval) < valueToIntersect)
                {
                    break;
                }
                if (intervalMinimum <= valueToIntersect)
                {
                    outputList.insert_node(outputList._Myhead, 1, interval);
                    iFoundCount++;
                }
                position++;
            }
        }
        return iFoundCount;
    }
    /// <summary>
    /// Node layout: start tag and version byte, pivot, the two lists when non-empty, each child
    /// when present (its tag followed by a nested node), and an end tag, so subtrees are written
    /// depth-first.
    /// </summary>
    public virtual void WriteToStream(System.IO.BinaryWriter writer)
    {
        this.WriteNodeHeader(writer);
        this.WritePivotValue(writer);
        this.WriteIntervalsMinAscending(writer);
        this.WriteIntervalsMaxDescending(writer);
        this.WriteLowerChild(writer);
        this.WriteUpperChild(writer);
        this.WriteNodeEnd(writer);
    }

    /// <summary>
    /// Reads sections by tag in any order until the end tag, and succeeds only if a pivot section
    /// was seen. A failed section or an unknown tag stops the read with false; running out of
    /// stream raises BinaryReader's end-of-stream exception instead.
    /// </summary>
    public virtual bool ReadFromStream(System.IO.BinaryReader reader)
    {
        if (!this.ReadNodeHeader(reader))
        {
            return false;
        }
        bool bPivotRead = false;
        while (true)
        {
            IntervalTreeFileSectionType sectionType = (IntervalTreeFileSectionType)reader.ReadUInt16();
            switch (sectionType)
            {
                case IntervalTreeFileSectionType.C_INTERVAL_TREE_END_NODE:
                    return bPivotRead;
                case IntervalTreeFileSectionType.C_INTERVAL_TREE_PIVOT_VALUE:
                    if (!this.ReadPivotValue(reader))
                    {
                        return false;
                    }
                    bPivotRead = true;
                    break;
                case IntervalTreeFileSectionType.C_INTERVAL_TREE_INTERVALS_MIN_ASCENDING:
                    if (!this.ReadIntervalsMinAscending(reader))
                    {
                        return false;
                    }
                    break;
                case IntervalTreeFileSectionType.C_INTERVAL_TREE_INTERVALS_MAX_DESCENDING:
                    if (!this.ReadIntervalsMaxDescending(reader))
                    {
                        return false;
                    }
                    break;
                case IntervalTreeFileSectionType.C_INTERVAL_TREE_LOWER_CHILD_NODE:
                    if (!this.ReadLowerChild(reader))
                    {
                        return false;
                    }
                    break;
                case IntervalTreeFileSectionType.C_INTERVAL_TREE_UPPER_CHILD_NODE:
                    if (!this.ReadUpperChild(reader))
                    {
                        return false;
                    }
                    break;
                default:
                    if (!this.ReadUnknownSection(reader, (ushort)sectionType))
                    {
                        return false;
                    }
                    break;
            }
        }
    }

    /// <summary>
    /// Factory hook that lets subclasses build children of their own type; the base builds a plain
    /// IntervalTree.
    /// </summary>
    protected virtual IntervalTree CreateChildNode(IntervalAccessor accessor, IntervalList intervalsMinAscending, IntervalList intervalsMaxDescending, ListPosition minStartPosition, ListPosition minEndPosition, ListPosition maxStartPosition, ListPosition maxEndPosition, int iIntervalCount, XN_ProgressMonitor progressMonitor, int iChildLevel)
    {
        IntervalTree childNode = new IntervalTree();
        childNode.BuildTree(accessor, intervalsMinAscending, intervalsMaxDescending, minStartPosition, minEndPosition, maxStartPosition, maxEndPosition, iIntervalCount, progressMonitor, iChildLevel);
        return childNode;
    }

    /// <summary>
    /// Version byte 1 marks a one-axis node; ReadNodeHeader rejects any other value.
    /// </summary>
    protected virtual void WriteNodeHeader(System.IO.BinaryWriter writer)
    {
        writer.Write((ushort)IntervalTreeFileSectionType.C_INTERVAL_TREE_START_NODE);
        writer.Write((byte)1);
    }

    protected virtual void WriteNodeEnd(System.IO.BinaryWriter writer)
    {
        writer.Write((ushort)IntervalTreeFileSectionType.C_INTERVAL_TREE_END_NODE);
    }

    protected virtual void WritePivotValue(System.IO.BinaryWriter writer)
    {
        writer.Write((ushort)IntervalTreeFileSectionType.C_INTERVAL_TREE_PIVOT_VALUE);
        writer.Write(this.c_PivotValue);
    }

    /// <summary>
    /// Skipped when empty, so a node read back keeps the empty list it was constructed with. The
    /// count precedes the ids, which are written in list order.
    /// </summary>
    protected virtual void WriteIntervalsMinAscending(System.IO.BinaryWriter writer)
    {
        if (this.c_IntersectingIntervalsMinAscending._Mysize > 0)
        {
            writer.Write((ushort)IntervalTreeFileSectionType.C_INTERVAL_TREE_INTERVALS_MIN_ASCENDING);
            writer.Write(this.c_IntersectingIntervalsMinAscending._Mysize);
            ListPosition position = this.c_IntersectingIntervalsMinAscending.begin();
            while (true)
            {
                ListPosition endPosition = new ListPosition();
                endPosition._Mynode = this.c_IntersectingIntervalsMinAscending._Myhead;
                if (position.equal_to(ref endPosition))
                {
                    break;
                }
                int value = position._Mynode._Value;
                writer.Write(value);
                position++;
            }
        }
    }

    protected virtual void WriteIntervalsMaxDescending(System.IO.BinaryWriter writer)
    {
        if (this.c_IntersectingIntervalsMaxDescending._Mysize > 0)
        {
            writer.Write((ushort)IntervalTreeFileSectionType.C_INTERVAL_TREE_INTERVALS_MAX_DESCENDING);
            writer.Write(this.c_IntersectingIntervalsMaxDescending._Mysize);
            ListPosition position = this.c_IntersectingIntervalsMaxDescending.begin();
            while (true)
            {
                ListPosition endPosition = new ListPosition();
                endPosition._Mynode = this.c_IntersectingIntervalsMaxDescending._Myhead;
                if (position.equal_to(ref endPosition))
                {
                    break;
                }
                int value = position._Mynode._Value;
                writer.Write(value);
                position++;
            }
        }
    }

    protected virtual void WriteLowerChild(System.IO.BinaryWriter writer)
    {
        bool flag = this.c_LowerChild != null;
        if (flag)
        {
            writer.Write((ushort)IntervalTreeFileSectionType.C_INTERVAL_TREE_LOWER_CHILD_NODE);
            this.c_LowerChild.WriteToStream(writer);
        }
    }

    protected virtual void WriteUpperChild(System.IO.BinaryWriter writer)
    {
        bool flag = this.c_UpperChild != null;
        if (flag)
        {
            writer.Write((ushort)IntervalTreeFileSectionType.C_INTERVAL_TREE_UPPER_CHILD_NODE);
            this.c_UpperChild.WriteToStream(writer);
        }
    }

    /// <summary>
    /// Consumes the tag and, only when it matches, the version byte.
    /// </summary>
    protected virtual bool ReadNodeHeader(System.IO.BinaryReader reader)
    {
        bool flag = reader.ReadUInt16() != (ushort)IntervalTreeFileSectionType.C_INTERVAL_TREE_START_NODE;
        bool result;
        if (flag)
        {
            result = false;
        }
        else
        {
            bool flag2 = reader.ReadByte() == 1;
            result = flag2;
        }
        return result;
    }

    protected virtual bool ReadPivotValue(System.IO.BinaryReader reader)
    {
        this.c_PivotValue = reader.ReadDouble();
        return true;
    }

    /// <summary>
    /// A negative count fails the read; otherwise the existing contents are cleared and ids are
    /// appended in stream order, restoring the written ordering.
    /// </summary>
    protected virtual bool ReadIntervalsMinAscending(System.IO.BinaryReader reader)
    {
        int iCount = reader.ReadInt32();
        if (iCount < 0)
        {
            return false;
        }
        this.c_IntersectingIntervalsMinAscending.clear();
        for (int i = 0; i < iCount; i++)
        {
            int interval = reader.ReadInt32();
            IntervalList intersectingIntervals = this.c_IntersectingIntervalsMinAscending;
            intersectingIntervals.insert_node(intersectingIntervals._Myhead, 1, interval);
        }
        return true;
    }

    protected virtual bool ReadIntervalsMaxDescending(System.IO.BinaryReader reader)
    {
        int iCount = reader.ReadInt32();
        if (iCount < 0)
        {
            return false;
        }
        this.c_IntersectingIntervalsMaxDescending.clear();
        for (int i = 0; i < iCount; i++)
        {
            int interval = reader.ReadInt32();
            IntervalList intersectingIntervals = this.c_IntersectingIntervalsMaxDescending;
            intersectingIntervals.insert_node(intersectingIntervals._Myhead, 1, interval);
        }
        return true;
    }

    /// <summary>
    /// The child is attached before it is read, so it stays linked even if its read fails.
    /// </summary>
    protected virtual bool ReadLowerChild(System.IO.BinaryReader reader)
    {
        IntervalTree childNode = new IntervalTree();
        this.c_LowerChild = childNode;
        return childNode.ReadFromStream(reader);
    }

    protected virtual bool ReadUpperChild(System.IO.BinaryReader reader)
    {
        IntervalTree childNode = new IntervalTree();
        this.c_UpperChild = childNode;
        return childNode.ReadFromStream(reader);
    }

    /// <summary>
    /// The base format has no extra sections, so any unknown tag fails the read; subclasses
    /// override this to accept their own tags.
    /// </summary>
    protected virtual bool ReadUnknownSection(System.IO.BinaryReader reader, ushort usSectionType)
    {
        return false;
    }

    protected virtual void Dispose(bool disposing)
    {
        this.DisposeMembers();
    }
    /// <summary>
    /// Disposes the whole subtree, then suppresses finalization.
    /// </summary>
    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// ushort tags that open each section of the stream format; the 2D subclass adds 201 outside
    /// this range.
    /// </summary>
    public enum IntervalTreeFileSectionType
    {
        C_INTERVAL_TREE_START_NODE = 101,
        C_INTERVAL_TREE_END_NODE = 102,
        C_INTERVAL_TREE_PIVOT_VALUE = 103,
        C_INTERVAL_TREE_INTERVALS_MIN_ASCENDING = 104,
        C_INTERVAL_TREE_INTERVALS_MAX_DESCENDING = 105,
        C_INTERVAL_TREE_LOWER_CHILD_NODE = 106,
        C_INTERVAL_TREE_UPPER_CHILD_NODE = 107
    }
}
