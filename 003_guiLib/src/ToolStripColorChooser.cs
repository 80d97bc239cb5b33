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

		public ColorChooser ColorChooser
		{
			get { return Control as ColorChooser; }
		}
	}
}
