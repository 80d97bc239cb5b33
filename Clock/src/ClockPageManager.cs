/*
 * Acts as the manager for clock pages: it reports a fixed name and identifier and hands out new
 * ClockUI editors linked back to itself. It keeps no state, so Load, ApplyOptions and the Server
 * setter do nothing, Save gives an empty document, and GetOptionsUI and Server return null.
 */
using System;
using digiNotes.Core;
using System.Windows.Forms;
using System.Xml;

namespace Clock
{
    class ClockPageManager : IPageManager, IManager
    {

        #region IManager Members

        public string Name
        {
            get { return "Clock"; }
        }

        public Guid Guid
        {
            get
            {
                // A new Guid is built from the same literal on each read, so every call yields an
                // equal value.
                return new Guid("B2EF8FA0-BB70-45a7-9969-D915E729F8F2");
            }
        }

        public IEditor CreateNewPage()
        {
            ClockUI cui = new ClockUI();
            // The editor's setter keeps this reference only because it is a ClockPageManager.
            cui.PageManager = this;
            return cui;
        }

        public void Dispose()
        {
        }

        public void Load(XmlElement element)
        {
        }

        public XmlDocument Save()
        {
            // A fresh empty document on each call, not null.
            return new XmlDocument();
        }

        public object GetOptionsUI()
        {
            return null;
        }

        public void ApplyOptions(object optionsUI)
        {
        }

        public INoteServer Server
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        #endregion
    }
}
