using System.Windows.Forms;

namespace OnlineTemplateClient.ExtendedComponent
{
    /// <summary>
    /// A panel that paints through a back buffer, so it does not flicker while it is resized.
    /// </summary>
    public class NonFlickerPanel : Panel
    {
        public NonFlickerPanel()
        {
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }
    }
}
