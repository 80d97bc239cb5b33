/*
 * Shows the current time as zero-padded hours, minutes and seconds in a font sized to the
 * control's width. The constructor starts a one-second timer whose tick invalidates the control,
 * so OnPaint redraws with the fresh time. Load does nothing and Save returns null.
 */
using System;
using System.Windows.Forms;
using digiNotes.Core;
using System.Xml;
using System.Drawing;

namespace Clock
{
    public class ClockUI : UserControl, IEditor
    {
        private ClockPageManager manager;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// A Windows Forms timer, so Tick runs on the UI thread and may call Invalidate directly.
        /// </summary>
        Timer timer = new Timer();

        public ClockUI()
        {
            this.InitializeComponent();
            timer.Interval = 1000;
            timer.Tick += new EventHandler(timer_Tick);
            timer.Start();
        }

        void timer_Tick(object sender, EventArgs e)
        {
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int width = this.Width;
            int height = this.Height;
            String zeit = "";
            // Each part is padded to two digits, e.g. hour 9, minute 5, second 7 gives 09:05:07.
            if (DateTime.Now.Hour < 10)
            {
                zeit += "0" + DateTime.Now.Hour + ":";
            }
            else
            {
                zeit += DateTime.Now.Hour + ":";
            }
            if (DateTime.Now.Minute < 10)
            {
                zeit += "0" + DateTime.Now.Minute + ":";
            }
            else
            {
                zeit += DateTime.Now.Minute + ":";
            }
            if (DateTime.Now.Second < 10)
            {
                zeit += "0" + DateTime.Now.Second;
            }
            else
            {
                zeit += DateTime.Now.Second;
            }
            Font schrift = new Font("Arial", 8);
            int fontsize = 8;
            // Grows from 8 points in steps of 2 and stops at the first size whose text is at least
            // the control width; with a width of zero or less the loop never runs and 8 points is
            // used.
            while (e.Graphics.MeasureString(zeit,schrift).Width < width)
			{
			    fontsize += 2;
                // The old font is disposed before it is replaced, so no step leaves a font
                // undisposed.
                schrift.Dispose();
                schrift = new Font("Arial", fontsize);
            }
            // The x offset halves the leftover width, which is zero or negative after the loop,
            // e.g. width 200 and text 210 give x = -5; y centres the font height.
            e.Graphics.DrawString(zeit, schrift, Brushes.Black, new Point((int)(width - e.Graphics.MeasureString(zeit, schrift).Width) / 2, Height / 2 - schrift.Height / 2));
            schrift.Dispose();

        }


        #region IEditor Members

        public IPageManager PageManager
        {
            get
            {
                return this.manager;
            }
            set
            {
                // The as-cast stores null for any manager that is not a ClockPageManager.
                this.manager = value as ClockPageManager;
            }
        }

        public void Load(XmlElement node)
        {
        }

        public XmlDocument Save()
        {
            return null;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
                // stops the ticks, which would otherwise go on for a closed page
                timer.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
