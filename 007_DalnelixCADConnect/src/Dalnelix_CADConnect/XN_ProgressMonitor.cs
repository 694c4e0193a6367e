// Told by the interval trees how many intervals each node has stored while a tree is built; the host shows the progress.
internal abstract class XN_ProgressMonitor
{
    public abstract void MonitorProgress(int iCount);
}
