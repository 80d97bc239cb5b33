/*
 * Shows a generated colour gradient in a docked picture box and raises ColorSelected with the
 * colour of the pixel under the cursor while the left or right button is dragged over it. A
 * delegate builds the bitmap from the control's width and height. The bitmap is rebuilt whenever
 * the picture box is resized or the delegate is replaced, so mouse coordinates look up the image
 * that is currently shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace guiLib
{
	public partial class SpectrumColorChooserPalette : guiLib.ColorChooserPalette
	{
		ColorPaletteDelegate getColorPalette = null;
		Bitmap colorPalette = null;

		public override event System.EventHandler ColorSelected;

		public SpectrumColorChooserPalette()
		{
			// Set before InitializeComponent, whose layout can already resize the picture box.
			getColorPalette = new ColorPaletteDelegate(CP_PINKtoYELLOW);
			InitializeComponent();

			UpdateColorPalette();
		}

		private void pictureBox1_SizeChanged(object sender, EventArgs e)
		{
			UpdateColorPalette();
		}

		private void UpdateColorPalette()
		{
			// The bitmap is sized to the control, not the picture box, and replaced on every
			// resize so pixel lookups match what is shown; the one it replaces is released.
			Bitmap oldPalette = colorPalette;
			colorPalette = getColorPalette(this.Width, this.Height);
			pictureBox1.Image = colorPalette;
			if (oldPalette != null)
				oldPalette.Dispose();
		}

		/// <summary>
		/// Runs on every move while a button is held, so a drag sends a stream of colours. A point
		/// outside the bitmap makes GetPixel throw, and that move is then skipped.
		/// </summary>
		private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
		{
			if (ColorSelected != null && e.Button == MouseButtons.Left)
			{
				ColorEventArgs ce;
				try
				{
					ce = new ColorEventArgs(colorPalette.GetPixel(e.X, e.Y), e.Button);
				}
				catch (Exception) { return; }
				ColorSelected(this, ce);
			}
			if (ColorSelected != null && e.Button == MouseButtons.Right)
			{
				ColorEventArgs ce;
				try
				{
					ce = new ColorEventArgs(colorPalette.GetPixel(e.X, e.Y), e.Button);
				}
				catch (Exception) { return; }
				ColorSelected(this, ce);
			}
		}

		private void pictureBox1_MouseUp(object sender, MouseEventArgs e)
		{
		}

		/// <summary>
		/// Replaces the generator and rebuilds the bitmap at the current size straight away.
		/// </summary>
		public void SetColorPalleteDelegate(ColorPaletteDelegate colorPalette)
		{
			getColorPalette = colorPalette;
			UpdateColorPalette();
		}

		/// <summary>
		/// Red stays at 255, green rises with x and blue with y, using integer division: for width
		/// 226, x = 113 gives 255*113/226 = 127.
		/// </summary>
		static public Bitmap CP_PINKtoYELLOW(int width, int height)
		{
			Bitmap bp = new Bitmap(width, height);

			for (int x = 0; x < bp.Width; x++)
			{
				for (int y = 0; y < bp.Height; y++)
				{
					bp.SetPixel(x, y, Color.FromArgb(255, 255 * x / width, 255 * y / height));
				}
			}
			return bp;
		}

		/// <summary>
		/// The same gradient with red at 0, so the corner at x = 0, y = 0 is black.
		/// </summary>
		static public Bitmap CP_BLUEtoGREEN(int width, int height)
		{
			Bitmap bp = new Bitmap(width, height);

			for (int x = 0; x < bp.Width; x++)
			{
				for (int y = 0; y < bp.Height; y++)
				{
					bp.SetPixel(x, y, Color.FromArgb(0, 255 * x / width, 255 * y / height));
				}
			}
			return bp;
		} }
}
