namespace digiNotes.Core
{
    /// <summary>
    /// A manager that creates the pages of one page type.
    /// </summary>
    public interface IPageManager : IManager
    {
        IEditor CreateNewPage();
    }
}
