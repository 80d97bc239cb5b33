/*
 * Drives the Options dialog and the notes list window of a running NoteServer. Options opens
 * modally from the tray, so a timer is armed before the menu click. Its tick runs inside the
 * dialog's message loop, changes the fields, and presses OK or Cancel, which hands control back to
 * the test. The list test reads the XListView's private items list to follow the entries as notes
 * change.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using digiNotes;
using digiNotes.Manager;
using guiLib;
using Xunit;

public class OptionsAndListTests
{
    static ContextMenuStrip Tray(NoteServer server)
    {
        return TestApp.Field<ContextMenuStrip>(server, "niconContextMenuStrip");
    }

    /// <summary>
    /// The tab is found by its text; Single throws unless it holds exactly one control of type T.
    /// </summary>
    static T Page<T>(OptionsForm options, string name)
    {
        TabControl tabs = TestApp.Field<TabControl>(options, "tabControl");
        return tabs.TabPages.Cast<TabPage>().Single(p => p.Text == name).Controls.OfType<T>().Single();
    }

    /// <summary>
    /// Opens tray > Options; while the dialog is shown, set changes it and the dialog is left
    /// with the named button.
    /// </summary>
    static void Options(NoteServer server, Action<OptionsForm> set, string button)
    {
        Timer timer = new Timer();
        timer.Interval = 50;
        timer.Tick += delegate
        {
            // Only a visible OptionsForm counts, since Application.OpenForms can also hold one
            // that is not yet shown.
            OptionsForm options = Application.OpenForms.OfType<OptionsForm>().FirstOrDefault(f => f.Visible);
            if (options != null)
            {
                // Stopped first so no later tick acts on the dialog again while set runs or after
                // it closes.
                timer.Stop();
                try
                {
                    set(options);
                }
                finally
                {
                    // In finally so the dialog is left even if set throws; otherwise the modal
                    // loop, and with it the test, would never return.
                    TestApp.Field<Button>(options, button).PerformClick();
                }
            }
        };
        timer.Start();
        // Returns only once the dialog has closed, which the timer's button click brings about.
        TestApp.MenuItem(Tray(server).Items, "Options").PerformClick();
        timer.Dispose();
    }

    [Fact]
    public void OptionsOkAppliesTheDefaultsAndEveryManagerPage()
    {
        NoteServer server = TestApp.Start();
        try
        {
            string[] plugIns = null;
            Options(server, options =>
            {
                options.DefaultTitle = "Shopping";
                options.DefaultBackColor = Color.Khaki.ToArgb();
                Page<TextEditorOptions>(options, "Text").WordWrapEnable = false;
                NetworkOptions network = Page<NetworkOptions>(options, "Network");
                network.NetworkManagerEnabled = true;
                network.DefaultPort = 3918;
                // Each plug-in row is read as name and second-column text, sorted so the order of
                // the rows does not matter.
                plugIns = Page<ListView>(options, "Plug-ins").Items.Cast<ListViewItem>().Select(i => i.Text + " " + i.SubItems[1].Text).OrderBy(t => t).ToArray();
            }, "okButton");

            Assert.Equal(new[] { "Calculator 1.0", "Clock 0.9" }, plugIns);
            server.NewNote();
            NoteForm note = TestApp.Notes().Single();
            Assert.Equal("Shopping", note.Title);
            Assert.Equal(Color.Khaki.ToArgb(), note.NoteBackColor);
            Assert.False(note.Pages.OfType<TextEditor>().Single().MainTextBox.WordWrap);
            // the listener is on the chosen port
            Assert.Throws<SocketException>(() => new TcpListener(IPAddress.Any, 3918).Start());
        }
        finally
        {
            TestApp.Exit(server);
        }
    }

    [Fact]
    public void OptionsCancelLeavesAllAsItWas()
    {
        NoteServer server = TestApp.Start();
        try
        {
            bool pageShown = false;
            Options(server, options =>
            {
                options.DefaultTitle = "Nope";
                options.AskBeforeClosing = false;
                TextEditorOptions text = Page<TextEditorOptions>(options, "Text");
                // The page first shows the current setting, word wrap on, before it is changed and
                // then cancelled.
                pageShown = text.WordWrapEnable;
                text.WordWrapEnable = false;
            }, "cancelButton");

            Assert.True(pageShown);
            server.NewNote();
            NoteForm note = TestApp.Notes().Single();
            // After Cancel, the note takes every default as before: the date title, the closing
            // question, word wrap on.
            Assert.Equal(DateTime.Today.Day + "." + DateTime.Today.Month + "." + DateTime.Today.Year, note.Title);
            Assert.True(note.AskBeforeClosing);
            Assert.True(note.Pages.OfType<TextEditor>().Single().MainTextBox.WordWrap);
        }
        finally
        {
            TestApp.Exit(server);
        }
    }

    [Fact]
    public void NotesListFollowsTheNotesAndBringsOneForward()
    {
        NoteServer server = TestApp.Start(TestApp.Cfg(""));
        try
        {
            ToolStripMenuItem view = TestApp.MenuItem(Tray(server).Items, "View Controller");
            view.PerformClick();
            NoteController controller = Application.OpenForms.OfType<NoteController>().Single(f => f.Visible);
            List<XListViewItemInfo> entries = TestApp.Field<List<XListViewItemInfo>>(controller.XListView, "items");

            // One note comes from the controller's button and one from the server, so the list
            // holds two entries. Changes to a note's title and colour show up in its entry.
            controller.NewButton.PerformClick();
            server.NewNote();
            NoteForm first = TestApp.Notes()[0], second = TestApp.Notes()[1];
            first.Title = "first";
            second.NoteBackColor = Color.Plum.ToArgb();
            Assert.Equal("first", entries[0].Text);
            Assert.Equal(Color.Plum.ToArgb(), entries[1].BackColor.ToArgb());

            second.Hide();
            // A text-only entry is its font height plus 6 high, so this y is 2 pixels into the
            // second entry, and clicking it shows the hidden note.
            TestApp.Mouse(controller.XListView, "OnMouseClick", MouseButtons.Left, 10, entries[0].Font.Height + 6 + 2);
            Assert.True(second.Visible);

            TestApp.MenuItem(first.ContextMenuStrip.Items, "Close").PerformClick();
            // Closing a note removes its entry from the list.
            Assert.Single(entries);

            // closing the window only hides it
            controller.Close();
            // Closing the window leaves it undisposed and hidden, and clears the check on the
            // tray's View Controller item.
            Assert.False(controller.IsDisposed);
            Assert.False(controller.Visible);
            Assert.False(view.Checked);
        }
        finally
        {
            TestApp.Exit(server);
        }
    }
}
