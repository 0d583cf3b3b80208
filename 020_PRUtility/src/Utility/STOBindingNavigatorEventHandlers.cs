using System;

namespace PRUtility
{
    /// <summary>
    /// This delegate defines the contract for applying lookup values to a lookup combobox.
    /// </summary>
    public delegate bool StoBindingNavigatorEventHandlers(System.Object sender, System.EventArgs e);
}
