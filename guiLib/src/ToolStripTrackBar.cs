/*
 * Hosts a TrackBar in a tool strip, passing Minimum, Maximum and Value straight through to it. It
 * re-raises the track bar's ValueChanged with the host as sender.
 */
using System;
using System.Windows.Forms;

namespace guiLib
{
	/// <summary>
	/// A TrackBar inside a menu.
	/// </summary>
	public class ToolStripTrackBar : ToolStripControlHost
	{
		public event EventHandler ValueChanged;

		public ToolStripTrackBar()
			: base(new TrackBar())
		{
		}

		public TrackBar TrackBar
		{
			get { return Control as TrackBar; }
		}

		public int Minimum
		{
			get { return TrackBar.Minimum; }
			set { TrackBar.Minimum = value; }
		}

		public int Maximum
		{
			get { return TrackBar.Maximum; }
			set { TrackBar.Maximum = value; }
		}

		public int Value
		{
			get { return TrackBar.Value; }
			set { TrackBar.Value = value; }
		}

		/// <summary>
		/// The host calls this when it attaches the control; the base call keeps the standard event
		/// wiring before ValueChanged is added.
		/// </summary>
		protected override void OnSubscribeControlEvents(Control control)
		{
			base.OnSubscribeControlEvents(control);
			(control as TrackBar).ValueChanged += new EventHandler(trackBar_ValueChanged);
		}

		private void trackBar_ValueChanged(object sender, EventArgs e)
		{
			if (ValueChanged != null)
			{
				ValueChanged(this, e);
			}
		}
	}
}
