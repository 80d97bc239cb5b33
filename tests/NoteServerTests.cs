/*
 * Starts the real NoteServer in the test process through TestApp and checks the tray menu, note
 * creation, pages, layout, saving and restoring a session, and the About box. Private controls are
 * reached by field name with TestApp.Field and pressed with PerformClick, so the checks follow the
 * same paths as a user's clicks. A cfg from TestApp.Cfg turns off the closing questions; single
 * settings are replaced in that string before start. Each test ends with TestApp.Exit in finally,
 * which deletes save and cfg.xml, so the next test starts without them.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using digiNotes;
using digiNotes.Core;
using digiNotes.Manager;
using Xunit;

public class NoteServerTests
{
    /// <summary>
    /// The tray menu lives in a private field and is read by name.
    /// </summary>
    static ContextMenuStrip Tray(NoteServer server)
    {
        return TestApp.Field<ContextMenuStrip>(server, "niconContextMenuStrip");
    }

    /// <summary>
    /// Single throws unless the note has exactly one text page.
    /// </summary>
    static TextEditor TextPage(NoteForm note)
    {
        return note.Pages.OfType<TextEditor>().Single();
    }

    [Fact]
    public void StartBuildsTheTrayMenuWithEveryPageTypeAndThePlugIns()
    {
        NoteServer server = TestApp.Start();
        try
        {
            ToolStripItemCollection tray = Tray(server).Items;
            // The order of the tray items is checked exactly; the empty text is an item with no
            // caption between About and View Controller.
            Assert.Equal(new[] { "New Note", "Options", "About", "", "View Controller", "Exit" }, tray.Cast<ToolStripItem>().Select(i => i.Text));
            ToolStripMenuItem newNote = TestApp.MenuItem(tray, "New Note");
            // Sorted, so only which three page types are offered is checked, not their order.
            Assert.Equal(new[] { "Calculator", "Clock", "Text" }, newNote.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text).OrderBy(t => t));

            // a plug-in added later gets the server too
            ServerKeepingPlugIn plugIn = new ServerKeepingPlugIn();
            // A plug-in added after start must still hand the running server to its manager.
            // ServerKeepingPlugIn is its own manager and stores what it gets in Server.
            server.AddPlugIn(plugIn);
            Assert.Same(server, plugIn.Server);
        }
        finally
        {
            TestApp.Exit(server);
        }
    }

    [Fact]
    public void TrayNewNoteOpensANoteWithTheDateAndTheChosenPage()
    {
        // TestApp.Cfg writes defaultColor="RANDOM"; replacing it with Khaki's ARGB value fixes the
        // new note's colour so it can be asserted.
        NoteServer server = TestApp.Start(TestApp.Cfg("").Replace("RANDOM", Color.Khaki.ToArgb().ToString()));
        try
        {
            TestApp.MenuItem(TestApp.MenuItem(Tray(server).Items, "New Note").DropDownItems, "Calculator").PerformClick();
            NoteForm note = TestApp.Notes().Single();
            // UseDate gives day.month.year built from plain ints, with no leading zeros: day 5 of
            // month 3 starts "5.3.".
            Assert.Equal(DateTime.Today.Day + "." + DateTime.Today.Month + "." + DateTime.Today.Year, note.Title);
            Assert.Equal(Color.Khaki.ToArgb(), note.NoteBackColor);
            // A note opened from the tray's Calculator item holds only a calculator page, with no
            // text page beside it.
            Assert.IsType<Calculator.CalculatorUI>(note.Pages.Single());
            Assert.True(note.Visible);
        }
        finally
        {
            TestApp.Exit(server);
        }
    }

    [Fact]
    public void NewPagesAreAddedBrowsedRoundAndClosed()
    {
        NoteServer server = TestApp.Start(TestApp.Cfg(""));
        try
        {
            server.NewNote();
            NoteForm note = TestApp.Notes().Single();
            // The note starts with one text page. After adding Calculator and Clock it has three,
            // and the label shows the newly added last page as "3/3".
            ToolStripMenuItem newPage = TestApp.MenuItem(note.ContextMenuStrip.Items, "New Page");
            TestApp.MenuItem(newPage.DropDownItems, "Calculator").PerformClick();
            TestApp.MenuItem(newPage.DropDownItems, "Clock").PerformClick();
            Label pageLabel = TestApp.Field<Label>(note, "pageLabel");
            Assert.Equal("3/3", pageLabel.Text);

            // Next from the last page wraps round to the first, and Back from the first wraps to
            // the last.
            TestApp.Field<Button>(note, "nextButton").PerformClick();
            Assert.Equal("1/3", pageLabel.Text);
            TestApp.Field<Button>(note, "backButton").PerformClick();
            Assert.Equal("3/3", pageLabel.Text);

            // Closing the selected third page, the clock, leaves text and calculator in their
            // order and shows the last page, "2/2".
            TestApp.Field<Button>(note, "closePageButton").PerformClick();
            Assert.Equal("2/2", pageLabel.Text);
            Assert.Equal(new[] { typeof(TextEditor), typeof(Calculator.CalculatorUI) }, note.Pages.Select(p => p.GetType()));
        }
        finally
        {
            TestApp.Exit(server);
        }
    }

    [Fact]
    public void ANewNoteKeepsItsButtonsAndGripInsideItAlsoWhenResized()
    {
        NoteServer server = TestApp.Start(TestApp.Cfg(""));
        try
        {
            server.NewNote();
            NoteForm note = TestApp.Notes().Single();
            // Checked at the note's starting size and again after a resize to 320 by 290.
            foreach (Size size in new[] { note.Size, new Size(320, 290) })
            {
                note.Size = size;
                foreach (string name in new[] { "closeButton", "addNoteButton", "scalePanel" })
                {
                    Control control = TestApp.Field<Control>(note, name);
                    // The control's area is mapped to the screen and back into the note's client
                    // coordinates, so nesting inside panels does not matter. The message names the
                    // control and gives both the bounds and the note's size.
                    Rectangle bounds = note.RectangleToClient(control.RectangleToScreen(control.ClientRectangle));
                    Assert.True(note.ClientRectangle.Contains(bounds), name + " at " + bounds + " in a note of " + note.ClientSize);
                }
            }
        }
        finally
        {
            TestApp.Exit(server);
        }
    }

    [Fact]
    public void AddNoteButtonOpensANoteBesideIt()
    {
        NoteServer server = TestApp.Start();
        try
        {
            server.NewNote(new Point(100, 120));
            NoteForm note = TestApp.Notes().Single();
            TestApp.Field<Button>(note, "addNoteButton").PerformClick();
            NoteForm beside = TestApp.Notes().Single(n => n != note);
            // The new note keeps the same height and starts 15 pixels right of this note's right
            // edge: a note 200 wide gives x = 100 + 200 + 15 = 315.
            Assert.Equal(new Point(100 + note.Size.Width + 15, 120), beside.Position);
        }
        finally
        {
            TestApp.Exit(server);
        }
    }

    [Fact]
    public void SessionComesBackAfterExit()
    {
        // A fixed default title lets the restored note and the next new note be checked by title.
        NoteServer server = TestApp.Start(TestApp.Cfg("").Replace("defaultTitle=\"UseDate\"", "defaultTitle=\"Todo\""));
        server.NewNote(new Point(300, 310));
        NoteForm note = TestApp.Notes().Single();
        // Every saved property is moved off its default before quitting: text, a second page, the
        // selected page, colour, opacity, size and state.
        TextPage(note).MainTextBox.Text = "milk\r\neggs";
        TestApp.MenuItem(TestApp.MenuItem(note.ContextMenuStrip.Items, "New Page").DropDownItems, "Calculator").PerformClick();
        note.SelectedPage = 0;
        note.NoteBackColor = Color.LightBlue.ToArgb();
        note.Opacity = 0.8;
        note.Size = new Size(280, 260);
        note.NoteState = NoteState.Small;
        // The size is read after switching to Small. After the restore, the note is set back to
        // Normal and must report this same size.
        Size size = note.Size;
        // Quit, unlike Exit, leaves cfg.xml and the save folder in place for the next server to
        // read. The one note is one file in save.
        TestApp.Quit(server);
        Assert.Empty(TestApp.Notes());
        Assert.True(File.Exists("cfg.xml"));
        Assert.Single(Directory.GetFiles("save"));

        // Constructed directly rather than through Start, so nothing is cleaned and the
        // constructor reopens the saved notes.
        server = new NoteServer();
        try
        {
            note = TestApp.Notes().Single();
            Assert.Equal("Todo", note.Title);
            Assert.Equal(Color.LightBlue.ToArgb(), note.NoteBackColor);
            Assert.Equal(0.8, note.Opacity, 2);
            Assert.Equal(NoteState.Small, note.NoteState);
            Assert.Equal(new Point(300, 310), note.Position);
            note.NoteState = NoteState.Normal;
            Assert.Equal(size, note.Size);
            Assert.Equal(0, note.SelectedPage);
            Assert.Equal("1/2", TestApp.Field<Label>(note, "pageLabel").Text);
            // The restored selected page is the one placed in the editor panel.
            Assert.Same(TextPage(note), TestApp.Field<Panel>(note, "editorPanel").Controls[0]);
            Assert.Equal("milk\r\neggs", TextPage(note).MainTextBox.Text);
            Assert.IsType<Calculator.CalculatorUI>(note.Pages[1]);

            // the restored settings give the next note its title
            server.NewNote();
            Assert.Equal("Todo", TestApp.Notes().Single(n => n != note).Title);
        }
        finally
        {
            TestApp.Exit(server);
        }
    }

    [Fact]
    public void SessionComesBackWhenStartedFromAnotherFolderAndPastAFileThatCannotBeRead()
    {
        TestApp.Clean();
        // the program's folder has its save folder from earlier runs
        Directory.CreateDirectory("save");
        // The server then runs with a temporary folder as the current directory. Its notes must
        // still go to and come back from the program's own save folder, where the test edits them
        // below.
        string elsewhere = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "digiNotes elsewhere")).FullName;
        Environment.CurrentDirectory = elsewhere;
        NoteServer server = new NoteServer();
        try
        {
            server.NewNote();
            server.NewNote();
            string[] texts = { "first", "second" };
            for (int i = 0; i < 2; i++)
            {
                TextPage(TestApp.Notes()[i]).MainTextBox.Text = texts[i];
            }
            TestApp.Quit(server);

            // a third file that cannot be read, first in the order the folder is read in
            string save = Path.Combine(Application.StartupPath, "save");
            File.WriteAllText(Path.Combine(save, "note2.xml"), "<digiNote><Header");
            string[] files = Directory.GetFiles(save);
            // Contents are moved, not files: the truncated text is written into whichever file
            // GetFiles lists first, and the two good notes fill the rest.
            string[] contents = files.Select(File.ReadAllText).OrderBy(c => c.StartsWith("<digiNote><Header") ? 0 : 1).ToArray();
            for (int i = 0; i < files.Length; i++)
            {
                File.WriteAllText(files[i], contents[i]);
            }

            // without a question on the way
            int boxes = 0;
            // A forms timer ticks only while messages are pumped, as a message box shown during
            // loading would do. Any box it finds is closed and counted, and none may appear.
            Timer timer = new Timer();
            timer.Tick += delegate { boxes += TestApp.CloseBoxes(""); };
            timer.Start();
            // Set again so the second start, like the first, runs away from the program's folder.
            Environment.CurrentDirectory = elsewhere;
            server = new NoteServer();
            timer.Dispose();
            Assert.Equal(0, boxes);
            // Both good notes must come back whatever order they load in, hence the sort.
            Assert.Equal(texts, TestApp.Notes().Select(n => TextPage(n).MainTextBox.Text).OrderBy(t => t));
        }
        finally
        {
            TestApp.Exit(server);
            // The temporary folder is removed only after the server has exited.
            Directory.Delete(elsewhere, true);
        }
    }

    [Fact]
    public void NoteIsSavedWhenItLosesFocusAndItsFileGoesWhenItIsClosed()
    {
        NoteServer server = TestApp.Start(TestApp.Cfg(""));
        try
        {
            server.NewNote();
            NoteForm note = TestApp.Notes().Single();
            TextPage(note).MainTextBox.Text = "saved on its own";
            // OnDeactivate is protected on Form, so it is invoked by reflection to act like the
            // note losing focus. The file is then read relative to the current folder.
            typeof(Form).GetMethod("OnDeactivate", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(note, new object[] { EventArgs.Empty });
            Assert.Contains("saved on its own", File.ReadAllText("save/note0.xml"));

            // AskBeforeClosing is off in the cfg, so no question blocks Close. Closing removes
            // both the form and its file.
            TestApp.MenuItem(note.ContextMenuStrip.Items, "Close").PerformClick();
            Assert.Empty(TestApp.Notes());
            Assert.False(File.Exists("save/note0.xml"));
        }
        finally
        {
            TestApp.Exit(server);
        }
    }

    [Fact]
    public void NoteThatCannotBeReadStillOpensWithARandomColourWhenItsColourIsEmpty()
    {
        NoteServer server = TestApp.Start();
        try
        {
            // The header has backcolor 0 and bounds at -5000, off every screen, and the only page
            // is an element whose type is not loaded.
            server.LoadNoteFromXmlString("<digiNote><Header title=\"t\" backcolor=\"0\" opacity=\"1\" alwaysOnTop=\"False\" noteState=\"Trash\"><Bounds x=\"-5000\" y=\"-5000\" width=\"200\" height=\"180\" /></Header><Pages selectedPage=\"0\"><Gone guid=\"00000000-0000-0000-0000-000000000001\" /></Pages></digiNote>");
            NoteForm note = TestApp.Notes().Single();
            // A colour of 0 is replaced by a random one rather than kept.
            Assert.NotEqual(0, note.NoteBackColor);
            Assert.Equal(NoteState.Trash, note.NoteState);
            // off every screen: the default place
            Assert.Equal(new Point(250, 250), note.Position);
            // a page type that is not loaded is left out
            Assert.Empty(note.Pages);
        }
        finally
        {
            TestApp.Exit(server);
        }
    }

    [Fact]
    public void TrayDoubleClickShowsThenHidesAllNotes()
    {
        NoteServer server = TestApp.Start();
        try
        {
            server.NewNote();
            NoteForm note = TestApp.Notes().Single();
            note.Hide();
            // The first toggle shows the hidden note and the second hides it again.
            server.ToggleView();
            Assert.True(note.Visible);
            server.ToggleView();
            Assert.False(note.Visible);
        }
        finally
        {
            TestApp.Exit(server);
        }
    }

    [Fact]
    public void AboutShowsTheNameAndVersion()
    {
        NoteServer server = TestApp.Start();
        try
        {
            TestApp.MenuItem(Tray(server).Items, "About").PerformClick();
            AboutBox about = Application.OpenForms.OfType<AboutBox>().Single();
            // the running program's; here that is the test host
            Assert.Equal(Application.ProductName, TestApp.Field<Label>(about, "labelProductName").Text);
            // The version label is "Version " followed by the running program's product version.
            Assert.Equal("Version " + Application.ProductVersion, TestApp.Field<Label>(about, "labelVersion").Text);
            about.Close();
        }
        finally
        {
            TestApp.Exit(server);
        }
    }
}

/// <summary>
/// A plug-in that is its own manager and keeps the server it is given.
/// </summary>
class ServerKeepingPlugIn : IPlugIn, IManager
{
    public string Name { get { return "Kept"; } }
    public string Version { get { return "1"; } }
    public string Autor { get { return ""; } }
    public string Description { get { return ""; } }
    /// <summary>
    /// Returns itself, so the manager the server is handed is this object, and the Server setter
    /// keeps the server for the tray-menu test to compare.
    /// </summary>
    public IManager GetManager() { return this; }
    public Guid Guid { get { return new Guid("5b0e6a52-9d8c-4f0a-9a51-2f4d3c1e7a10"); } }
    public INoteServer Server { get; set; }
    public void Load(System.Xml.XmlElement element) { }
    public System.Xml.XmlDocument Save() { return null; }
    public object GetOptionsUI() { return null; }
    public void ApplyOptions(object optionsUI) { }
    public void Dispose() { }
}
