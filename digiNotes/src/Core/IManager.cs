using System;
using System.Xml;

namespace digiNotes.Core
{
    /// <summary>
    /// A part of digiNotes that the NoteServer loads, saves to cfg.xml and shows in the options.
    /// </summary>
    public interface IManager
    {
        string Name { get; }
        Guid Guid { get; }
        INoteServer Server { get; set; }
        void Load(XmlElement element);
        XmlDocument Save();
        object GetOptionsUI();
        void ApplyOptions(object optionsUI);
        void Dispose();
    }
}
