using System;
using System.Windows.Forms;
using System.Xml;
using digiNotes.Core;

namespace digiNotes.Manager
{
    /// <summary>
    /// The Text page: one text box in the note's colour.
    /// </summary>
    public partial class TextEditor : UserControl, IEditor
    {
        IPageManager pageManager;

        public TextEditor()
        {
            InitializeComponent();
        }

        public TextBox MainTextBox
        {
            get { return mainTextBox; }
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            mainTextBox.BackColor = BackColor;
        }

        #region IEditor Members

        public IPageManager PageManager
        {
            get { return pageManager; }
            set { pageManager = value; }
        }

        //<TextEditor text="..."/>
        // The text is kept in an attribute, where line breaks are escaped and come back unchanged.
        public new void Load(XmlElement element)
        {
            mainTextBox.Text = element.GetAttribute("text");
        }

        public XmlDocument Save()
        {
            XmlDocument doc = new XmlDocument();
            XmlElement el = doc.CreateElement("TextEditor");
            el.SetAttribute("text", mainTextBox.Text);
            doc.AppendChild(el);
            return doc;
        }

        #endregion
    }
}
