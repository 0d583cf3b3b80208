/*
 * A Windows form holding one progress bar; UpdateProgress sets the bar's position outright rather
 * than adding to it.
 */
using System.Windows.Forms;

namespace PRUtility
{
    public partial class HRFormsProgress : Form
    {
        public HRFormsProgress()
        {
            InitializeComponent();
        }

        public void UpdateProgress(int progressIncrement)
        {
            pbarHRForms.Value = progressIncrement;
        }
    }
}
