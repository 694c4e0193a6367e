// The lost half of CXPN_GraphicsContext: a handler and a material of its own to draw on the canvas with.
public partial class CXPN_GraphicsContext
{
    public unsafe CXPN_GraphicsContext(CXG_Library.CXG_Canvas* p_pCanvas)
    {
        this.c_canvas = p_pCanvas;
        this.c_handler = Module1.CreateHandler(p_pCanvas);
        this.c_material = Module1.CreateMaterial();
        Module1.SetHandlerMaterial(this.c_handler, this.c_material);
    }

    private unsafe void ReleaseResources()
    {
        if (this.c_material != null)
        {
            Module1.FreeMaterial(this.c_material);
            this.c_material = null;
        }
        if (this.c_handler != null)
        {
            Module1.FreeHandler(this.c_handler);
            this.c_handler = null;
        }
        System.GC.KeepAlive(this);
    }
}
