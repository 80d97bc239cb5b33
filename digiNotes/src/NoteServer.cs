/*
 * Runs the tray application that owns the notes: it builds the tray icon and menus, registers
 * managers, restores settings and notes from cfg.xml and the save folder beside the program, and
 * writes them back. Notes come from NewNote or the XML loaders, and each path ends in InitNote,
 * which registers the note with note managers, hooks its events and shows it. noteDic ties each
 * note to its save file; losing focus autosaves a note, and disposing it deletes that file. The
 * saveLOCK flag blocks all saving until RestoreSession finishes and again once Exit begins. Calls
 * from other threads are marshalled to the creating thread through optionsForm.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;
using digiNotes.Core;
using digiNotes.Manager;
using System.IO;
using System.Collections.Generic;
using System.Threading;
using digiNotes.Properties;
using Microsoft.Win32;


namespace digiNotes
{
    /// <summary>
    /// Acts as the application's message-loop context and as the INoteServer that managers reach
    /// through the Server property, which AddManager sets.
    /// </summary>
    public class NoteServer : ApplicationContext, INoteServer
    {
        /// <summary>
        /// Every registered manager, in registration order. The two typed lists below are rebuilt
        /// from it, and SaveSession and RestoreSession use it to save and load each manager's
        /// settings by guid.
        /// </summary>
        private List<IManager> managerList = new List<IManager>();
        /// <summary>
        /// Managers implementing IPageManager. They supply the New Note and New Page menu entries
        /// and resolve page guids when notes load.
        /// </summary>
        private List<IPageManager> pageManagerList = new List<IPageManager>();
        /// <summary>
        /// Managers that implement INoteManager but not IPageManager. InitNote tells each one about
        /// every new note, and Note_Disposed tells each one when a note goes away.
        /// </summary>
        private List<INoteManager> noteManagerList = new List<INoteManager>();
        /// <summary>
        /// Maps each live note to its save file path. An empty string means the note has no file
        /// yet, and AutoSave will pick one. SaveSession saves these keys and UpdateNotes updates
        /// them.
        /// </summary>
        private Dictionary<INote, string> noteDic = new Dictionary<INote, string>();
        // the thread that created this server and all child notes
        private Thread mainThread;
        /// <summary>
        /// Fallback page source for NewNote() and NewNote(Point). The constructor sets it to the
        /// TextPageManager.
        /// </summary>
        private IPageManager defaultPageManager;
        //  forms
        private OptionsForm optionsForm;
        // settings
        private bool saveLOCK = true;
        /// <summary>
        /// Holds either a literal title for new notes or the marker UseDate, which makes NewNote
        /// use today's date instead.
        /// </summary>
        private string defaultTitle;
        /// <summary>
        /// Color.Empty means each new note gets a random colour. It is saved as RANDOM in cfg.xml
        /// and passed to the options form as 0.
        /// </summary>
        private Color defaultBackColor;
        private double defaultOpacity;
        private bool defaultAlwaysOnTop;
        private bool askBeforeClosing;
        private bool askBeforePageClosing;
        private bool backgroundEffect;
        /// <summary>
        /// Says what the next tray double-click does: true shows and activates every note, false
        /// hides them.
        /// </summary>
        private bool _showAll = true;
        // designer
        private NotifyIcon nicon;
        /// <summary>
        /// Tray menu. AddContextMenuItem inserts before the final item, which keeps Exit at the
        /// bottom.
        /// </summary>
        private ContextMenuStrip niconContextMenuStrip;
        private ToolStripMenuItem optionsToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem exitToolStripMenuItem;

        // constructor
        public NoteServer()
        {
            // The designer items must exist before the New Note submenu is inserted into
            // niconContextMenuStrip below.
            InitializeComponent();
            // Remembered so that the loaders and InitNote can tell when they are called off this
            // thread and must be marshalled back to it.
            mainThread = Thread.CurrentThread;
            optionsForm = new OptionsForm();
            defaultTitle = "UseDate";
            defaultBackColor = Color.Empty;
            defaultOpacity = 1;
            defaultAlwaysOnTop = false;
            askBeforeClosing = true;
            askBeforePageClosing = true;
            backgroundEffect = false;

            // add managers
            IManager textPageManager = new TextPageManager();
            // Keeps a typed reference to the text page manager as the default page source.
            defaultPageManager = textPageManager as IPageManager;
            // AddManager sets each manager's Server and sorts it into a typed list.
            // UpdateManagerLists then rebuilds those lists from managerList in the same order.
            AddManager(new NetworkManager());
            AddManager(new NoteControllerManager());
            AddManager(new PlugInManager());
            AddManager(new UpdateManager());
            AddManager(textPageManager);
            UpdateManagerLists();

            // add NewNote context menu items
            ToolStripMenuItem menuRootItem = new ToolStripMenuItem();
            menuRootItem.Text = "New Note";

            ToolStripMenuItem pageManagerItem;
            // Built only once here, so only page managers registered by now get a tray New Note
            // entry. Each item's Name holds the manager guid, which newNoteItem_Click parses back.
            foreach (IPageManager pageManager in pageManagerList)
            {
                pageManagerItem = new ToolStripMenuItem();
                pageManagerItem.Text = pageManager.Name;
                pageManagerItem.Name = pageManager.Guid.ToString();
                pageManagerItem.Click += newNoteItem_Click;
                menuRootItem.DropDownItems.Add(pageManagerItem);
            }

            // Index 0 puts New Note above Options, About, the separator and Exit.
            niconContextMenuStrip.Items.Insert(0, menuRootItem);

            // The session is kept beside the program (cfg.xml and the save folder), whatever
            // folder it was started from.
            Environment.CurrentDirectory = Application.StartupPath;
            // restore previous session
            RestoreSession();
            // Subscribed after RestoreSession, so a logoff or shutdown runs Exit once saving has
            // been unlocked.
            SystemEvents.SessionEnding += windowsShutDown;
        }


        // normal stuff
        public void Exit()
        {
            // Saves while saveLOCK is still false, because SaveSession does nothing when it is
            // true.
            SaveSession();
            // Locked again, so a note that loses focus while it is disposed is not saved.
            saveLOCK = true;
            // Emptied before the notes are disposed. Note_Disposed deletes the file stored under a
            // note's key; with no key, the lookup throws into its catch, so the files just written
            // stay for the next start.
            noteDic.Clear();
            foreach (NoteForm note in GetOpenNotes())
            {
                note.Dispose();
            }
            // Disposes the ApplicationContext, then the tray icon so it leaves the notification
            // area, then each manager, and only then ends the message loop.
            Dispose();
            nicon.Dispose();
            foreach (IManager manager in managerList)
            {
                manager.Dispose();
            }
            Application.Exit();
        }

        public void NewNote()
        {
            // Uses the default page manager and, through the next overloads, the default position
            // (200, 200).
            NewNote(defaultPageManager.CreateNewPage());
        }

        public void NewNote(Point startPosition)
        {
            NewNote(defaultPageManager.CreateNewPage(), startPosition);
        }

        public void NewNote(IEditor startPage)
        {
            NewNote(startPage, new Point(200, 200));
        }

        /// <summary>
        /// Builds a note from the stored defaults and registers it in noteDic with no file yet,
        /// then InitNote shows it. The first time it loses focus, it is autosaved under a new name.
        /// </summary>
        public void NewNote(IEditor startPage, Point startPosition)
        {
            NoteForm note = new NoteForm();
            // Added before InitNote, so a deactivation right after Show finds the note in noteDic.
            noteDic.Add(note, "");
            note.Position = startPosition;

            // header
            if (defaultBackColor == Color.Empty)
            {
                // Picks hue 0 to 254 and saturation and brightness 192 to 254 on FromHSB's 0 to
                // 255 scale, which gives light colours. For example, brightness 240 and saturation
                // 200 keep the darkest channel near 52.
                Random rand = new Random();
                note.NoteBackColor = FromHSB(rand.Next(255), rand.Next(192, 255), rand.Next(192, 255));
            }
            else
            {
                note.NoteBackColor = defaultBackColor.ToArgb();
            }

            // UseDate is a marker, not a title. It yields day.month.year without padding, so day 5
            // of month 3 gives a title starting 5.3.
            if (defaultTitle == "UseDate")
            {
                note.Title = DateTime.Today.Day + "." + DateTime.Today.Month + "." + DateTime.Today.Year;
            }
            else
            {
                note.Title = defaultTitle;
            }

            // Opacity, always-on-top and the two ask flags come from the server defaults that the
            // options dialog edits.
            note.Opacity = defaultOpacity;
            note.AlwaysOnTop = defaultAlwaysOnTop;
            note.AskBeforeClosing = askBeforeClosing;
            note.AskBeforePageClosing = askBeforePageClosing;
            note.BackgroundEffect = backgroundEffect;

            // The page is added before InitNote, so the note already holds content when it is
            // shown and when note managers receive it.
            note.AddPage(startPage);
            InitNote(note);
        }

        /// <summary>
        /// Writes the server defaults as one Header element, which SaveSession imports into
        /// cfg.xml. Its attribute names, defautlOpacity included, must match LoadDefaultHeader. A
        /// null title is stored as an empty string.
        /// </summary>
        private XmlDocument SaveDefaultHeader()
        {
            XmlDocument doc = new XmlDocument();
            XmlElement node = doc.CreateElement("Header");
            node.SetAttribute("askBeforeClosing", askBeforeClosing.ToString());
            node.SetAttribute("askBeforePageClosing", askBeforePageClosing.ToString());
            node.SetAttribute("backgroundEffect", backgroundEffect.ToString());
            node.SetAttribute("defautlOpacity", defaultOpacity.ToString());
            node.SetAttribute("defaultAlwaysOnTop", defaultAlwaysOnTop.ToString());
            node.SetAttribute("defaultTitle", defaultTitle == null ? "" : defaultTitle);
            if (defaultBackColor == Color.Empty)
            {
                // RANDOM is not a number, so Convert.ToInt32 in LoadDefaultHeader throws and its
                // catch restores Color.Empty.
                node.SetAttribute("defaultColor", "RANDOM");
            }
            else
            {
                node.SetAttribute("defaultColor", defaultBackColor.ToArgb().ToString());
            }

            doc.AppendChild(node);
            return doc;
        }

        /// <summary>
        /// Reads the attributes that SaveDefaultHeader wrote. A missing attribute throws to
        /// RestoreSession's catch: fields already read keep their new values, the rest keep the
        /// constructor defaults, and the cfg nodes after this one are not read.
        /// </summary>
        private void LoadDefaultHeader(XmlElement node)
        {
            askBeforeClosing = Convert.ToBoolean(node.Attributes["askBeforeClosing"].Value);
            askBeforePageClosing = Convert.ToBoolean(node.Attributes["askBeforePageClosing"].Value);
            backgroundEffect = Convert.ToBoolean(node.Attributes["backgroundEffect"].Value);
            defaultOpacity = Convert.ToDouble(node.Attributes["defautlOpacity"].Value);
            defaultAlwaysOnTop = Convert.ToBoolean(node.Attributes["defaultAlwaysOnTop"].Value);
            defaultTitle = node.Attributes["defaultTitle"].Value;
            try
            {
                // A stored ARGB integer gives a fixed colour. Anything that does not parse falls
                // back to random colours.
                defaultBackColor = Color.FromArgb(Convert.ToInt32(node.Attributes["defaultColor"].Value));
            }
            catch
            {
                defaultBackColor = Color.Empty;
            }
        }

        /// <summary>
        /// Builds the note document. It has a digiNote root; a Header with title, backcolor,
        /// opacity, alwaysOnTop and noteState plus a Bounds child; and a Pages element with one
        /// element per page carrying its manager guid, plus the selectedPage index. LoadNote reads
        /// this same layout back.
        /// </summary>
        private XmlDocument SaveNote(INote note)
        {
            // full note
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("digiNote");
            doc.AppendChild(root);

            // header
            XmlElement header = doc.CreateElement("Header");
            root.AppendChild(header);
            header.SetAttribute("title", note.Title == null ? "" : note.Title);
            // NoteBackColor is an ARGB integer. LoadNote treats 0 as no colour and replaces it
            // with a random one.
            header.SetAttribute("backcolor", note.NoteBackColor.ToString());
            header.SetAttribute("opacity", note.Opacity.ToString());
            header.SetAttribute("alwaysOnTop", note.AlwaysOnTop.ToString());
            header.SetAttribute("noteState", note.NoteState.ToString());

            XmlElement bounds = doc.CreateElement("Bounds");
            // Bounds must stay the first child of Header, because LoadNote reads it as
            // header.FirstChild.
            header.AppendChild(bounds);
            bounds.SetAttribute("x", note.Position.X.ToString());
            bounds.SetAttribute("y", note.Position.Y.ToString());
            bounds.SetAttribute("width", note.Size.Width.ToString());
            bounds.SetAttribute("height", note.Size.Height.ToString());

            // pages
            XmlElement pages = doc.CreateElement("Pages");
            XmlElement pageNode;
            XmlDocument tempDoc;
            foreach (IEditor page in note.Pages)
            {
                tempDoc = page.Save();
                // A page that returns no document still gets a placeholder element named after its
                // manager. That keeps the guid, so the page is recreated empty on load.
                if (tempDoc == null || tempDoc.DocumentElement == null)
                {
                    pageNode = doc.CreateElement(page.PageManager.Name);
                }
                else
                {
                    // Imported, because a node from the page's own document cannot be appended to
                    // this document.
                    pageNode = doc.ImportNode(tempDoc.DocumentElement, true) as XmlElement;
                }
                // LoadNote matches this guid against the page managers; it does not use the
                // element name.
                pageNode.SetAttribute("guid", page.PageManager.Guid.ToString());
                pages.AppendChild(pageNode);
            }
            pages.SetAttribute("selectedPage", note.SelectedPage.ToString());
            root.AppendChild(pages);

            return doc;
        }

        /// <summary>
        /// Picks a file name on the first save and reuses it afterwards, so later saves of the same
        /// note overwrite one file.
        /// </summary>
        public void AutoSave(INote note)
        {
            string autoSaveFilename = noteDic[note];
            if (autoSaveFilename == "")
            {
                // search for first unused filename
                int i = 0;
                // Tries save/note0.xml, save/note1.xml and so on; with note0 and note1 on disk,
                // the note gets note2.xml. The path is relative to the current directory, which
                // the constructor set to the program folder, and the file is written right after,
                // so the next new note skips this name.
                do
                {
                    autoSaveFilename = "save/note" + i + ".xml";
                    ++i;
                } while (File.Exists(autoSaveFilename));
                noteDic[note] = autoSaveFilename;
            }

            SaveNoteToXmlFile(note, autoSaveFilename);
        }

        public void SaveNoteToXmlFile(INote note, string fileName)
        {
            SaveNote(note).Save(fileName);
        }

        /// <summary>
        /// Serialises through a StringWriter, so the caller gets the same document that AutoSave
        /// writes, as a string.
        /// </summary>
        public string SaveNoteToXmlString(INote note)
        {
            XmlDocument doc = SaveNote(note);
            StringWriter sw = new StringWriter();
            doc.Save(sw);
            return sw.ToString();
        }

        /// <summary>
        /// Fills a fresh NoteForm from a SaveNote document in element order, then hands it to
        /// InitNote. Child elements other than Header and Pages are ignored.
        /// </summary>
        private void LoadNote(XmlDocument doc, NoteForm note)
        {
            // note
            XmlElement root = doc.DocumentElement;
            XmlElement header = null;
            foreach (XmlElement noteContent in root.ChildNodes)
            {
                if (noteContent.Name == "Header")
                {
                    // Header
                    header = noteContent;
                    note.Opacity = Convert.ToDouble(header.Attributes["opacity"].Value);
                    note.Title = header.Attributes["title"].Value;
                    // Compared with the NoteState names that SaveNote wrote through ToString. Any
                    // other value leaves the form's own state.
                    string noteState = header.Attributes["noteState"].Value;
                    if (noteState == "Normal")
                    {
                        note.NoteState = NoteState.Normal;
                    }
                    else if (noteState == "Small")
                    {
                        note.NoteState = NoteState.Small;
                    }
                    else if (noteState == "Trash")
                    {
                        note.NoteState = NoteState.Trash;
                    }
                    // note color
                    try
                    {
                        int noteColor = Convert.ToInt32(header.Attributes["backcolor"].Value);
                        // 0 counts as no colour and, like an unparsable value, takes the catch
                        // path to a random colour.
                        if (noteColor == 0)
                        {
                            throw new Exception();
                        }
                        note.NoteBackColor = noteColor;
                    }
                    catch
                    {
                        Random rand = new Random();
                        note.NoteBackColor = FromHSB(rand.Next(255), rand.Next(192, 255), rand.Next(192, 255));
                    }
                    // note bounds
                    XmlElement bounds = (XmlElement)header.FirstChild;
                    int x = Convert.ToInt32(bounds.Attributes["x"].Value);
                    int y = Convert.ToInt32(bounds.Attributes["y"].Value);
                    int width = Convert.ToInt32(bounds.Attributes["width"].Value);
                    int height = Convert.ToInt32(bounds.Attributes["height"].Value);
                    // Fallback when the saved top-left corner lies on no current screen. Only the
                    // corner is tested, not the whole rectangle.
                    note.Position = new Point(250, 250);
                    // only move position if old note position is still in the screen bounds
                    foreach (Screen s in Screen.AllScreens)
                    {
                        if (s.Bounds.Contains(x, y))
                        {
                            note.Position = new Point(x, y);
                        }
                    }
                    note.Size = new Size(width, height);
                    // settings
                    note.AskBeforeClosing = askBeforeClosing;
                    note.AskBeforePageClosing = askBeforePageClosing;
                    note.BackgroundEffect = backgroundEffect;
                }
                else if (noteContent.Name == "Pages")
                {
                    // add pages
                    foreach (XmlElement serverPage in noteContent)
                    {
                        // Each page element is matched by guid. A page whose manager is not
                        // registered is dropped, and a missing guid attribute throws out of
                        // LoadNote.
                        foreach (IPageManager pageManager in pageManagerList)
                        {
                            if (pageManager.Guid == new Guid(serverPage.Attributes["guid"].Value))
                            {
                                IEditor page = pageManager.CreateNewPage();
                                page.Load(serverPage);
                                note.AddPage(page);
                            }
                        }
                    }
                    // selected page
                    note.SelectedPage = Convert.ToInt32(noteContent.Attributes["selectedPage"].Value);
                }
            }

            InitNote(note);
        }

        /// <summary>
        /// Calls from other threads are queued onto the main thread with BeginInvoke and return at
        /// once. The caller does not wait for the note and does not see load errors.
        /// </summary>
        public void LoadNoteFromXmlString(string xmlString)
        {
            if (Thread.CurrentThread != mainThread)
            {
                optionsForm.BeginInvoke((Action)(() =>
                                                 LoadNoteFromXmlString(xmlString)));
                return;
            }
            NoteForm note = new NoteForm();
            XmlDocument doc = new XmlDocument();
            // Keeps the parser from resolving external references while loading.
            doc.XmlResolver = null;
            doc.LoadXml(xmlString);
            LoadNote(doc, note);
            // Registered with an empty path, so this note gets a new save/noteN.xml on its first
            // autosave.
            noteDic.Add(note, "");
        }

        public void LoadNoteFromXmlFile(string filename)
        {
            if (Thread.CurrentThread != mainThread)
            {
                optionsForm.BeginInvoke((Action)(() =>
                                                 LoadNoteFromXmlFile(filename)));
                return;
            }
            NoteForm note = new NoteForm();
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(filename);
            LoadNote(doc, note);
            // Keyed to the file it came from, so autosaves overwrite that file and closing the
            // note deletes it.
            noteDic.Add(note, filename);
        }

        /// <summary>
        /// Returns the first child element whose guid attribute parses to the given guid. The empty
        /// catch skips children without a parsable guid, and null means no match.
        /// </summary>
        private XmlElement GetNode(XmlElement node, Guid guid)
        {
            foreach (XmlElement n in node.ChildNodes)
            {
                try
                {
                    if (new Guid(n.Attributes["guid"].Value) == guid)
                    {
                        return n;
                    }
                }
                catch
                {
                }
            }
            return null;
        }

        /// <summary>
        /// Every creation path ends here. Unlike the loaders it uses the blocking Invoke, so a
        /// caller on another thread waits until the note is shown.
        /// </summary>
        public void InitNote(NoteForm note)
        {
            if (Thread.CurrentThread != mainThread)
            {
                optionsForm.Invoke((Action)(() =>
                                            InitNote(note)));
                return;
            }
            foreach (INoteManager noteManager in noteManagerList)
            {
                noteManager.AddNote(note);
            }

            // Deactivate drives autosave, Disposed drives file deletion and manager cleanup, and
            // AddNewNote opens a neighbouring note.
            note.Deactivate += note_Deactivate;
            note.Disposed += Note_Disposed;
            note.AddNewNote += note_AddNewNote;

            // add new note context strip item
            {
                // Each note gets its own New Page items. pageManagerItem_Click walks from the
                // clicked item back to this note's context menu to find which note to add the page
                // to.
                ToolStripMenuItem menuRootItem = new ToolStripMenuItem();
                menuRootItem.Text = "New Page";

                ToolStripMenuItem pageManagerItem;
                foreach (IPageManager pageManager in pageManagerList)
                {
                    pageManagerItem = new ToolStripMenuItem();
                    pageManagerItem.Text = pageManager.Name;
                    pageManagerItem.Name = pageManager.Guid.ToString();
                    pageManagerItem.Click += pageManagerItem_Click;
                    menuRootItem.DropDownItems.Add(pageManagerItem);
                }

                note.AddContextMenuItem(menuRootItem, 0);
            }
            note.Show();

            // Hook for subclasses, raised once the note is visible.
            OnNoteCreated(note);
        }

        /// <summary>
        /// Writes every note to its file, and the defaults plus manager settings to cfg.xml.
        /// Returns at once while saveLOCK is set, which covers construction and restore and the
        /// time after Exit begins.
        /// </summary>
        public void SaveSession()
        {
            if (saveLOCK)
            {
                return;
            }
            // make sure save folder exists
            if (!Directory.Exists("save"))
            {
                Directory.CreateDirectory("save");
            }

            // save all notes
            foreach (INote note in new List<INote>(noteDic.Keys))
            {
                AutoSave(note);
            }

            // save header
            {
                XmlDocument mainDoc = new XmlDocument();
                {
                    XmlElement cfg = mainDoc.CreateElement("cfg");
                    {
                        XmlElement header =
                            (XmlElement)mainDoc.ImportNode(SaveDefaultHeader().DocumentElement, true);
                        {
                            XmlElement managers = mainDoc.CreateElement("Manager");
                            // Each manager decides what it saves. A null document, or one without
                            // a root, leaves that manager out, and RestoreSession then does not
                            // call its Load.
                            foreach (IManager manager in managerList)
                            {
                                XmlDocument tempDoc = manager.Save();
                                if (tempDoc != null && tempDoc.DocumentElement != null)
                                {
                                    XmlElement serverNode =
                                        (XmlElement)mainDoc.ImportNode(tempDoc.DocumentElement, true);
                                    // The guid is added to the imported copy so that
                                    // RestoreSession can route the node back to the same manager.
                                    serverNode.SetAttribute("guid", manager.Guid.ToString());
                                    managers.AppendChild(serverNode);
                                }
                            }

                            cfg.AppendChild(header);
                            cfg.AppendChild(managers);
                            mainDoc.AppendChild(cfg);
                            // Overwrites cfg.xml in the program folder on each save.
                            mainDoc.Save("cfg.xml");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs once, from the constructor. Settings load first, so the notes restored afterwards
        /// pick up the ask and background flags in LoadNote.
        /// </summary>
        public void RestoreSession()
        {
            // load cfg
            XmlDocument mainDoc = new XmlDocument();
            mainDoc.XmlResolver = null;
            try
            {
                // A missing or unreadable cfg.xml is swallowed by the catch below, which leaves
                // the constructor defaults.
                mainDoc.Load("cfg.xml");
                XmlElement root = mainDoc.DocumentElement;
                foreach (XmlElement node in root.ChildNodes)
                {
                    if (node.Name == "Header")
                    {
                        LoadDefaultHeader(node);
                    }
                    else if (node.Name == "Manager")
                    {
                        foreach (XmlElement serverNode in node)
                        {
                            Guid guid;
                            try
                            {
                                // A manager node without a valid guid is skipped rather than
                                // stopping the rest of the config.
                                guid = new Guid(serverNode.Attributes["guid"].Value);
                            }
                            catch
                            {
                                continue;
                            }
                            foreach (IManager manager in managerList)
                            {
                                // Each registered manager whose guid matches receives the node.
                                if (manager.Guid == guid)
                                {
                                    manager.Load(serverNode);
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            // make sure save folder exists
            if (!Directory.Exists("save"))
            {
                Directory.CreateDirectory("save");
            }
            // restore notes
            try
            {
                // Absolute path of the same save folder. Notes loaded from here are keyed by that
                // full path in noteDic.
                string[] noteFileNames = Directory.GetFiles(Application.StartupPath + @"\save");
                foreach (string fileName in noteFileNames)
                {
                    FileInfo fi = new FileInfo(fileName);
                    // Only .xml files are treated as notes, and each one becomes a separate note.
                    if (fi.Extension == ".xml")
                    {
                        // A file that cannot be read is left in the folder and skipped, so the
                        // notes after it still come back.
                        try
                        {
                            LoadNoteFromXmlFile(fileName);
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch
            {
                // Reached only when listing the folder fails, since errors for single files are
                // caught inside the loop.
                MessageBox.Show("Fatal Exception");
            }
            // Until now, saveLOCK has blocked SaveSession and note_Deactivate, so restoring, which
            // shows each note, writes nothing to disk.
            saveLOCK = false;
        }

        /// <summary>
        /// Works from Application.OpenForms rather than noteDic, so it reaches every open NoteForm.
        /// </summary>
        public void ShowAll()
        {
            NoteForm[] notes = GetOpenNotes();
            foreach (NoteForm note in notes)
            {
                note.Visible = true;
                note.Activate();
            }
        }

        public void HideAll()
        {
            NoteForm[] notes = GetOpenNotes();
            foreach (NoteForm note in notes)
            {
                note.Visible = false;
            }
        }

        /// <summary>
        /// AddManager already files the manager into a typed list, and UpdateManagerLists then
        /// rebuilds both lists. The tray New Note menu is not rebuilt, but notes created afterwards
        /// list a new page manager under New Page.
        /// </summary>
        public void AddPlugIn(IPlugIn plugIn)
        {
            AddManager(plugIn.GetManager());
            UpdateManagerLists();
        }

        /// <summary>
        /// Filters Application.OpenForms by type into an array snapshot, so callers may dispose
        /// notes while looping over it.
        /// </summary>
        protected NoteForm[] GetOpenNotes()
        {
            List<NoteForm> openNotes = new List<NoteForm>();
            foreach (Form form in Application.OpenForms)
            {
                if (form is NoteForm)
                {
                    openNotes.Add((NoteForm)form);
                }
            }
            return openNotes.ToArray();
        }

        /// <summary>
        /// Linear search by guid. Returns null when no note manager matches.
        /// </summary>
        private INoteManager GetManager(Guid guid)
        {
            foreach (INoteManager cm in noteManagerList)
            {
                if (cm.Guid == guid)
                {
                    return cm;
                }
            }
            return null;
        }

        /// <summary>
        /// The same lookup over page managers. newNoteItem_Click calls CreateNewPage on the result
        /// directly.
        /// </summary>
        private IPageManager GetPageManager(Guid guid)
        {
            foreach (IPageManager pm in pageManagerList)
            {
                if (pm.Guid == guid)
                {
                    return pm;
                }
            }
            return null;
        }

        /// <summary>
        /// Lets managers run code on the main thread by posting through optionsForm, which was
        /// created there. BeginInvoke queues and returns; Invoke below waits.
        /// </summary>
        public void BeginInvoke(Delegate method)
        {
            optionsForm.BeginInvoke(method);
        }

        public void Invoke(Delegate method)
        {
            optionsForm.Invoke(method);
        }

        /// <summary>
        /// Converts hue, saturation and brightness, each on a 0 to 255 scale, to an ARGB integer.
        /// Brightness is the top channel, dif = b*s/255 is the spread and min = b - dif is the
        /// bottom channel. Hue is stretched to 0 to 360 degrees and picks which channel rises or
        /// falls in each 60 degree sector. Example: (0, 255, 255) gives dif 255, min 0 and h 0, so
        /// red 255, green 0, blue 0.
        /// </summary>
        public int FromHSB(float h_HSB, float s_HSB, float b_HSB)
        {
            float r_RGB = b_HSB;
            float g_RGB = b_HSB;
            float b_RGB = b_HSB;

            // Zero saturation leaves all three channels at the brightness, which is a grey.
            if (s_HSB != 0)
            {
                float max = b_HSB;
                var dif = b_HSB*s_HSB/255f;
                float min = b_HSB - dif;

                // For example, h_HSB 85 becomes 120 degrees and falls in the third sector, which
                // is pure green at full saturation.
                float h = h_HSB * 360 / 255f;

                if (h < 60)
                {
                    r_RGB = max;
                    g_RGB = h * dif / 60 + min;
                    b_RGB = min;
                }
                else if (h < 120)
                {
                    r_RGB = -(h - 120) * dif / 60 + min;
                    g_RGB = max;
                    b_RGB = min;
                }
                else if (h < 180)
                {
                    r_RGB = min;
                    g_RGB = max;
                    b_RGB = (h - 120) * dif / 60 + min;
                }
                else if (h < 240)
                {
                    r_RGB = min;
                    g_RGB = -(h - 240) * dif / 60 + min;
                    b_RGB = max;
                }
                else if (h < 300)
                {
                    r_RGB = (h - 240) * dif / 60 + min;
                    g_RGB = min;
                    b_RGB = max;
                }
                else if (h <= 360)
                {
                    r_RGB = max;
                    g_RGB = min;
                    b_RGB = -(h - 360) * dif / 60 + min;
                }
                else
                {
                    // Only hues above 255 on the input scale reach this branch, and they give
                    // black.
                    r_RGB = 0;
                    g_RGB = 0;
                    b_RGB = 0;
                }
            }
            // Channels are clamped to 0 to 255 and rounded before Color.FromArgb, which rejects
            // values outside that range. Alpha is 255.
            return Color.FromArgb(
                (int)Math.Round(Math.Min(Math.Max(r_RGB, 0), 255)),
                (int)Math.Round(Math.Min(Math.Max(g_RGB, 0), 255)),
                (int)Math.Round(Math.Min(Math.Max(b_RGB, 0), 255))).ToArgb();
        }

        /// <summary>
        /// Inserts before the last item so Exit stays at the bottom. Objects that are not
        /// ToolStripItems are ignored.
        /// </summary>
        public void AddContextMenuItem(Object item)
        {
            if (item is ToolStripItem)
            {
                niconContextMenuStrip.Items.Insert(niconContextMenuStrip.Items.Count - 1, item as ToolStripItem);
            }
        }

        /// <summary>
        /// position is an index into the whole tray menu, New Note included.
        /// </summary>
        public void AddContextMenuItem(Object item, int position)
        {
            if (item is ToolStripItem)
            {
                niconContextMenuStrip.Items.Insert(position, item as ToolStripItem);
            }
        }

        public void RemoveContextMenuItem(Object item)
        {
            if ((item is ToolStripItem) && niconContextMenuStrip.Items.Contains(item as ToolStripItem))
            {
                niconContextMenuStrip.Items.Remove(item as ToolStripItem);
            }
        }

        public void CloseContextMenu()
        {
            niconContextMenuStrip.Close();
        }

        /// <summary>
        /// A manager implementing both interfaces goes only into pageManagerList because of the
        /// else-if, the same as in AddManager.
        /// </summary>
        private void UpdateManagerLists()
        {
            pageManagerList.Clear();
            noteManagerList.Clear();
            foreach (IManager manager in managerList)
            {
                if (manager is IPageManager)
                {
                    pageManagerList.Add(manager as IPageManager);
                }
                else if (manager is INoteManager)
                {
                    noteManagerList.Add(manager as INoteManager);
                }
            }
        }

        /// <summary>
        /// Only the ask and background flags reach existing notes. The default title, colour,
        /// opacity and always-on-top apply to notes created later.
        /// </summary>
        private void UpdateNotes()
        {
            foreach (INote note in noteDic.Keys)
            {
                note.AskBeforeClosing = askBeforeClosing;
                note.AskBeforePageClosing = askBeforePageClosing;
                note.BackgroundEffect = backgroundEffect;
            }
        }

        public void ToggleView()
        {
            if (_showAll)
            {
                ShowAll();
            }
            else
            {
                HideAll();
            }
            _showAll = !_showAll;
        }

        public void AddToAutoStart()
        {
            DirectoryInfo autoStart = new DirectoryInfo(Environment.SpecialFolder.Startup.ToString());
        }

        /// <summary>
        /// Managers get their link to the server here. Nothing removes duplicates, so adding the
        /// same manager twice lists it twice.
        /// </summary>
        public void AddManager(IManager manager)
        {
            manager.Server = this;
            managerList.Add(manager);
            if (manager is IPageManager)
            {
                pageManagerList.Add(manager as IPageManager);
            }
            else if (manager is INoteManager)
            {
                noteManagerList.Add(manager as INoteManager);
            }
        }

        // Event Handler
        private void pageManagerItem_Click(object sender, EventArgs e)
        {
            // The item's Name holds a page manager guid, set when InitNote built the menu.
            ToolStripMenuItem tsi = sender as ToolStripMenuItem;
            Guid guid = new Guid(tsi.Name);
            foreach (IPageManager pm in pageManagerList)
            {
                if (guid == pm.Guid)
                {
                    // Owner chain: the clicked item, its New Page dropdown, the New Page item,
                    // then the note's ContextMenuStrip, which is compared below to find the note.
                    ToolStripDropDownMenu dropDownMenu = (ToolStripDropDownMenu)tsi.Owner; // root item
                    ContextMenuStrip ctxStrip = (ContextMenuStrip)dropDownMenu.OwnerItem.Owner;
                    foreach (NoteForm note in GetOpenNotes())
                    {
                        if (note.ContextMenuStrip == ctxStrip)
                        {
                            note.AddPage(pm.CreateNewPage());
                        }
                    }
                }
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Exit();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutBox ab = new AboutBox();
            ab.Show();
        }

        private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            optionsForm.Manager = managerList; // receives updated managers
            // set current settings
            optionsForm.DefaultAlwaysOnTop = defaultAlwaysOnTop;
            optionsForm.AskBeforeClosing = askBeforeClosing;
            optionsForm.AskBeforePageClosing = askBeforePageClosing;
            optionsForm.BackgroundEffect = backgroundEffect;
            optionsForm.DefaultTitle = defaultTitle;
            optionsForm.DefaultOpacity = defaultOpacity;
            optionsForm.DefaultBackColor = defaultBackColor.ToArgb();
            // Settings are copied back only on OK; Cancel leaves them as they were.
            if (optionsForm.ShowDialog() == DialogResult.OK)
            {
                // save new settings
                defaultAlwaysOnTop = optionsForm.DefaultAlwaysOnTop;
                askBeforeClosing = optionsForm.AskBeforeClosing;
                askBeforePageClosing = optionsForm.AskBeforePageClosing;
                backgroundEffect = optionsForm.BackgroundEffect;
                defaultTitle = optionsForm.DefaultTitle;
                defaultOpacity = optionsForm.DefaultOpacity;
                // 0 is the ARGB value of Color.Empty, so it maps back to random colours.
                if (optionsForm.DefaultBackColor == 0)
                {
                    defaultBackColor = Color.Empty;
                }
                else
                {
                    defaultBackColor = Color.FromArgb(optionsForm.DefaultBackColor);
                }

                // init server
                UpdateNotes();
            }
            // Keeps optionsForm with a window handle, which BeginInvoke and Invoke need to post
            // work to the main thread.
            optionsForm.CreateHandle();
        }

        private void nicon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ToggleView();
        }

        /// <summary>
        /// SessionEnding fires at logoff or shutdown, and Exit saves the session before the process
        /// ends.
        /// </summary>
        private void windowsShutDown(object sender, SessionEndingEventArgs e)
        {
            Exit();
        }

        /// <summary>
        /// When a note closes, note managers drop it and its save file is deleted so RestoreSession
        /// will not bring it back. It then leaves noteDic before the OnNoteDisposed hook runs.
        /// </summary>
        protected virtual void Note_Disposed(object sender, EventArgs e)
        {
            foreach (INoteManager noteManager in noteManagerList)
            {
                noteManager.RemoveNote((NoteForm) sender);
            }
            try
            {
                File.Delete(noteDic[(INote) sender]);
            }
                // note was not saved before so cannot be deleted
            catch
            {
            }
            noteDic.Remove((INote) sender);
            OnNoteDisposed((INote) sender);
        }

        /// <summary>
        /// Losing focus is the save trigger for a single note. It is skipped while saveLOCK is set.
        /// </summary>
        private void note_Deactivate(object sender, EventArgs e)
        {
            if (!saveLOCK)
            {
                AutoSave(sender as INote);
            }
        }

        private void newNoteItem_Click(object sender, EventArgs e)
        {
            NewNote((GetPageManager(new Guid((sender as ToolStripMenuItem).Name)).CreateNewPage()));
        }

        /// <summary>
        /// Places the new note 15 pixels right of the sender, at the same height. For example, a
        /// note at (100, 200) with width 250 gives (365, 200). If that point is on no screen,
        /// NewNote() uses (200, 200).
        /// </summary>
        private void note_AddNewNote(INote sender)
        {
            Point startPos;
            Point oldPos = sender.Position;
            startPos = new Point(oldPos.X + sender.Size.Width + 15, sender.Position.Y);
            foreach (Screen s in Screen.AllScreens)
            {
                if (s.Bounds.Contains(startPos))
                {
                    NewNote(startPos);
                    return;
                }
            }
            NewNote();
        }

        /// <summary>
        /// Empty hooks that subclasses can override.
        /// </summary>
        public virtual void OnNoteDisposed(INote note)
        {
        }

        public virtual void OnNoteCreated(INote note)
        {
        }

        // VisualStudio Designer
        private void InitializeComponent()
        {
            this.nicon = new System.Windows.Forms.NotifyIcon();
            this.niconContextMenuStrip = new System.Windows.Forms.ContextMenuStrip();
            this.optionsToolStripMenuItem = new ToolStripMenuItem();
            this.aboutToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.exitToolStripMenuItem = new ToolStripMenuItem();
            // 
            // nicon
            // 
            this.nicon.ContextMenuStrip = this.niconContextMenuStrip;
            this.nicon.Icon = Resources.nicon;
            this.nicon.Text = "Doubleclick to bring all notes to the front or to hide them";
            this.nicon.Visible = true;
            this.nicon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.nicon_MouseDoubleClick);
            // 
            // niconContextMenuStrip
            // 
            this.niconContextMenuStrip.Items.AddRange(new ToolStripItem[]
                                                       {
                                                           this.optionsToolStripMenuItem,
                                                           this.aboutToolStripMenuItem,
                                                           this.toolStripSeparator1,
                                                           this.exitToolStripMenuItem
                                                       });
            this.niconContextMenuStrip.Name = "niconContextMenuStrip";
            this.niconContextMenuStrip.Size = new System.Drawing.Size(158, 164);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.optionsToolStripMenuItem.Text = "Options";
            this.optionsToolStripMenuItem.Click += new System.EventHandler(this.optionsToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(154, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
        }
    }
}
