using System.Windows.Forms;

namespace OnlineTemplateClient.ExtendedComponent
{
    /// <summary>
    /// A list view that paints through a back buffer, so it does not flicker while its items change.
    /// </summary>
    public class NonFlickerListView : ListView
    {
        public NonFlickerListView()
        {
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }
    }
}
