/*
 * Finds plug-ins in a PlugIns folder next to the running assembly. It creates one instance of each
 * public, concrete class that implements IPlugIn and hands each instance to the server. Loading
 * runs when the Server property is set, so no plug-in exists before a server is assigned. The
 * loaded instances are kept in a list that the options page shows; the manager saves and applies
 * nothing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using digiNotes.Core;

namespace digiNotes.Manager
{
    /// <summary>
    /// PlugInManager
    /// Loads the plug-ins from the PlugIns folder beside digiNotes.exe and hands them to the
    /// server as soon as it gets one.
    /// </summary>
    class PlugInManager : IManager
    {
        INoteServer server;
        List<IPlugIn> plugInList = new List<IPlugIn>();

        private void LoadPlugIns()
        {
            // The folder is found from the executing assembly's location, not from the working
            // directory.
            string folder = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "PlugIns");
            if (!Directory.Exists(folder))
            {
                return;
            }
            foreach (string fileName in Directory.GetFiles(folder, "*.dll"))
            {
                Type[] types;
                try
                {
                    // GetTypes runs inside the try, so a file that fails to load or to list its
                    // types is skipped along with the load failure.
                    types = Assembly.LoadFrom(fileName).GetTypes();
                }
                // not a loadable plug-in assembly
                catch
                {
                    continue;
                }
                foreach (Type type in types)
                {
                    // Interfaces, abstract classes and non-public classes are skipped, because
                    // only a concrete public class can be created here.
                    if (type.IsPublic && type.IsClass && !type.IsAbstract && typeof(IPlugIn).IsAssignableFrom(type))
                    {
                        // Needs a public parameterless constructor on the plug-in class.
                        IPlugIn plugIn = (IPlugIn)Activator.CreateInstance(type);
                        plugInList.Add(plugIn);
                        server.AddPlugIn(plugIn);
                    }
                }
            }
        }

        public string Name
        {
            get { return "Plug-ins"; }
        }

        public Guid Guid
        {
            get { return new Guid("7e2d91c4-3b6a-4f05-a8d2-61c9e04b7f13"); }
        }

        public INoteServer Server
        {
            get { return server; }
            set
            {
                // Assigned before LoadPlugIns runs, because it passes each plug-in to this server.
                server = value;
                LoadPlugIns();
            }
        }

        /// <summary>
        /// A read-only list of the loaded plug-ins.
        /// </summary>
        public object GetOptionsUI()
        {
            // A new list is built on each call, with one row per plug-in in load order.
            ListView list = new ListView();
            list.View = View.Details;
            list.FullRowSelect = true;
            list.Columns.Add("Name", 80);
            list.Columns.Add("Version", 55);
            list.Columns.Add("Author", 80);
            list.Columns.Add("Description", 150);
            foreach (IPlugIn plugIn in plugInList)
            {
                list.Items.Add(new ListViewItem(new string[] { plugIn.Name, plugIn.Version, plugIn.Autor, plugIn.Description }));
            }
            return list;
        }

        public void ApplyOptions(object optionsUI)
        {
        }

        public void Load(XmlElement element)
        {
        }

        public XmlDocument Save()
        {
            return null;
        }

        public void Dispose()
        {
        }
    }
}
