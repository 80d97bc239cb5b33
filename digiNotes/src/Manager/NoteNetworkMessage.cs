using System.Net;
using digiNotes.Core;

namespace digiNotes.Manager
{
    /// <summary>
    /// a note waiting in the NetworkManager's queue
    /// and the host it goes to
    /// </summary>
    public class NoteNetworkMessage
    {
        private INote note;
        private string destination;

        public NoteNetworkMessage(INote note, string destination)
        {
            this.note = note;
            this.destination = destination;
        }

        public INote Note
        {
            get { return note; }
        }

        public string Destination
        {
            get { return destination; }
        }

        /// <summary>
        /// true if the destination is an ip address,
        /// false if it is a hostname
        /// </summary>
        public bool IsDestinationIPAddress
        {
            get
            {
                IPAddress address;
                return IPAddress.TryParse(destination, out address);
            }
        }
    }
}
