using System.Windows.Forms;

namespace guiLib
{
	/// <summary>
	/// A ColorChooser inside a menu.
	/// </summary>
	public class ToolStripColorChooser : ToolStripControlHost
	{
		public ToolStripColorChooser()
			: base(new ColorChooser())
		{
		}

		// keeps the size given, as the palette has no preferred size of its own
		public override System.Drawing.Size GetPreferredSize(System.Drawing.Size constrainingSize)
		{
			return this.Size;
		}

		public ColorChooser ColorChooser
		{
			get { return Control as ColorChooser; }
		}
	}
}
