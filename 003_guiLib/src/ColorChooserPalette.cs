using System.Drawing;
using System.Windows.Forms;

namespace guiLib
{
	/// <summary>
	/// Builds a palette bitmap of exactly the given size; pixel coordinates map directly to mouse
	/// coordinates.
	/// </summary>
	public delegate Bitmap ColorPaletteDelegate(int width, int height);

	public enum SelectionMode { SingleColor, TwoColors };

}
