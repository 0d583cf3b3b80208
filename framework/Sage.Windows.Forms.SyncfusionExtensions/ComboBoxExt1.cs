using Syncfusion.Windows.Forms.Tools;

namespace Sage.Windows.Forms.SyncfusionExtensions
{
    /// <summary>
    /// A combo box over a data provider's list; its value is the text of the chosen (or typed) item.
    /// </summary>
    public class ComboBoxExt1 : ComboDropDown
    {
        public object SelectedValue
        {
            get { return TextBox.Text; }
            set { TextBox.Text = System.Convert.ToString(value); }
        }
    }
}
