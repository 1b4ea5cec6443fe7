// Stand-in for the WPF.DazzleUI2 control library, which was never shipped: the tab controls and
// the tab item that FuctionNav.xaml names, as plain WPF tab controls.
using System.Windows.Controls;

namespace WPF.DazzleUI2.Controls
{
    /// <summary>
    /// Tab control with the tabs along the top.
    /// </summary>
    public class WaxxzleTabControl : TabControl
    {
    }

    /// <summary>
    /// Tab control with the tabs down the left side.
    /// </summary>
    public class WaxxzleLeftTabControl : TabControl
    {
        public WaxxzleLeftTabControl()
        {
            TabStripPlacement = System.Windows.Controls.Dock.Left;
        }
    }

    /// <summary>
    /// Tab item of the left tab control.
    /// </summary>
    public class WaxxleLeftTabItem : TabItem
    {
    }
}
