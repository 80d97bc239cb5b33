/*
 * Implements a manager that only keeps the server it is given: it loads nothing, saves nothing and
 * offers no options page.
 */
using System;
using System.Xml;
using digiNotes.Core;

namespace digiNotes.Manager
{
    /// <summary>
    /// UpdateManager
    /// Registered by the NoteServer; it has nothing to save and no options page.
    /// </summary>
    class UpdateManager : IManager
    {
        INoteServer server;

        public string Name
        {
            get { return "Update"; }
        }

        public Guid Guid
        {
            // A new Guid object is built on each read, always with the same value.
            get { return new Guid("0c6f4b1e-8a57-4d2c-9e31-5b7d2f9a4c60"); }
        }

        public INoteServer Server
        {
            get { return server; }
            // Stored only; no other member uses it.
            set { server = value; }
        }

        public void Load(XmlElement element)
        {
        }

        public XmlDocument Save()
        {
            return null;
        }

        public object GetOptionsUI()
        {
            // Returns null instead of an options control.
            return null;
        }

        public void ApplyOptions(object optionsUI)
        {
        }

        public void Dispose()
        {
        }
    }
}
