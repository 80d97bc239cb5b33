namespace digiNotes.Core
{
    /// <summary>
    /// A manager that is told about every note that is opened or closed.
    /// </summary>
    public interface INoteManager : IManager
    {
        void AddNote(INote note);
        void RemoveNote(INote note);
    }
}
