public partial class CXPN_GraphicsContext : System.IDisposable
{
    /// <summary>
    /// Native canvas objects passed to cached actions. They draw through c_handler and read
    /// c_material as a CXU_DrawStyle.
    /// </summary>
    public unsafe CXG_Library.CXG_Canvas* c_canvas;
    public unsafe CXG_Library.CXG_Handler* c_handler;
    public unsafe CXG_Library.CXG_Material* c_material;
    
    private void finalize()
    {
        this.ReleaseResources();
    }
    
    /// <summary>
    /// Both branches call ReleaseResources.
    /// </summary>
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this.ReleaseResources();
        }
        else
        {
            this.ReleaseResources();
        }
    }
    
    public void Dispose()
    {
        this.Dispose(true);
        System.GC.SuppressFinalize(this);
    }
}
