/*
 * Keeps a window listing notes in step with the notes the server adds and removes, and saves and
 * restores that window's visibility, opacity and bounds as XML. AddNote pairs each note with a
 * list item in a dictionary and subscribes to title and color changes so the item follows the
 * note. Clicking an item shows its note and brings it to the front. A context menu item toggles
 * the window and is handed to the server when Server is assigned. Server must be set before the
 * New button is used, since its handler calls it directly.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using digiNotes.Core;
using guiLib;

namespace digiNotes.Manager
{
    internal class NoteControllerManager : INoteManager
    {
        #region Variables
        NoteController           controller;
        INoteServer              server;
        ToolStripMenuItem        viewNoteControllerItem;
        /// <summary>
        /// Each note maps to its own list item. Dictionary.Add throws on a note added twice, and
        /// the change handlers and RemoveNote index by note, so they throw KeyNotFoundException for
        /// a note never added.
        /// </summary>
        Dictionary<INote,XListViewItemInfo> noteDic = new Dictionary<INote,XListViewItemInfo>();
        #endregion

        #region Manager
        public NoteControllerManager()
        {
            controller = new NoteController();
            controller.XListView.ItemClicked += new EventHandler(XListView_ItemClicked);
            controller.NewButton.Click      += new EventHandler(NewButton_Click);
            controller.FormClosing          += new FormClosingEventHandler(controller_FormClosing);

            // Creates the native window now, while it is still hidden, so the form exists before
            // it is first shown or loaded.
            controller.CreateHandle();

            viewNoteControllerItem          = new ToolStripMenuItem();
            viewNoteControllerItem.Text     = "View Controller";
            viewNoteControllerItem.Checked  = false;
            viewNoteControllerItem.Click   += new EventHandler(viewNoteControllerItem_Click);
        }

        private void viewNoteControllerItem_Click(object sender, EventArgs e)
        {
            // Reading Handle creates the native window if it does not exist yet, before visibility
            // is changed.
            IntPtr handle = controller.Handle;
            // The check mark is flipped first and visibility is copied from it, so the menu and
            // the window always agree.
            viewNoteControllerItem.Checked = !viewNoteControllerItem.Checked;
            controller.Visible = viewNoteControllerItem.Checked;
        }

        private void controller_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a Windows shutdown or an Application.Exit call lets the form really close. Any
            // other close, such as the user's close button, is cancelled and the form is hidden,
            // and the check is cleared so the menu can show it again.
            if (e.CloseReason != CloseReason.WindowsShutDown && e.CloseReason != CloseReason.ApplicationExitCall)
            {
                e.Cancel = true;
                controller.Visible = false;
                viewNoteControllerItem.Checked = false;
            }
        }

        private void NewButton_Click(object sender, EventArgs e)
        {
            server.NewNote();
        }

        private void XListView_ItemClicked(object sender, EventArgs e)
        {
            // Finds the entry by comparing each stored item with the sender, which must be the
            // clicked XListViewItemInfo; the cast throws for any other sender.
            foreach (INote note in noteDic.Keys)
            {
                if (((XListViewItemInfo)sender) == noteDic[note])
                {
                    note.Visible = true;
                    note.BringNoteToFront();
                }
            }
        }

        public void AddNote(INote note)
        {
            note.TitleChanged     += new INoteEventHandler(note_TitleChanged);
            note.BackColorChanged += new INoteEventHandler(note_NoteBackColorChanged);
            XListViewItemInfo item = new XListViewItemInfo();
            item.Text    = note.Title;
            item.Font    = new Font(new FontFamily("Arial"), 10);
            // NoteBackColor is read as a packed ARGB integer.
            item.BackColor    = Color.FromArgb(note.NoteBackColor);

            controller.XListView.AddItem(item);
            noteDic.Add(note, item);
        }

        void note_NoteBackColorChanged(object sender)
        {
            noteDic[(INote)sender].BackColor = Color.FromArgb(((INote)sender).NoteBackColor);
        }

        void note_TitleChanged(object sender)
        {
            noteDic[(INote)sender].Text = ((INote)sender).Title;
        }

        public void RemoveNote(INote note)
        {
            // The item is removed from the list before its entry is dropped, since the lookup
            // needs the entry.
            controller.XListView.RemoveItem(noteDic[note]);
            noteDic.Remove(note);
        }

        #endregion

        #region INoteManager Members

        public UserControl GetOptionPane()
        {
            return null;
        }

        public void OptionPaneResult(int result)
        {

        }

        public void Dispose()
        {
        }

        public XmlDocument Save()
        {
            // Builds a NoteController element with visible and opacity attributes and a Bounds
            // child holding x, y, width and height, which is the shape Load reads back.
            XmlDocument doc             = new XmlDocument();
            XmlElement node             = doc.CreateElement("NoteController");
                        node.SetAttribute("visible", controller.Visible.ToString());
                        node.SetAttribute("opacity", controller.Opacity.ToString());
            XmlElement bounds           = doc.CreateElement("Bounds");
                        bounds.SetAttribute("x", controller.Bounds.X.ToString());
                        bounds.SetAttribute("y", controller.Bounds.Y.ToString());
                        bounds.SetAttribute("width", controller.Bounds.Width.ToString());
                        bounds.SetAttribute("height", controller.Bounds.Height.ToString());
                        node.AppendChild(bounds);
                        doc.AppendChild(node);

            return doc;
        }

        public void Load(XmlElement node)
        {
            // Both attributes must be present; indexing a missing one yields null and the Value
            // access throws.
            controller.Visible = Convert.ToBoolean(node.Attributes["visible"].Value);
            viewNoteControllerItem.Checked = controller.Visible;
            controller.Opacity = Convert.ToDouble(node.Attributes["opacity"].Value);

            foreach (XmlNode childNode in node.ChildNodes)
            {
                if (childNode.Name == "Bounds")
                {
                    try
                    {
                        Point loc = new Point(
                                              Convert.ToInt32(childNode.Attributes["x"].Value),
                                              Convert.ToInt32(childNode.Attributes["y"].Value)
                                              );
                        // Size is applied before placement so the fallback position below can use
                        // it.
                        controller.Width    = Convert.ToInt32(childNode.Attributes["width"].Value);
                        controller.Height   = Convert.ToInt32(childNode.Attributes["height"].Value);
                        bool onScreen = false;
                        // The saved location is kept only if its top-left point lies inside some
                        // screen. For example, a point (-2000, 100) with a single 1920x1080 screen
                        // is outside, so a 300x400 window goes to (1920-300-30, 1080-400-30) =
                        // (1590, 650).
                        foreach (Screen screen in Screen.AllScreens)
                            if (screen.Bounds.Contains(loc))
                            {
                                controller.Location = loc;
                                onScreen = true;
                            }

                        if (!onScreen)
                            controller.Location = new Point
                                                  (
                                                    SystemInformation.PrimaryMonitorSize.Width - controller.Width - 30,
                                                    SystemInformation.PrimaryMonitorSize.Height - controller.Height - 30
                                                  );
                    }
                    catch (FormatException)
                    {
                        // If any Bounds value fails to parse, the same bottom-right fallback is
                        // used, with whatever size was set before the failure.
                        controller.Location = new Point
                                              (
                                                SystemInformation.PrimaryMonitorSize.Width - controller.Width - 30,
                                                SystemInformation.PrimaryMonitorSize.Height - controller.Height - 30
                                              );
                    }
                }
            }
        }

        public Guid Guid
        {
            // A fixed value, so this manager has the same identity on every run.
            get { return new Guid("a3770c3a-cf68-4a73-9734-acae0e81e5f7"); }
        }

        public string Name
        {
            get { return "NoteController"; }
        }

        public INoteServer Server
        {
            get
            {
                return server;
            }
            set
            {
                server = value;
                // Each assignment also registers the toggle item with the new server's context
                // menu.
                server.AddContextMenuItem(viewNoteControllerItem);
            }
        }

        public object GetOptionsUI()
        {
            return null;
        }

        public void ApplyOptions(object optionsUI)
        {

        }
        #endregion
    }
}
