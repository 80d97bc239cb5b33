/*
 * Exposes the clock to the plugin host: getEditor makes a new Clock panel on each call, no option
 * pane is offered, and fixed strings and a GUID identify the plugin.
 */
using System;
using PlugIn;

namespace Clock
{
    class PlugIn : IPlugIn
    {
        // IPlugIn Members

        public Editor getEditor()
        {
            return new Clock();
        }

        public OptionPane getOptionPane()
        {
            return null;
        }

        public string Name
        {
            get { return "Clock"; }
        }

        public string Version
        {
            get { return "1.0"; }
        }

        public string Autor
        {
            get { return "Alex Sample"; }
        }

        public Guid GUID
        {
            get { return new Guid("{B2EF8FA0-BB70-45a7-9969-D915E729F8F2}"); }
        }
    }
}
