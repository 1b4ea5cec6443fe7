// Stand-in for the WPFSamplesLib control library, which was never shipped: the date picker that
// FuctionNav.xaml names, as the plain WPF date picker; SelectedDate binds two-way.
using System.Windows.Controls;

namespace Microsoft.Samples.KMoore.WPFSamples.NewDatePicker
{
    public class UCDatePicker : DatePicker
    {
    }
}
