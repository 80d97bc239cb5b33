/*
 * Keeps a single running instance. The first process owns a named mutex and a named pipe, runs the
 * note window, and turns each pipe connection into a new note. Later processes only connect to the
 * pipe and exit. On shutdown the first process connects to its own pipe so the listener thread can
 * end.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.IO.Pipes;
using System.IO;
using System.Security.Principal;
using System.Diagnostics;

namespace digiNotes
{
    static class Program
    {
        private static NamedPipeServerStream pipeServer;
        private static NoteServer noteServer;


        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main()
        {
            bool appWasCreated = true;

            // appWasCreated is true only when this call created the mutex, so only the first
            // process takes the first branch.
            using (Mutex m = new Mutex(true, "83dde440-75d3-11de-b622-0002a5d5c51b", out appWasCreated))
            {
                Application.EnableVisualStyles();

                if (appWasCreated)
                {
                    Application.SetCompatibleTextRenderingDefault(true);

                    // There is one inbound server instance, and it serves one client at a time.
                    using (pipeServer = new NamedPipeServerStream("digiNotes_com", PipeDirection.In, 1, PipeTransmissionMode.Byte))
                    {
                        // On NT version 6.1 the process gives up the mutex and starts another
                        // executable. It returns before the listener or window start.
                        if (Environment.OSVersion.Platform == PlatformID.Win32NT &&
                            Environment.OSVersion.Version.Major == 6 &&
                            Environment.OSVersion.Version.Minor == 1)
                        {
                            m.ReleaseMutex();
                            Process.Start("digiNotesWin7.exe");
                            return;

                        }


                        noteServer = new NoteServer();

                        Thread serv = new Thread(Listen);
                        serv.Start();

                        Application.Run(noteServer);

                        exit = true;

                        // A single byte from this process wakes the blocked WaitForConnection
                        // after exit is set.
                        using (NamedPipeClientStream clientStream = new NamedPipeClientStream(".", "digiNotes_com", PipeDirection.Out))
                        {
                            clientStream.Connect();

                            clientStream.WriteByte(0);
                            clientStream.Close();
                        }
                        // the listener reads the byte and closes the pipe before it is disposed here
                        serv.Join();
                    }
                }
                else
                {
                    //tell the running instance to add a new note
                    using (NamedPipeClientStream clientStream = new NamedPipeClientStream(".", "digiNotes_com", PipeDirection.Out))
                    {
                        clientStream.Connect();

                        // The text is never inspected; Listen turns any connection into a new
                        // note.
                        string msg = "AddNote";

                        StreamWriter sw = new StreamWriter(clientStream);

                        sw.Write(msg);
                        sw.Flush();
                        clientStream.Close();
                    }
                }
            }

        }

        static bool exit = false;
        static void Listen()
        {
            while (!exit)
            {
                pipeServer.WaitForConnection();

                // The exit check keeps the shutdown connection from creating a note.
                if (pipeServer.IsConnected && !exit)
                {
                    StreamReader sr = new StreamReader(pipeServer);
                    sr.ReadToEnd();
                    
                    // Disconnecting frees the single server instance for the next client.
                    pipeServer.Disconnect();

                    noteServer.NewNote();
                }

                if (exit)
                {
                    pipeServer.ReadByte();
                    pipeServer.Close();
                    pipeServer.Dispose();
                    
                }
            }   
        }
    }
}
