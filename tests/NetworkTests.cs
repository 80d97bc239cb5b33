using System.Linq;
using digiNotes;
using Xunit;

public class NetworkTests
{
    const string Network = "<Network enabled=\"True\" autoReceive=\"True\" defaultPort=\"3917\" guid=\"265b6a3c-5cc8-4892-a065-374d40402061\"><AddressBook autoAdd=\"True\"><host name=\"localhost\" /></AddressBook></Network>";

    [Fact]
    public void NoteSentToLocalhostArrivesOnTheChosenPort()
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

            TestApp.PumpUntil(() => TestApp.Notes().Length == 2);
            Assert.Equal(2, TestApp.Notes().Length);
            Assert.All(TestApp.Notes(), n => Assert.Equal("over the wire", n.Title));
        }
        finally
        {
            TestApp.Exit(server);
        }
    }
}
