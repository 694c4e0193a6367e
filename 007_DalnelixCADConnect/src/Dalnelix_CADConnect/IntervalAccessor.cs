// Gives the interval trees the minimum and maximum of each interval, by interval number; the host's data provides it.
internal abstract class IntervalAccessor
{
    public delegate bool IntervalPredicate(int interval1, int interval2);

    public abstract double GetIntervalMinimum(int interval);

    public abstract double GetIntervalMaximum(int interval);

    // True if interval1 goes before interval2 when sorted by minimum, ascending.
    public virtual bool MinOrderPredicate(int interval1, int interval2)
    {
        return this.GetIntervalMinimum(interval1) < this.GetIntervalMinimum(interval2);
    }

    // True if interval1 goes before interval2 when sorted by maximum, descending.
    public virtual bool MaxOrderPredicate(int interval1, int interval2)
    {
        return this.GetIntervalMaximum(interval1) > this.GetIntervalMaximum(interval2);
    }
}
