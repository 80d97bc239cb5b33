using System;

namespace digiNotes.Core
{
    /// <summary>
    /// What the managers call on the NoteServer.
    /// </summary>
    public interface INoteServer
    {
        void NewNote();
        void AddContextMenuItem(object item);
        void Invoke(Delegate method);
        string SaveNoteToXmlString(INote note);
        void LoadNoteFromXmlString(string xmlString);
        void AddPlugIn(IPlugIn plugIn);
    }
}
