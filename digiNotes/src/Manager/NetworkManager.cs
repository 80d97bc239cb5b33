using System;
using System.Collections.Generic;
using System.Text;
using digiNotes.Core;

using System.Net;
using System.Net.Sockets;

using System.Threading;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Xml;

namespace digiNotes.Manager
{
    public class NetworkManager : INoteManager, IManager
    {
        INoteServer server;

        private bool autoAddNewHosts = true;

        public event AddressBookChangedDelegate AddressBookChanged;
        
        /// <summary>
        /// default network port used for
        /// new connections
        /// </summary>
        private int defaultPort = 3000;

        /// <summary>
        /// the addressbook
        /// </summary>
        private List<string> addressBook = new List<string>();

        /// <summary>
        /// the messagequeue
        /// </summary>
        private List<NoteNetworkMessage> messages = new List<NoteNetworkMessage>();

        /// <summary>
        /// a list holding loaded notes
        /// </summary>
        private List<INote> noteList = new List<INote>();

        /// <summary>
        /// dictionary holding the connection item
        /// and its note as a key/value pair
        /// </summary>
        private Dictionary<ToolStripMenuItem,INote> noteDictioary = 
            new Dictionary<ToolStripMenuItem,INote>();

        /// <summary>
        /// is networking enabled/disabled
        /// </summary>
        private bool networkingEnabeled;

        /// <summary>
        /// automatic receiving of notes
        /// </summary>
        private bool autoReceive;

        /// <summary>
        /// thread for the tcpListener
        /// </summary>
        Thread tcpListenerThread;

        /// <summary>
        /// thread for sending notes
        /// </summary>
        Thread tcpSendThread;

        /// <summary>
        /// tcplistener for incomming connections
        /// </summary>
        TcpListener tcpListener;

        /// <summary>
        /// indicates if the tcpListenerThread should run
        /// </summary>
        private bool tcpListenerRunning;

        public NetworkManager()
        {
            //if the handler is called, rebuild the ui
            AddressBookChanged += new AddressBookChangedDelegate(NetworkManager_AddressBookChanged);

            this.Enabeld = false;

            tcpSendThread = new Thread(this.SendNotes);


        }



        //sends all messages in the queue
        private void SendNotes()
        {
            while (true)
            {
                NoteNetworkMessage message;

                //the queue is shared with SendNote, which starts a new thread once this one is gone
                lock (messages)
                {
                    if (messages.Count == 0)
                    {
                        tcpSendThread = null;
                        return;
                    }
                    message = messages[0];
                }

                TcpClient tcpClient = new TcpClient();

                try
                {
                    if (message.IsDestinationIPAddress)
                        tcpClient.Connect(new IPEndPoint(IPAddress.Parse(message.Destination), defaultPort));
                    else
                        tcpClient.Connect(message.Destination, defaultPort);

                
                    UnicodeEncoding encoder = new UnicodeEncoding();

                    //transmit the xml
                    tcpClient.Client.Send(encoder.GetBytes(server.SaveNoteToXmlString(message.Note)));
                }                
                catch 
                {
                    MessageBox.Show("Cannot connect to host " + message.Destination + ". Unable to send note!", "digiNotes::Error");
                    
                    tcpClient.Close();

                    lock (messages)
                        messages.Remove(message);
                    //go on with the next note in the queue
                    continue;
                }


                //close the connection
                tcpClient.Close();

                if (autoAddNewHosts)
                    AddHost(message.Destination);
                
                lock (messages)
                    messages.Remove(message);
            }
        }


        /// <summary>
        /// sends a note to the specified destination
        /// </summary>
        /// <param name="note"></param>
        /// <param name="destination"></param>
        public void SendNote(INote note, string destination)
        {
            if (!networkingEnabeled)
            {
                MessageBox.Show("The Networkmanager is currently deactivated. If you want to send/receive notes you have to enable this feature in the options menu.", "digiNotes::Info");
                return;
            }

            NoteNetworkMessage message = new NoteNetworkMessage(note,destination);

            lock (messages)
            {
                messages.Add(message);

                //a send thread that is still alive, even one waiting in Connect, sends this one too
                if (tcpSendThread == null || !tcpSendThread.IsAlive)
                {
                    tcpSendThread = new Thread(this.SendNotes);
                    tcpSendThread.Start();

                }
            }
        }

        /// <summary>
        /// add a list of hosts to the addressbook
        /// </summary>
        /// <param name="names">hostnames to add to the addressbook</param>
        public void AddHostRange(string[] names)
        {
            foreach (string host in names)
            {
                if (!addressBook.Contains(host))
                    addressBook.Add(host);

            }

            if (AddressBookChanged != null)
                server.Invoke(new AddressBookChangedDelegate(AddressBookChanged));
        }

        /// <summary>
        /// adds on hostName to the addressbook
        /// </summary>
        /// <param name="name">hostname to add to the addressbook</param>
        public void AddHost(string name)
        {
            if (!addressBook.Contains(name))
                addressBook.Add(name);

            if (AddressBookChanged != null)
                server.Invoke(new AddressBookChangedDelegate(AddressBookChanged));
        }


        /// <summary>
        /// remove a host from the addressbook
        /// </summary>
        /// <param name="name">hostname to remove from the addressbook</param>
        public void RemoveHost(string name)
        {
            if (addressBook.Remove(name))
                if (AddressBookChanged != null)
                    server.Invoke(new AddressBookChangedDelegate(AddressBookChanged));
        }

        /// <summary>
        /// listener for incomming network notes
        /// </summary>
        private void ListenForClients()
        {

            try
            {
                tcpListener.Start();
            }
            catch (SocketException)
            {
                //the port is taken, e.g. by another digiNotes
                MessageBox.Show("Cannot listen on port " + defaultPort + ". Unable to receive notes!", "digiNotes::Error");
                return;
            }

            try
            {
                while (tcpListenerRunning)
                {

                    TcpClient client;

                    try
                    {
                        //blocking call
                        client = tcpListener.AcceptTcpClient();

                    }
                    catch
                    {
                        continue;
                    }


                    //create new thread for newly received connections
                    Thread clientThread = new Thread(this.ReceiveNote);

                    //start the thread and give it a reference on the client
                    clientThread.Start(client);

                }
            }
            catch (ThreadAbortException)
            {
                //could be because the user has closed the program…
            }

        }

        //receive a new note from the network and save it to the parent class
        private void ReceiveNote(object c)
        {
            
            TcpClient client = c as TcpClient;

            NetworkStream clientStream = client.GetStream();


            byte[] message = new byte[4096];
            int bytesRead = 0;

            StringBuilder sb = new StringBuilder();

            UnicodeEncoding encoder = new UnicodeEncoding();
            //keeps a character whose bytes are split between two reads
            Decoder decoder = encoder.GetDecoder();
            char[] chars = new char[4096];

            try
            {
                bytesRead = clientStream.Read(message, 0, 4096);

                sb.Append(chars, 0, decoder.GetChars(message, 0, bytesRead, chars, 0));

                //the sender closes the connection after the whole note
                do
                {
                    bytesRead = clientStream.Read(message, 0, 4096);
                    sb.Append(chars, 0, decoder.GetChars(message, 0, bytesRead, chars, 0));
                }
                while (bytesRead > 0);
            }
            catch (System.IO.IOException)
            {
                //the connection broke off before the note was complete
                client.Close();
                return;
            }

            client.Close();
            //if a messagebox is requested show it
            if (!autoReceive)
            {
                if (MessageBox.Show("Incoming Note.... Accept?", "digiNotes", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                    return;
            }

            this.server. LoadNoteFromXmlString(sb.ToString());
        }

        /// <summary>
        /// start the TcpListenerThread, it will listen on every ip avaible
        /// on the system 
        /// </summary>
        private void StartTCPListener()
        {
            StopTCPListener();
            

            tcpListener = new TcpListener(IPAddress.Any, defaultPort);


            tcpListenerRunning = true;
            tcpListenerThread = new Thread(this.ListenForClients);

            //start the listener
            tcpListenerThread.Start();
        }
        
        private void StopTCPListener()
        {
            if (tcpListener != null)
            {
               
                tcpListener.Stop();

                tcpListenerRunning = false;
                //abort the associated thread
                tcpListenerThread.Abort();

                tcpListener = null;
            }
        }
        #region Properties

        /// <summary>
        /// returns the addressbook
        /// </summary>
        public string[] AddressBook
        {
            get { return addressBook.ToArray(); }
        }

        /// <summary>
        /// gets or sets the default port
        /// </summary>
        public int DefaultPort
        {
            get { return defaultPort; }
            set { defaultPort = value; }
        }

        /// <summary>
        /// if true the receiving of notes is automatic
        /// if false a messagebox will be shown
        /// </summary>
        public bool AutoReceiveEnabled
        {
            get { return autoReceive; }
            set { autoReceive = value; }
        }

        public bool AutoAddNewHosts
        {
            get { return autoAddNewHosts; }
            set { autoAddNewHosts = value; }
        }

        /// <summary>
        /// true, the network manager is enabled
        /// false if it is disabled
        /// </summary>
        public bool Enabeld
        {
            get { return networkingEnabeled; }
            set
            {
                if (!networkingEnabeled && value != false)
                    this.StartTCPListener();
                else if (networkingEnabeled && value != true)
                    this.StopTCPListener();

                networkingEnabeled = value;

            }
        }

        #endregion

        #region IManager Members


        public void Dispose()
        {
            StopTCPListener();
            
        }

        public void AddNote(INote note)
        {
            if (noteList.Contains(note))
                return;

            ToolStripMenuItem item = GetSendToMenuItem();

            noteList.Add(note);


            //add to dictionary
            noteDictioary.Add(item,note);
            
            //add it to the contextmenu
            note.AddContextMenuItem(item);
        }

        //get the the sendto menu item
        private ToolStripMenuItem GetSendToMenuItem()
        {

            ToolStripMenuItem item = new ToolStripMenuItem();
            item.Name = "sendToItem";
            item.Size = new System.Drawing.Size(159, 22);
            item.Text = "send To";

            ToolStripTextBox textBox = new ToolStripTextBox();
            textBox.Size = new System.Drawing.Size(159, 22);
            //on key up: under Mono the menu takes the Enter key down and closes itself
            textBox.KeyUp += new KeyEventHandler(addressTextBox_KeyDown);
            item.DropDownItems.Add(textBox);


            //add the items from the addressBook(connected ips)
            foreach (string s in this.AddressBook)
            {

                ToolStripMenuItem netItem = new ToolStripMenuItem();
                netItem.Size = new System.Drawing.Size(159, 22);
                netItem.Text = s;
                netItem.Click += new EventHandler(item_Click);
                item.DropDownItems.Add(netItem);
            }

            return item;
        }

        //rebuild the dialog if the addressbook has changed
        void NetworkManager_AddressBookChanged()
        {
            foreach (ToolStripMenuItem item in noteDictioary.Keys)
            {
                noteDictioary[item].RemoveContextMenuItem(item);
            }

            noteDictioary.Clear();

            ToolStripMenuItem newItem;

            foreach (INote note in noteList)
            {
                newItem = GetSendToMenuItem();

                noteDictioary.Add(newItem, note);
                note.AddContextMenuItem(newItem);
            }

                
        }

        //the connection dialog entry was clicked
        void addressTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                ToolStripTextBox textBox = (sender as ToolStripTextBox);

                INote note = noteDictioary[textBox.OwnerItem as ToolStripMenuItem];

                note.CloseContextMenu();
                this.SendNote(note,textBox.Text);
            }        
        }

        //an addressbook entry was clicked
        void item_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (sender as ToolStripMenuItem);

            this.SendNote(noteDictioary[item.OwnerItem as ToolStripMenuItem], item.Text);

        }

        public void RemoveNote(INote note)
        {
            noteList.Remove(note);

            ToolStripMenuItem itemToRemove = null;
            foreach (ToolStripMenuItem s in noteDictioary.Keys)
            {
                if (noteDictioary[s] == note)
                {
                    itemToRemove = s;
                    break;
                }
            }


            if (itemToRemove != null)
                noteDictioary.Remove(itemToRemove);

        }

        public object GetOptionsUI()
        {

            NetworkOptions options = new NetworkOptions();

            //network enabled
            options.NetworkManagerEnabled = this.Enabeld;

            //default port
            options.DefaultPort = defaultPort;
            //automatically add the address if receiving notes?
            options.AutoAddNewHosts = autoAddNewHosts;

            //automatically receive notes?
            options.AutoReceiveEnabled = autoReceive;

            //the addressbook
            options.AddressBook = addressBook.ToArray();

            return options;
        }

        public void ApplyOptions(object optionsUI)
        {
            if (optionsUI is NetworkOptions)
            {
                NetworkOptions options = optionsUI as NetworkOptions;

                //default port, before enabling starts the listener on it
                this.defaultPort = options.DefaultPort;

                //network enabled
                this.Enabeld = options.NetworkManagerEnabled;

                //automatically receive notes?
                this.autoReceive = options.AutoReceiveEnabled;

                //automatically add the address if receiving notes?
                this.autoAddNewHosts = options.AutoAddNewHosts;

                //the addressbook
                this.addressBook.Clear();
                this.AddHostRange(options.AddressBook);

            }
        }
        #endregion



        #region IXmlSaveable Members

        public XmlDocument Save()
        {
            XmlDocument result = new XmlDocument();
            XmlElement networkNode = result.CreateElement("Network");

            networkNode.SetAttribute("enabled", this.Enabeld + "");
            networkNode.SetAttribute("autoReceive", this.AutoReceiveEnabled + "");
            networkNode.SetAttribute("defaultPort", this.DefaultPort + "");

            XmlElement addressBookNode = result.CreateElement("AddressBook");
            addressBookNode.SetAttribute("autoAdd", this.AutoAddNewHosts + "");
            
            foreach (string host in this.AddressBook)
            {
                XmlElement hostNode = result.CreateElement("host");
                hostNode.SetAttribute("name", host);

                addressBookNode.AppendChild(hostNode);
            }

            networkNode.AppendChild(addressBookNode);
            result.AppendChild(networkNode);

            return result;
        }


        public string Name
        {
            get { return "Network"; }
        }

        public void Load(XmlElement node)
        {
            //the port first, enabling starts the listener on it
            this.DefaultPort = Convert.ToInt32(node.Attributes["defaultPort"].Value);
            this.Enabeld = Convert.ToBoolean(node.Attributes["enabled"].Value);
            this.AutoReceiveEnabled = Convert.ToBoolean(node.Attributes["autoReceive"].Value);

            //get the addressbook
            foreach (XmlNode subNode in node.ChildNodes)
            {
                if (subNode.Name == "AddressBook")
                {
                    AutoAddNewHosts = Convert.ToBoolean(subNode.Attributes["autoAdd"].Value);

                    //add the hosts
                    foreach(XmlNode host in subNode)
                    {
                        AddHost(host.Attributes["name"].Value);
                    }
                }
            }

            
        }

        #endregion

        #region IManager Members


        public Guid Guid
        {
            get { return new Guid("265b6a3c-5cc8-4892-a065-374d40402061"); }
        }

        public INoteServer Server
        {
            get{ return server;}
            set { server = value; }
        }

        #endregion
    }
}
