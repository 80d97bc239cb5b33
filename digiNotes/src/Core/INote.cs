/*
 * Describes the note that the server and the managers work with: its look, window placement, pages
 * and context menu, with events raised when its title or colour changes.
 */
using System.Drawing;

namespace digiNotes.Core
{
    /// <summary>
    /// Handlers get the note that raised the event.
    /// </summary>
    public delegate void INoteEventHandler(INote note);

    /// <summary>
    /// A note as the server and the managers see it.
    /// </summary>
    public interface INote
    {
        event INoteEventHandler TitleChanged;
        event INoteEventHandler BackColorChanged;

        string Title { get; set; }
        /// <summary>
        /// The colour is held as an int, not as a Color.
        /// </summary>
        int NoteBackColor { get; set; }
        double Opacity { get; set; }
        bool AlwaysOnTop { get; set; }
        NoteState NoteState { get; set; }
        Point Position { get; set; }
        Size Size { get; set; }
        IEditor[] Pages { get; }
        int SelectedPage { get; set; }
        bool AskBeforeClosing { get; set; }
        bool AskBeforePageClosing { get; set; }
        bool BackgroundEffect { get; set; }
        bool Visible { get; set; }

        void BringNoteToFront();
        void AddContextMenuItem(object item);
        void RemoveContextMenuItem(object item);
        void CloseContextMenu();
    }
}
