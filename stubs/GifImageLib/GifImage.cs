// Stand-in for the GifImageLib control library, which was never shipped: the image control that
// AccountSet.xaml names, as a plain WPF image (no animation).
using System.Windows.Controls;

namespace GifImageLib
{
    public class GifImage : Image
    {
    }
}
