// Stand-in for Telerik's WPF controls: the base of Telerik's routed event arguments.
using System.Windows;

namespace Telerik.Windows
{
    /// <summary>
    /// Arguments of Telerik's routed events.
    /// </summary>
    public class RadRoutedEventArgs : RoutedEventArgs
    {
    }
}
