using System;
using System.Collections.Generic;

// The list of interval numbers the interval trees keep (it stood for an STL/CLR cliext::list<int>), over LinkedList<int>.
// Its head node holds no value and stands before the first and after the last node, as in the STL/CLR list.
internal class IntervalList : System.IDisposable
{
    internal LinkedList<int> c_List;
    protected ListNode c_Head;

    public IntervalList()
    {
        this.c_List = new LinkedList<int>();
        this.c_Head = new ListNode(this, null);
    }

    public int _Mysize
    {
        get { return this.c_List.Count; }
    }

    public ListNode _Myhead
    {
        get { return this.c_Head; }
    }

    public ListPosition begin()
    {
        ListPosition position = new ListPosition();
        position._Mynode = this.GetNode(this.c_List.First);
        return position;
    }

    public ListNode get_node(ListPosition position)
    {
        return position._Mynode;
    }

    // Inserts iCount copies of the value before the given node.
    public void insert_node(ListNode where, int iCount, int value)
    {
        for (int i = 0; i < iCount; i++)
        {
            if (where.c_Node == null)
            {
                this.c_List.AddLast(value);
            }
            else
            {
                this.c_List.AddBefore(where.c_Node, value);
            }
        }
    }

    // Removes the node and returns the node after it.
    public ListNode erase_node(ListNode node)
    {
        ListNode nextNode = this.GetNode(node.c_Node.Next);
        this.c_List.Remove(node.c_Node);
        return nextNode;
    }

    public void clear()
    {
        this.c_List.Clear();
    }

    // Sorts the list so that the predicate holds for each pair in order; equal values keep their order.
    public void anl(IntervalAccessor.IntervalPredicate predicate)
    {
        int[] values = new int[this.c_List.Count];
        int[] order = new int[values.Length];
        this.c_List.CopyTo(values, 0);
        for (int i = 0; i < order.Length; i++)
        {
            order[i] = i;
        }
        Array.Sort(order, (a, b) => predicate(values[a], values[b]) ? -1 : predicate(values[b], values[a]) ? 1 : a.CompareTo(b));
        this.c_List.Clear();
        foreach (int i in order)
        {
            this.c_List.AddLast(values[i]);
        }
    }

    internal ListNode GetNode(LinkedListNode<int> node)
    {
        return node == null ? this.c_Head : new ListNode(this, node);
    }

    void System.IDisposable.Dispose()
    {
        this.c_List.Clear();
    }
}

// A node of an IntervalList; the list's head node has no LinkedListNode.
internal class ListNode
{
    internal IntervalList c_Owner;
    internal LinkedListNode<int> c_Node;

    internal ListNode(IntervalList owner, LinkedListNode<int> node)
    {
        this.c_Owner = owner;
        this.c_Node = node;
    }

    public int _Value
    {
        get { return this.c_Node.Value; }
    }
}

// A bidirectional position in an IntervalList; stepping past either end reaches the head node.
internal struct ListPosition
{
    public ListNode _Mynode;

    public bool equal_to(ref ListPosition position)
    {
        return this._Mynode.c_Owner == position._Mynode.c_Owner && this._Mynode.c_Node == position._Mynode.c_Node;
    }

    public static ListPosition operator ++(ListPosition position)
    {
        ListNode node = position._Mynode;
        position._Mynode = node.c_Owner.GetNode(node.c_Node == null ? node.c_Owner.c_List.First : node.c_Node.Next);
        return position;
    }

    public static ListPosition operator --(ListPosition position)
    {
        ListNode node = position._Mynode;
        position._Mynode = node.c_Owner.GetNode(node.c_Node == null ? node.c_Owner.c_List.Last : node.c_Node.Previous);
        return position;
    }
}
