/*
 * Wraps a WPF Button in an ElementHost that fills a Windows Forms UserControl, so the button can
 * sit on a Forms form. Text, BackColor, ForeColor, Font, BackgroundImage and BackgroundImageLayout
 * are overridden. Each stores its value in a private field and passes it on to the WPF button as
 * content, a brush or font settings, and the WPF Click is raised again as the control's Click.
 * BackColor becomes a vertical gradient unless a background image is set. An image becomes an
 * ImageBrush whose stretching and tiling follow the layout. While the base paints,
 * OnPaintBackground blanks the stored colour and image, so only the transparent backing is
 * painted.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Controls;

namespace guiLib
{
	public class WPFButton : System.Windows.Forms.UserControl
	{
		System.Drawing.Image _backgroundImage;
		System.Drawing.Color _backColor;
		System.Drawing.Color _foreColor;
		System.Drawing.Font _font;

		public WPFButton()
		{
			// A Forms control accepts a transparent back colour only once this style is set.
			// Setting base.BackColor skips the override, so the Forms surface itself is
			// transparent rather than showing the gradient.
			this.SetStyle(System.Windows.Forms.ControlStyles.SupportsTransparentBackColor, true);
			base.BackColor = System.Drawing.Color.Transparent;
			host.BackColor = System.Drawing.Color.Transparent;

			host.Dock = System.Windows.Forms.DockStyle.Fill;
			host.Child = this.wpfButton;
			host.BackColorTransparent = true;

			this.Controls.Add(host);
			this.Size = new System.Drawing.Size(75, 23);

			// These three calls go through the overrides below, which build the gradient, the
			// foreground brush and the font, and fill the fields the getters return.
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12);

			wpfButton.Click += new System.Windows.RoutedEventHandler(wpfButton_Click);
			wpfButton.MouseDoubleClick += new System.Windows.Input.MouseButtonEventHandler(wpfButton_MouseDoubleClick);
		}

		void wpfButton_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
		{
		}

		/// <summary>
		/// Passing the routed Click on as the Forms Click lets callers attach ordinary Click
		/// handlers. The RoutedEventArgs is handed over as the EventArgs.
		/// </summary>
		void wpfButton_Click(object sender, System.Windows.RoutedEventArgs e)
		{
			this.OnClick(e);
		}

		/// <summary>
		/// Field initializers run before the constructor body, so both objects already exist when
		/// the constructor wires them up.
		/// </summary>
		System.Windows.Controls.Button wpfButton = new System.Windows.Controls.Button();
		System.Windows.Forms.Integration.ElementHost host = new System.Windows.Forms.Integration.ElementHost();
		System.Windows.Forms.ImageLayout _backgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;

		/// <summary>
		/// Frees the GDI bitmap handle that convertBitmapToBitmapSource creates.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("gdi32.dll")]
		static extern bool DeleteObject(IntPtr hObject);

		private System.Windows.Media.Imaging.BitmapSource convertBitmapToBitmapSource(System.Drawing.Bitmap bitmap)
		{
			// GetHbitmap creates a GDI handle; the BitmapSource holds a copy, so it is released here.
			IntPtr hBitmap = bitmap.GetHbitmap();
			System.Windows.Media.Imaging.BitmapSource bmpSource = System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(hBitmap, IntPtr.Zero, System.Windows.Int32Rect.Empty, System.Windows.Media.Imaging.BitmapSizeOptions.FromEmptyOptions());
			DeleteObject(hBitmap);

			return bmpSource;
		}
		/// <summary>
		/// The base paints with the overridden BackColor, BackgroundImage and BackgroundImageLayout
		/// getters, which read these fields. Blanking the fields for that call makes the Forms
		/// layer paint only transparency, which leaves colour and image to the WPF button.
		/// Restoring them afterwards keeps the values the getters report.
		/// </summary>
		protected override void OnPaintBackground(System.Windows.Forms.PaintEventArgs e)
		{
			System.Drawing.Color color = _backColor;
			System.Drawing.Image bmp = _backgroundImage;
			System.Windows.Forms.ImageLayout bgLayout = _backgroundImageLayout;

			_backColor = System.Drawing.Color.Transparent;
			_backgroundImage = null;
			_backgroundImageLayout = System.Windows.Forms.ImageLayout.None;

			base.OnPaintBackground(e);

			_backColor = color;
			_backgroundImage = bmp;
			_backgroundImageLayout = bgLayout;
		}

		[System.ComponentModel.Bindable(true),
		System.ComponentModel.Browsable(true),
		System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible),
		System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Always)]
		public override string Text
		{
			get
			{
				// If Content was set to an object that is not a string, this returns null.
				return wpfButton.Content as string;
			}
			set
			{
				wpfButton.Content = value;
			}
		}

		/// <summary>
		/// Only the WPF button fades. The Forms control is invalidated so that what lies behind it
		/// is repainted.
		/// </summary>
		public double Opacity
		{
			get
			{
				return wpfButton.Opacity;
			}
			set
			{
				wpfButton.Opacity = value;
				this.Invalidate();
			}
		}

		public override System.Drawing.Image BackgroundImage
		{
			get
			{
				return _backgroundImage;
			}
			set
			{
				//remove background image
				if (value == null)
				{
					// With the image field cleared, the BackColor setter is no longer held back,
					// so it rebuilds the gradient from the stored colour.
					_backgroundImage = null;

					wpfButton.Background = null;

					this.BackColor = _backColor;

					return;
				}


				// A clone is kept so the caller can dispose or change its image; an image that is
				// not a Bitmap (a metafile) is drawn into one for the conversion.
				_backgroundImage = (System.Drawing.Image)value.Clone();

				ImageBrush imgBrush = new ImageBrush();

				using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(_backgroundImage))
				{
					imgBrush.ImageSource = convertBitmapToBitmapSource(bitmap);
				}

				wpfButton.Background = imgBrush;

				// A new ImageBrush starts with default stretching and tiling, so the stored layout
				// is applied to it.
				this.setBackgroundImageLayout(_backgroundImageLayout);
			}
		}

		public override System.Windows.Forms.ImageLayout BackgroundImageLayout
		{
			get
			{
				return _backgroundImageLayout;
			}
			set
			{
				// The layout is stored even when there is no image, so an image set later uses it.
				_backgroundImageLayout = value;

				this.setBackgroundImageLayout(_backgroundImageLayout);
			}
		}


		private void setBackgroundImageLayout(System.Windows.Forms.ImageLayout imgLayout)
		{
			// Only an ImageBrush background is changed, and a gradient is left alone.
			// ImageLayout.None matches no case, so the brush stays as it is.
			if (wpfButton.Background is System.Windows.Media.ImageBrush)
			{
				ImageBrush imgBrush = wpfButton.Background as ImageBrush;

				switch (imgLayout)
				{
					case System.Windows.Forms.ImageLayout.Stretch:
						imgBrush.Stretch = System.Windows.Media.Stretch.Fill;
						imgBrush.TileMode = System.Windows.Media.TileMode.None;
						// the whole button again, after Tile's half-size viewport
						imgBrush.Viewport = new Rect(0.0, 0.0, 1.0, 1.0);
						break;
					case System.Windows.Forms.ImageLayout.Center:
						imgBrush.Stretch = System.Windows.Media.Stretch.None;
						imgBrush.TileMode = System.Windows.Media.TileMode.None;
						imgBrush.Viewport = new Rect(0.0, 0.0, 1.0, 1.0);
						break;
					case System.Windows.Forms.ImageLayout.Tile:
						imgBrush.Stretch = System.Windows.Media.Stretch.None;
						imgBrush.TileMode = System.Windows.Media.TileMode.Tile;
						// The viewport is measured relative to the button, so each tile is half
						// its width and height, and four copies of the image cover it.
						imgBrush.Viewport = new Rect(0.0, 0.0, 0.5, 0.5);
						break;
					case System.Windows.Forms.ImageLayout.Zoom:
						// As large as it fits, keeping its aspect ratio.
						imgBrush.Stretch = System.Windows.Media.Stretch.Uniform;
						imgBrush.TileMode = System.Windows.Media.TileMode.None;
						imgBrush.Viewport = new Rect(0.0, 0.0, 1.0, 1.0);
						break;
				}
				wpfButton.Background = imgBrush;
			}
		}


		public override System.Drawing.Color BackColor
		{
			get
			{
				return _backColor;
			}
			set
			{
				_backColor = value;

				// While an image is shown, a new colour is only stored; the gradient is built from
				// it when the image is removed.
				if (!(wpfButton.Background is System.Windows.Media.LinearGradientBrush) && _backgroundImage != null)
				{
					return; //don't do anything if we currently have a background image (and are setting a backcolor
				}

				LinearGradientBrush buttonBrush = new LinearGradientBrush();
				buttonBrush.StartPoint = new System.Windows.Point(0.5, 0.0);
				buttonBrush.EndPoint = new System.Windows.Point(0.5, 1.0);

				// The stops run top to bottom: white, then the chosen colour halfway down, then
				// that colour scaled by 1.4 with Color.Multiply. FromRgb drops the Forms colour's
				// alpha, so all three stops are opaque.
				buttonBrush.GradientStops.Add(new GradientStop(System.Windows.Media.Colors.White, 0.0));
				buttonBrush.GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb(value.R, value.G, value.B), 0.5));
				buttonBrush.GradientStops.Add(new GradientStop(System.Windows.Media.Color.Multiply(System.Windows.Media.Color.FromRgb(value.R, value.G, value.B), 1.4F), 1.0));

				// A frozen brush cannot be changed afterwards, so every set builds a new one.
				buttonBrush.Freeze();
				wpfButton.Background = buttonBrush;
				wpfButton.InvalidateVisual();
			}
		}

		public override System.Drawing.Color ForeColor
		{
			get
			{
				return _foreColor;
			}
			set
			{
				_foreColor = value;
				// As with BackColor, the alpha of the Forms colour is dropped.
				wpfButton.Foreground = new SolidColorBrush(Color.FromRgb(value.R, value.G, value.B));
			}
		}

		public override System.Drawing.Font Font
		{
			get
			{
				return _font;
			}
			set
			{
				// Italic and bold are switched on or, by a later font without them, off again.
				wpfButton.FontFamily = new System.Windows.Media.FontFamily(value.Name);
				wpfButton.FontSize = value.Size;
				if (value.Italic)
				{
					wpfButton.FontStyle = System.Windows.FontStyles.Italic;
				}
				else
				{
					wpfButton.FontStyle = System.Windows.FontStyles.Normal;
				}
				if (value.Bold)
				{
					wpfButton.FontWeight = System.Windows.FontWeights.Bold;
				}
				else
				{
					wpfButton.FontWeight = System.Windows.FontWeights.Normal;
				}

				// The value is kept only in this field; the base Forms Font is not set.
				_font = value;
			}
		}

		/// <summary>
		/// Gives access to the inner WPF button for settings the properties above don't cover.
		/// Changes made there are not copied back into the stored fields.
		/// </summary>
		public System.Windows.Controls.Button Button
		{
			get { return wpfButton; }
		}
	}
}
