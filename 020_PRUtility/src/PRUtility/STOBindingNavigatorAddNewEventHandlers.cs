using System;

namespace PRUtility
{
    /// <summary>
    /// This Delegate defines the contract for when the user clicks on the Add New Button.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    /// <returns></returns>
    public delegate Object StoBindingNavigatorAddNewEventHandlers(System.Object sender, System.EventArgs e);
}
