/*
 * Runs a NoteServer with networking switched on from a cfg.xml and checks notes travelling over
 * TCP. Notes go out both through a note's "send To" menu and as raw bytes written to the listener
 * in pieces. TestApp.PumpUntil runs the message loop until a condition holds or a timeout passes.
 * TestApp.CloseBoxes closes error boxes by caption and counts them. Every test ends its server in
 * finally, so the next one starts with no notes and no listener.
 */
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using digiNotes;
using Xunit;

public class NetworkTests
{
    /// <summary>
    /// Receiving is on and the listener uses port 3917. The address book holds only localhost, so a
    /// sent note comes back to this same server.
    /// </summary>
    const string Network = "<Network enabled=\"True\" autoReceive=\"True\" defaultPort=\"3917\" guid=\"265b6a3c-5cc8-4892-a065-374d40402061\"><AddressBook autoAdd=\"True\"><host name=\"localhost\" /></AddressBook></Network>";

    [Fact]
    public void NoteSentToLocalhostArrivesOnTheChosenPortAlsoInPieces()
    {
        NoteServer server = TestApp.Start(TestApp.Cfg(Network));
        try
        {
            server.NewNote();
            NoteForm note = TestApp.Notes().Single();
            note.Title = "over the wire";

            // note context menu > send To > the address book entry
            var sendTo = TestApp.MenuItem(note.ContextMenuStrip.Items, "send To");
            TestApp.MenuItem(sendTo.DropDownItems, "localhost").PerformClick();

            // Sending to localhost lands on this process's own listener, so a second note with the
            // same title appears.
            TestApp.PumpUntil(() => TestApp.Notes().Length == 2);
            Assert.Equal(2, TestApp.Notes().Length);
            Assert.All(TestApp.Notes(), n => Assert.Equal("over the wire", n.Title));

            // the same note in three pieces with pauses between them, cut inside a character
            byte[] bytes = new UnicodeEncoding().GetBytes(server.SaveNoteToXmlString(note));
            using (TcpClient sender = new TcpClient("localhost", 3917))
            {
                int[] cuts = { 0, 101, 401, bytes.Length };
                for (int i = 0; i < 3; i++)
                {
                    sender.Client.Send(bytes, cuts[i], cuts[i + 1] - cuts[i], SocketFlags.None);
                    // The pauses keep the three pieces from going out together.
                    Thread.Sleep(300);
                }
            }
            TestApp.PumpUntil(() => TestApp.Notes().Length == 3);
            Assert.Equal(3, TestApp.Notes().Length);
            Assert.All(TestApp.Notes(), n => Assert.Equal("over the wire", n.Title));
        }
        finally
        {
            TestApp.Exit(server);
        }
    }

    [Fact]
    public void NotesQueuedBehindAHostThatCannotBeReachedStillGoOnce()
    {
        // ::1 can't be reached: digiNotes connects over IPv4
        NoteServer server = TestApp.Start(TestApp.Cfg(Network.Replace("<host name=\"localhost\" />", "<host name=\"::1\" /><host name=\"localhost\" />")));
        try
        {
            server.NewNote();
            NoteForm note = TestApp.Notes().Single();
            note.Title = "second in line";
            var sendTo = TestApp.MenuItem(note.ContextMenuStrip.Items, "send To");
            // ::1 is clicked first, so the localhost send is queued behind a connection that
            // fails.
            TestApp.MenuItem(sendTo.DropDownItems, "::1").PerformClick();
            TestApp.MenuItem(sendTo.DropDownItems, "localhost").PerformClick();

            int boxes = 0;
            // boxes adds up over both pumps. The first waits for an error box and the localhost
            // note. The second waits up to 500 ms for another box, and the asserts require exactly
            // one error and one delivered copy.
            TestApp.PumpUntil(() => (boxes += TestApp.CloseBoxes("digiNotes::Error")) > 0 && TestApp.Notes().Length == 2);
            TestApp.PumpUntil(() => (boxes += TestApp.CloseBoxes("digiNotes::Error")) > 1, 500);
            Assert.Equal(1, boxes);
            Assert.Equal(2, TestApp.Notes().Length);
        }
        finally
        {
            TestApp.Exit(server);
        }
    }

    [Fact]
    public void APortThatIsTakenIsReportedAndTheProgramGoesOn()
    {
        // This listener holds port 3918 before the server starts, so the server's listener on that
        // port cannot bind.
        TcpListener other = new TcpListener(IPAddress.Any, 3918);
        other.Start();
        try
        {
            NoteServer server = TestApp.Start(TestApp.Cfg(Network.Replace("3917", "3918")));
            try
            {
                int boxes = 0;
                // Startup must show exactly one error box within 5 seconds, and the server must
                // still open notes afterwards.
                TestApp.PumpUntil(() => (boxes += TestApp.CloseBoxes("digiNotes::Error")) > 0, 5000);
                Assert.Equal(1, boxes);
                server.NewNote();
                Assert.Single(TestApp.Notes());
            }
            finally
            {
                TestApp.Exit(server);
            }
        }
        finally
        {
            // Stopped in the outer finally so the port is freed even when the server part throws.
            other.Stop();
        }
    }
}
