using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using digiNotes;

/// <summary>
/// Runs the program's NoteServer in the test process. The program saves to the relative "save"
/// folder and cfg.xml and reads Application.StartupPath\save, so, as it is started from its own
/// folder, the tests run it from Application.StartupPath, which they leave clean.
/// </summary>
static class TestApp
{
    public static void Clean()
    {
        Environment.CurrentDirectory = Application.StartupPath;
        if (Directory.Exists("save"))
        {
            Directory.Delete("save", true);
        }
        File.Delete("cfg.xml");
    }

    /// <summary>
    /// A fresh start; cfg is the cfg.xml to start with, or null for none.
    /// </summary>
    public static NoteServer Start(string cfg = null)
    {
        Clean();
        if (cfg != null)
        {
            File.WriteAllText("cfg.xml", cfg);
        }
        return new NoteServer();
    }

    /// <summary>
    /// Exit ends with Application.Exit: its quit message is taken here, where the program's own
    /// message loop would take it, and not by the next test's dialog.
    /// </summary>
    public static void Quit(NoteServer server)
    {
        server.Exit();
        Application.Run();
    }

    public static void Exit(NoteServer server)
    {
        Quit(server);
        Clean();
    }

    public static NoteForm[] Notes()
    {
        return Application.OpenForms.OfType<NoteForm>().ToArray();
    }

    public static void PumpUntil(Func<bool> done, int milliseconds = 10000)
    {
        DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
        while (!done() && DateTime.Now < end)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }
    }

    /// <summary>
    /// Closes the program's open message boxes with this caption, on whichever thread shows
    /// them, as the user's OK would; returns how many.
    /// </summary>
    public static int CloseBoxes(string caption)
    {
        Form[] boxes = Application.OpenForms.Cast<Form>().Where(f => f.GetType().DeclaringType == typeof(MessageBox) && f.Text == caption && f.Visible).ToArray();
        foreach (Form box in boxes)
        {
            box.Invoke((Action)box.Close);
        }
        return boxes.Length;
    }

    /// <summary>
    /// Settings as Options writes them: no questions before closing, and the given manager nodes.
    /// </summary>
    public static string Cfg(string managers)
    {
        return "<cfg><Header askBeforeClosing=\"False\" askBeforePageClosing=\"False\" backgroundEffect=\"False\" defautlOpacity=\"1\" defaultAlwaysOnTop=\"False\" defaultTitle=\"UseDate\" defaultColor=\"RANDOM\" />"
            + "<Manager>" + managers + "</Manager></cfg>";
    }

    /// <summary>
    /// A control or menu of the program's that it keeps in a private field.
    /// </summary>
    public static T Field<T>(object owner, string name)
    {
        return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
    }

    /// <summary>
    /// Raises a control's mouse event as the user's mouse would (OnMouseMove, OnMouseClick ...).
    /// </summary>
    public static void Mouse(Control control, string onEvent, MouseButtons button, int x, int y)
    {
        typeof(Control).GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(control, new object[] { new MouseEventArgs(button, 1, x, y, 0) });
    }

    public static ToolStripMenuItem MenuItem(ToolStripItemCollection items, string text)
    {
        return items.OfType<ToolStripMenuItem>().First(i => i.Text == text);
    }
}
