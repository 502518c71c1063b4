using System.Windows.Forms;

namespace Talberen.Client.Central.ExtendedControls
{
    /// <summary>
    /// Panel painted through a back buffer, so its background image does not flicker on redraw.
    /// </summary>
    public class NonFlickerPanel : Panel
    {
        public NonFlickerPanel()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
        }
    }
}
