namespace Sage.Windows.Forms.CRE.Controls
{
    /// <summary>
    /// The options a column (its Tag) gives its ComboBoxExt1 cells.
    /// </summary>
    public class ComboBoxExt1CustomProperties
    {
        public ComboBoxExt1CustomProperties(bool allowBlank)
        {
        }
    }
}
