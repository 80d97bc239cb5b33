/*
 * Fills the control with a SpectrumColorChooserPalette and relays its ColorSelected event. Before
 * relaying, it stores the picked colour under the mouse button that picked it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace guiLib
{
	/// <summary>
	/// Shows a SpectrumColorChooserPalette and passes on the colour picked there. With
	/// SingleColor both mouse buttons pick the one colour, with TwoColors each button its own.
	/// </summary>
	public class ColorChooser : UserControl
	{
		SpectrumColorChooserPalette palette = new SpectrumColorChooserPalette();
		SelectionMode selectionMode = SelectionMode.SingleColor;
		Color colorLeftMouseButton;
		Color colorRightMouseButton;

		public event EventHandler ColorSelected;

		public ColorChooser()
		{
			palette.Dock = DockStyle.Fill;
			palette.ColorSelected += new EventHandler(palette_ColorSelected);
			this.Controls.Add(palette);
			this.Size = new Size(150, 196);
		}

		private void palette_ColorSelected(object sender, EventArgs e)
		{
			// The palette's args must be ColorEventArgs, since Button and Color are read from
			// them.
			ColorEventArgs ce = e as ColorEventArgs;
			// In SingleColor mode, a right click falls to the else branch and sets the left-button
			// colour.
			if (selectionMode == SelectionMode.TwoColors && ce.Button == MouseButtons.Right)
			{
				colorRightMouseButton = ce.Color;
			}
			else
			{
				colorLeftMouseButton = ce.Color;
			}
			if (ColorSelected != null)
			{
				// The palette's own args are passed on with this control as sender, so handlers
				// read the button and colour from them.
				ColorSelected(this, ce);
			}
		}

		public SelectionMode SelectionMode
		{
			get { return selectionMode; }
			set { selectionMode = value; }
		}

		public Color ColorLeftMouseButton
		{
			get { return colorLeftMouseButton; }
			set { colorLeftMouseButton = value; }
		}

		public Color ColorRightMouseButton
		{
			get { return colorRightMouseButton; }
			set { colorRightMouseButton = value; }
		}
	}
}
