/*
 * Exposes the clock as a plug-in that reports fixed metadata and creates its page manager on
 * request.
 */
using System;
using System.Windows.Forms;
using digiNotes.Core;
using System.Runtime.Serialization.Formatters.Binary;

namespace Clock
{
    public class ClockPlugIn : IPlugIn
    {

        #region IPlugIn Members

        public string Autor
        {
            get { return "Jonas Berger"; }
        }

        public string Description
        {
            // Empty string rather than null.
            get { return ""; }
        }

        public IManager GetManager()
        {
            // Each call creates a separate manager; none is cached.
            return new ClockPageManager();
        }

        public string Name
        {
            get { return "Clock"; }
        }

        public string Version
        {
            get { return "0.9"; }
        }
        #endregion
    }
}
