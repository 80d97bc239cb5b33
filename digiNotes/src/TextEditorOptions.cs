/*
 * Shows a font preview and behavior checkboxes for the text editor settings, and saves them to XML
 * and loads them back. getXMLData writes a TextEditor element with a single font child, and
 * loadOptionPane reads that same layout back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PlugIn;
using System.Xml;


namespace digiNotes {
    public partial class TextEditorOptions : OptionPane {
        public TextEditorOptions() {
            InitializeComponent();
        }

        /// <summary>
        /// Starts the dialog at the preview's current font; only OK changes it.
        /// </summary>
        private void changeFontButton_Click(object sender, EventArgs e) {
            FontDialog fontBox = new FontDialog();
            fontBox.Font = fontPreviewTextBox.Font;
            if(fontBox.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                fontPreviewTextBox.Font = fontBox.Font;
            }
        }

        /// <summary>
        /// Booleans are written as "True" or "False", which Convert.ToBoolean in loadOptionPane
        /// reads back.
        /// </summary>
        public override XmlElement getXMLData(XmlDocument doc) {
            XmlElement el = doc.CreateElement("TextEditor");
            el.SetAttribute("type", "text");
            el.SetAttribute("data", "");
            el.SetAttribute("wordwrap", wordWrapCheckBox.Checked.ToString());
            el.SetAttribute("viewBorder", viewBorderCheckBox.Checked.ToString());
            XmlElement fontEl = doc.CreateElement("font");
            fontEl.SetAttribute("name", fontPreviewTextBox.Font.Name);
            // The size keeps its fraction, so 10.5 pt comes back as 10.5 pt, in any culture.
            fontEl.SetAttribute("size", fontPreviewTextBox.Font.Size.ToString(System.Globalization.CultureInfo.InvariantCulture));
            fontEl.SetAttribute("bold", fontPreviewTextBox.Font.Bold.ToString());
            fontEl.SetAttribute("italic", fontPreviewTextBox.Font.Italic.ToString());
            el.AppendChild(fontEl);
            return el;
        }

        /// <summary>
        /// A null node leaves the pane unchanged; otherwise it expects every attribute that
        /// getXMLData writes.
        /// </summary>
        public override void loadOptionPane(XmlNode node) {
            if (node == null) {
                return;
            }
            fontPreviewTextBox.WordWrap = Convert.ToBoolean(node.Attributes["wordwrap"].Value);
            // Setting Checked may raise wordWrapCheckBox_CheckedChanged, which only writes the
            // same value back to the preview.
            wordWrapCheckBox.Checked = fontPreviewTextBox.WordWrap;
            viewBorderCheckBox.Checked = Convert.ToBoolean(node.Attributes["viewBorder"].Value);
            // The first child is taken as the font element, so it must stay first.
            XmlNode fontNode = node.ChildNodes[0];
            string fontName = fontNode.Attributes["name"].Value;
            float fontSize = Convert.ToSingle(fontNode.Attributes["size"].Value, System.Globalization.CultureInfo.InvariantCulture);
            bool fontBold = Convert.ToBoolean(fontNode.Attributes["bold"].Value);
            bool fontItalic = Convert.ToBoolean(fontNode.Attributes["italic"].Value);
            // Bold and italic are combined, so both true gives Bold | Italic.
            FontStyle fs = FontStyle.Regular;
            if (fontBold)
                fs |= FontStyle.Bold;
            if (fontItalic)
                fs |= FontStyle.Italic;
            fontPreviewTextBox.Font = new Font(fontName, fontSize, fs);
        }

        private void wordWrapCheckBox_CheckedChanged(object sender, EventArgs e) {
            fontPreviewTextBox.WordWrap = wordWrapCheckBox.Checked;
        }
    }
}
