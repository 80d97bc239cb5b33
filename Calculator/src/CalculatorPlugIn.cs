/*
 * Describes the calculator as a plug-in for the host, with fixed name, version, author and
 * description strings and a method that supplies its page manager.
 */
using System;
using digiNotes.Core;
using System.Windows.Forms;

namespace Calculator
{
    public class CalculatorPlugIn : IPlugIn
    {
        #region IPlugIn Members

        public string Name
        {
            get { return "Calculator"; }
        }

        public string Version
        {
            get { return "1.0"; }
        }

        public string Autor
        {
            get { return "Alex Sample"; }
        }

        public string Description
        {
            get { return "A simple Calculator-App"; }
        }

        public IManager GetManager()
        {
            // A new manager is created on every call, and this class keeps no reference to it.
            return new CalculatorPageManager();
        }

        #endregion

    }
}
