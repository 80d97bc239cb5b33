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

	/// <summary>
	/// Base of the palettes: a control that reports a picked colour with a ColorEventArgs.
	/// </summary>
	public class ColorChooserPalette : UserControl
	{
		public virtual event System.EventHandler ColorSelected;
	}

	public class ColorEventArgs : System.EventArgs
	{
		private Color color;
		private MouseButtons button;

		public ColorEventArgs(Color color, MouseButtons button)
		{
			this.color = color;
			this.button = button;
		}

		public Color Color
		{
			get { return color; }
		}

		public MouseButtons Button
		{
			get { return button; }
		}
	}

}
