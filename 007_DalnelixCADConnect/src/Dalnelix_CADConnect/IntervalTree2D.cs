/// <summary>
/// Extends the interval tree to two axes: nodes are built on X as in the base class, and each node
/// then builds a separate one-axis tree on Y over the intervals it holds. A 2D query descends by X,
/// queries each visited node's Y tree with the Y value, and keeps only hits whose X range also
/// contains the X value. The Y accessor must be set through the accessor-pair BuildTree before the
/// shared build runs, and CreateChildNode passes it to each 2D child. Serialization writes the Y
/// tree in place of the node's lists, under header version 2.
/// </summary>
internal class IntervalTree2D : IntervalTree
{
    /// <summary>
    /// Y-axis accessor used for this node's Y tree and handed to children; when it is null, the
    /// node skips building a Y tree.
    /// </summary>
    protected IntervalAccessor c_accessorY;
    /// <summary>
    /// One-axis tree over this node's intervals, keyed on Y; null when none was built or read.
    /// </summary>
    protected IntervalTree c_IntervalTreeY;

    public IntervalTree2D()
    {
        this.c_accessorY = null;
    }
    /// <summary>
    /// Clears the accessor and disposes the Y tree, nulling the field so that a repeat call does
    /// nothing to it.
    /// </summary>
    private void ReleaseTreeY()
    {
        this.c_accessorY = null;
        IntervalTree intervalTreeY = this.c_IntervalTreeY;
        if (intervalTreeY != null)
        {
            intervalTreeY.Dispose();
            this.c_IntervalTreeY = null;
        }
    }

    /// <summary>
    /// Runs the X build, which creates children through CreateChildNode, then builds a Y tree only
    /// when an accessor is set and both node lists are non-empty. The lists are passed to anl with
    /// the Y predicates, and the Y build then takes their full ranges and erases ids from them as
    /// it places them. No progress monitor is passed for Y, so progress counts only X placements.
    /// </summary>
    protected override void BuildTree(IntervalAccessor accessor, IntervalList intervalsMinAscending, IntervalList intervalsMaxDescending, ListPosition minStartPosition, ListPosition minEndPosition, ListPosition maxStartPosition, ListPosition maxEndPosition, int iIntervalCount, XN_ProgressMonitor progressMonitor, int iCurrentLevel)
    {
        base.BuildTree(accessor, intervalsMinAscending, intervalsMaxDescending, minStartPosition, minEndPosition, maxStartPosition, maxEndPosition, iIntervalCount, progressMonitor, iCurrentLevel);
        bool flag = this.c_accessorY != null && this.c_IntersectingIntervalsMinAscending._Mysize != 0 && this.c_IntersectingIntervalsMaxDescending._Mysize != 0;
        if (flag)
        {
            this.c_IntervalTreeY = new IntervalTree();
            this.c_IntersectingIntervalsMinAscending.anl(new IntervalAccessor.IntervalPredicate(this.c_accessorY.MinOrderPredicate));
            this.c_IntersectingIntervalsMaxDescending.anl(new IntervalAccessor.IntervalPredicate(this.c_accessorY.MaxOrderPredicate));
            // Stepping back from the head sentinel gives the last element, so each range covers
            // the whole list inclusively.
            ListPosition minEndPositionY = new ListPosition();
            minEndPositionY._Mynode = this.c_IntersectingIntervalsMinAscending._Myhead;
            minEndPositionY--;
            ListPosition maxEndPositionY = new ListPosition();
            maxEndPositionY._Mynode = this.c_IntersectingIntervalsMaxDescending._Myhead;
            maxEndPositionY--;
            ListPosition maxStartPositionY = this.c_IntersectingIntervalsMaxDescending.begin();
            ListPosition minStartPositionY = this.c_IntersectingIntervalsMinAscending.begin();
            IntervalList intersectingIntervalsMinAscending = this.c_IntersectingIntervalsMinAscending;
            this.c_IntervalTreeY.BuildTree(this.c_accessorY, intersectingIntervalsMinAscending, this.c_IntersectingIntervalsMaxDescending, minStartPositionY, minEndPositionY, maxStartPositionY, maxEndPositionY, intersectingIntervalsMinAscending._Mysize, null);
        }
    }

    /// <summary>
    /// Stores the Y accessor first, since the overridden BuildTree called next reads it.
    /// </summary>
    protected virtual void BuildTree(IntervalAccessor accessorX, IntervalAccessor accessorY, IntervalList intervalsMinAscendingX, IntervalList intervalsMaxDescendingX, ListPosition minStartPosition, ListPosition minEndPosition, ListPosition maxStartPosition, ListPosition maxEndPosition, int iIntervalCount, XN_ProgressMonitor progressMonitor, int iCurrentLevel)
    {
        this.c_accessorY = accessorY;
        this.BuildTree(accessorX, intervalsMinAscendingX, intervalsMaxDescendingX, minStartPosition, minEndPosition, maxStartPosition, maxEndPosition, iIntervalCount, progressMonitor, iCurrentLevel);
    }

    /// <summary>
    /// Public entry that starts at level 1; as in the base class, the X lists are consumed.
    /// </summary>
    public virtual void BuildTree(IntervalAccessor accessorX, IntervalAccessor accessorY, IntervalList intervalsMinAscendingX, IntervalList intervalsMaxDescendingX, ListPosition minStartPosition, ListPosition minEndPosition, ListPosition maxStartPosition, ListPosition maxEndPosition, int iIntervalCount, XN_ProgressMonitor progressMonitor)
    {
        this.BuildTree(accessorX, accessorY, intervalsMinAscendingX, intervalsMaxDescendingX, minStartPosition, minEndPosition, maxStartPosition, maxEndPosition, iIntervalCount, progressMonitor, 1);
    }

    /// <summary>
    /// Returns the count of intervals containing the point (valueX, valueY), ends inclusive,
    /// appending ids after those found in the X child on valueX's side. The Y tree yields
    /// candidates containing valueY, and each must also contain valueX, since a node's intervals
    /// need only reach its X pivot, and in a leaf they need not reach even that.
    /// </summary>
    public virtual int FindAllIntersectingIntervals(IntervalAccessor accessorX, IntervalAccessor accessorY, double valueX, double valueY, IntervalList outputList)
    {
        double pivotValue = base.c_PivotValue;
        IntervalTree2D node = null;
        if (valueX < pivotValue)
        {
            // The as cast yields null for a child that is not 2D, which ends the descent.
            node = (base.c_LowerChild as IntervalTree2D);
        }
        else if (valueX > pivotValue)
        {
            node = (base.c_UpperChild as IntervalTree2D);
        }
        int iFoundCount;
        if (node == null)
        {
            iFoundCount = 0;
        }
        else
        {
            iFoundCount = node.FindAllIntersectingIntervals(accessorX, accessorY, valueX, valueY, outputList);
        }
        bool flag = this.c_IntervalTreeY != null;
        if (flag)
        {
            IntervalList intervalsY = new IntervalList();
            this.c_IntervalTreeY.FindAllIntersectingIntervals(accessorY, valueY, intervalsY);
            ListPosition position = intervalsY.begin();
            while (true)
            {
                ListPosition endPosition = new ListPosition();
                endPosition._Mynode = intervalsY._Myhead;
                if (position.equal_to(ref endPosition))
                {
                    break;
                }
                int interval = position._Mynode._Value;
                double intervalMinimum = accessorX.GetIntervalMinimum(interval);
                double intervalMaximum = accessorX.GetIntervalMaximum(interval);
                if (intervalMinimum <= valueX && intervalMaximum >= valueX)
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
    /// Plain one-axis X search over the base lists and children; Y is not consulted.
    /// </summary>
    public override int FindAllIntersectingIntervals(IntervalAccessor accessor, double valueToIntersect, IntervalList outputList)
    {
        return base.FindAllIntersectingIntervals(accessor, valueToIntersect, outputList);
    }

    /// <summary>
    /// Same layout as the base class, except that the Y tree section replaces the two lists and the
    /// header version is 2.
    /// </summary>
    public override void WriteToStream(System.IO.BinaryWriter writer)
    {
        this.WriteNodeHeader(writer);
        this.WritePivotValue(writer);
        this.WriteIntervalTreeY(writer);
        this.WriteLowerChild(writer);
        this.WriteUpperChild(writer);
        this.WriteNodeEnd(writer);
    }

    /// <summary>
    /// Children are 2D nodes that share this node's Y accessor.
    /// </summary>
    protected override IntervalTree CreateChildNode(IntervalAccessor accessor, IntervalList intervalsMinAscending, IntervalList intervalsMaxDescending, ListPosition minStartPosition, ListPosition minEndPosition, ListPosition maxStartPosition, ListPosition maxEndPosition, int iIntervalCount, XN_ProgressMonitor progressMonitor, int iChildLevel)
    {
        IntervalTree2D childNode = new IntervalTree2D();
        childNode.BuildTree(accessor, this.c_accessorY, intervalsMinAscending, intervalsMaxDescending, minStartPosition, minEndPosition, maxStartPosition, maxEndPosition, iIntervalCount, progressMonitor, iChildLevel);
        return childNode;
    }

    protected override void WriteNodeHeader(System.IO.BinaryWriter writer)
    {
        writer.Write((ushort)IntervalTreeFileSectionType.C_INTERVAL_TREE_START_NODE);
        writer.Write((byte)2);
    }

    protected virtual void WriteIntervalTreeY(System.IO.BinaryWriter writer)
    {
        bool flag = this.c_IntervalTreeY != null;
        if (flag)
        {
            writer.Write((ushort)IntervalTreeFileSectionType2D.C_INTERVAL_TREE_2D_INTERVAL_TREE_Y);
            this.c_IntervalTreeY.WriteToStream(writer);
        }
    }

    /// <summary>
    /// Accepts tag 201 as the Y tree; any other unknown tag still fails the read.
    /// </summary>
    protected override bool ReadUnknownSection(System.IO.BinaryReader reader, ushort usSectionType)
    {
        bool bIsTreeY = usSectionType == (ushort)IntervalTreeFileSectionType2D.C_INTERVAL_TREE_2D_INTERVAL_TREE_Y;
        bool result;
        if (bIsTreeY)
        {
            result = this.ReadIntervalTreeY(reader);
        }
        else
        {
            result = false;
        }
        return result;
    }

    protected override bool ReadLowerChild(System.IO.BinaryReader reader)
    {
        IntervalTree2D childNode = new IntervalTree2D();
        this.c_LowerChild = childNode;
        return childNode.ReadFromStream(reader);
    }

    protected override bool ReadUpperChild(System.IO.BinaryReader reader)
    {
        IntervalTree2D childNode = new IntervalTree2D();
        this.c_UpperChild = childNode;
        return childNode.ReadFromStream(reader);
    }

    /// <summary>
    /// The Y tree is read as a one-axis node, so its header must carry version 1.
    /// </summary>
    protected virtual bool ReadIntervalTreeY(System.IO.BinaryReader reader)
    {
        IntervalTree treeY = new IntervalTree();
        this.c_IntervalTreeY = treeY;
        return treeY.ReadFromStream(reader);
    }

    /// <summary>
    /// Requires version byte 2, so a one-axis node stream is rejected here.
    /// </summary>
    protected override bool ReadNodeHeader(System.IO.BinaryReader reader)
    {
        bool flag = reader.ReadUInt16() != (ushort)IntervalTreeFileSectionType.C_INTERVAL_TREE_START_NODE;
        bool result;
        if (flag)
        {
            result = false;
        }
        else
        {
            bool flag2 = reader.ReadByte() == 2;
            result = flag2;
        }
        return result;
    }

    /// <summary>
    /// The finally block makes base disposal of the lists and children run even if releasing the Y
    /// tree throws.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        try
        {
            this.ReleaseTreeY();
        }
        finally
        {
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Extra section tag for the Y tree, outside the base range 101–107.
    /// </summary>
    public enum IntervalTreeFileSectionType2D
    {
        C_INTERVAL_TREE_2D_INTERVAL_TREE_Y = 201
    }
}
