// Stand-in for Telerik's WPF controls: the masked inputs (on WPF's TextBox) and the tile view (on ItemsControl).
using System.Windows.Controls;

namespace Telerik.Windows.Controls
{
    /// <summary>
    /// Telerik's currency input, on WPF's <see cref="TextBox"/>.
    /// </summary>
    public class RadMaskedCurrencyInput : TextBox
    {
    }

    /// <summary>
    /// Telerik's masked text input, on WPF's <see cref="TextBox"/>.
    /// </summary>
    public class RadMaskedTextInput : TextBox
    {
    }

    /// <summary>
    /// Telerik's tile view, on WPF's <see cref="ItemsControl"/>.
    /// </summary>
    public class RadTileView : ItemsControl
    {
    }
}
