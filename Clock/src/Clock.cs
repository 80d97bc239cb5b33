/*
 * Shows the current time as HH:MM:SS, scaled to fill the width of this plugin editor panel. A
 * one-second timer only invalidates the control, so all drawing happens in OnPaint, which rebuilds
 * the string, enlarges the font until the text spans the width, and centers it. Dispose stops the
 * timer together with the control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using PlugIn;

namespace Clock
{
    public class Clock : Editor
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Its tick only marks the control for repainting.
        /// </summary>
        Timer timer = new Timer();

        public Clock()
        {
            InitializeComponent();

            timer.Interval = 1000;
            timer.Tick += new EventHandler(timer_Tick);
            timer.Start();
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int w = this.Width;
            int h = this.Height;

            //Create DateString
            string str = "";
            Font font;
            int cnt;
            // Each field below 10 gets a leading zero, so 9:05:07 is drawn as "09:05:07".
            if (DateTime.Now.Hour < 10)
                str = str + "0" + DateTime.Now.Hour + ":";
            else
                str = str + DateTime.Now.Hour + ":";
            if (DateTime.Now.Minute < 10)
                str = str + "0" + DateTime.Now.Minute + ":";
            else
                str = str + DateTime.Now.Minute + ":";
            if (DateTime.Now.Second < 10)
                str = str + "0" + DateTime.Now.Second;
            else
                str = str + DateTime.Now.Second;

            font = new Font("Arial", 8);
            cnt = 8;
            // The font grows from 8 in steps of 2 until the text is at least as wide as the
            // control, so the text usually ends slightly wider than the panel; each outgrown font
            // is disposed before the next one is made.
            while(e.Graphics.MeasureString(str, font).Width < w)
            {
                cnt += 2;
                font.Dispose();
                font = new Font("Arial", cnt);
            }
            // The x position is half the leftover width, which is negative when the text
            // overshoots. The y position centers one font line height.
            e.Graphics.DrawString(str, font, Brushes.Black, new Point((int)(w - e.Graphics.MeasureString(str, font).Width)/2, this.Height / 2 - font.Height / 2));
            font.Dispose();
        }

        public override System.Xml.XmlElement getXMLData(System.Xml.XmlDocument doc)
        {
            return null;
        }
        public override void loadEditor(System.Xml.XmlNode node)
        {
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
                // stops the ticks, which would otherwise go on for a closed panel
                timer.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion
    }
}
