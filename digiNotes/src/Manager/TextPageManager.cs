/*
 * Holds the default settings for text pages (word wrap, border and font), writes them to XML and
 * reads them back, and applies them to each new TextEditor. Save builds a TextPageManager element
 * with one font child, and Load expects that same shape. GetOptionsUI copies the current settings
 * into a TextEditorOptions, and ApplyOptions copies them back. Changed settings affect only pages
 * created after the change.
 */
using System;
using digiNotes.Core;
using System.Xml;
using System.Windows.Forms;
using System.Drawing;

namespace digiNotes.Manager
{
    /// <summary>
    /// TextPageManager
    /// Create and manage text type page.
    /// </summary>
    class TextPageManager : IPageManager
    {
        /// <summary>
        /// These three settings are shared by Save, Load, CreateNewPage and the options round trip.
        /// </summary>
        bool wordWrap;
        bool viewBorder;
        Font defaultFont;

        public TextPageManager()
        {
            // These defaults stay in force until Load or ApplyOptions replaces them.
            this.wordWrap = true;
            this.viewBorder = false;
            this.defaultFont = new Font("Arial", 12);
        }


        public XmlDocument Save()
        { 
            //<TextPageManager wordwrap="true" viewBorder="true">
            //  <font name="MS UI Gothic" size="16" bold="false" italic="false"/>
            //</TextPageManager>
            XmlDocument doc = new XmlDocument();
            XmlElement el = doc.CreateElement("TextPageManager");
            // bool.ToString writes "True" or "False", which Convert.ToBoolean in Load reads back
            // regardless of case.
            el.SetAttribute("wordwrap", this.wordWrap.ToString());
            el.SetAttribute("viewBorder", this.viewBorder.ToString());

            XmlElement elFont = doc.CreateElement("font");
            elFont.SetAttribute("name", this.defaultFont.Name);
            // The size keeps its fraction, so 12.5pt comes back as 12.5pt, in any culture.
            elFont.SetAttribute("size", this.defaultFont.Size.ToString(System.Globalization.CultureInfo.InvariantCulture));
            elFont.SetAttribute("bold", this.defaultFont.Bold.ToString());
            elFont.SetAttribute("italic", this.defaultFont.Italic.ToString());

            el.AppendChild(elFont);
            // The element becomes the document root, so a caller can pass doc.DocumentElement
            // straight to Load.
            doc.AppendChild(el);

            return doc;
        }

        public void Load(XmlElement node)
        {
            // A null node keeps the current settings. Otherwise the node must carry both
            // attributes and have the font element as its first child, as Save writes it.
            if (node == null) { return; }

            this.wordWrap = Convert.ToBoolean(node.Attributes["wordwrap"].Value);
            this.viewBorder = Convert.ToBoolean(node.Attributes["viewBorder"].Value);

            // Only the first child is read, so a comment or whitespace node placed before the font
            // element would be read in its place.
            XmlNode elFont = node.ChildNodes[0];
            string name = elFont.Attributes["name"].Value;
            float size = Convert.ToSingle(elFont.Attributes["size"].Value, System.Globalization.CultureInfo.InvariantCulture);
            bool bold = Convert.ToBoolean(elFont.Attributes["bold"].Value);
            bool italic = Convert.ToBoolean(elFont.Attributes["italic"].Value);

            // For example, bold="True" with italic="False" gives FontStyle.Bold alone, and both
            // "True" gives Bold | Italic.
            FontStyle style = FontStyle.Regular;
            if (bold)
            {
                style |= FontStyle.Bold;
            }
            if(italic)
            {
                style |= FontStyle.Italic;
            }

            this.defaultFont = new Font(name, size, style);            
        }



        #region IPageManager メンバ

        public void Dispose()
        {
            // nothing to do
        }

        /// <summary>
        /// Identifier of the manager module.
        /// </summary>
        public Guid Guid
        {
            // A new Guid is built on each call, but its value is always the same.
            get { return new Guid("d1d794e5-c036-481c-a245-ec29e0b6b095"); }
        }

        /// <summary>
        /// Create a new empty page.
        /// </summary>
        /// <returns></returns>
        public IEditor CreateNewPage()
        {
            TextEditor editor = new TextEditor();
            editor.MainTextBox.WordWrap = this.wordWrap;
            // Every editor created here gets the same Font instance as the manager.
            editor.MainTextBox.Font = this.defaultFont;

            // viewBorder set to true gives a sunken Fixed3D border, and false gives no border.
            if (this.viewBorder)
            {
                editor.MainTextBox.BorderStyle = BorderStyle.Fixed3D;
            }
            else
            {
                editor.MainTextBox.BorderStyle = BorderStyle.None;
            }

            // The back reference links the editor to the manager that created it.
            editor.PageManager = this;

            return editor;
        }

        /// <summary>
        /// Page type name. 
        /// </summary>
        public string Name
        {
            get { return "Text"; }
        }

        public INoteServer Server
        {
            // This manager uses no server, and the setter discards any value it is given.
            get { return null; }
            set { }
        }

        /// <summary>
        /// Get special option ui for this manager.
        /// </summary>
        /// <returns></returns>
        public object GetOptionsUI()
        {
            return new TextEditorOptions() { Font = this.defaultFont, WordWrapEnable = this.wordWrap, ViewBorderEnable = this.viewBorder };
        }

        /// <summary>
        /// Objects that are not a TextEditorOptions are ignored and leave the settings unchanged.
        /// </summary>
        public void ApplyOptions(object optionsUI)
        {
            if (optionsUI is TextEditorOptions)
            {
                TextEditorOptions opt = optionsUI as TextEditorOptions;

                this.defaultFont = opt.Font;
                this.wordWrap = opt.WordWrapEnable;
                this.viewBorder = opt.ViewBorderEnable;
            }
        }

        #endregion
    }
}
