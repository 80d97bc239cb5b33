namespace digiNotes.Core
{
    /// <summary>
    /// A plug-in found by the PlugInManager; its manager is added to the server.
    /// </summary>
    public interface IPlugIn
    {
        string Name { get; }
        string Version { get; }
        string Autor { get; }
        string Description { get; }
        IManager GetManager();
    }
}
