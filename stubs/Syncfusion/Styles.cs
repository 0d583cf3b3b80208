// Stands in for Syncfusion's WinForms grid (Syncfusion.Styles, Syncfusion.Drawing): how one style modifies another; a solid brush.
using System.Drawing;

namespace Syncfusion.Styles
{
	public enum StyleModifyType { Override, Merge, ApplyNew, Remove, Copy }
}

namespace Syncfusion.Drawing
{
	public class BrushInfo
	{
		public BrushInfo(Color color) { BackColor = color; }
		public Color BackColor { get; }
	}
}
