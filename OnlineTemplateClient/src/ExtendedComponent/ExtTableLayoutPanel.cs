using System.Windows.Forms;

namespace OnlineTemplateClient.ExtendedComponent
{
    /// <summary>
    /// A table layout panel that paints through a back buffer, so its cells do not flicker while it is resized.
    /// </summary>
    public class ExtTableLayoutPanel : TableLayoutPanel
    {
        public ExtTableLayoutPanel()
        {
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }
    }
}
