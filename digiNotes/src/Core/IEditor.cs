using System.Xml;

namespace digiNotes.Core
{
    /// <summary>
    /// One page of a note; Save() gives the document whose root element Load() gets back.
    /// </summary>
    public interface IEditor
    {
        IPageManager PageManager { get; set; }
        void Load(XmlElement element);
        XmlDocument Save();
    }
}
