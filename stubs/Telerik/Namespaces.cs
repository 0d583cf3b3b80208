// Stand-in for Telerik's WPF controls: 005 imports these two Telerik namespaces and uses nothing from them;
// one internal type in each makes them exist.
namespace Telerik.Windows.Controls.Input
{
    internal static class NamespaceDoc
    {
    }
}

namespace Telerik.Windows.Controls.Navigation
{
    internal static class NamespaceDoc
    {
    }
}
