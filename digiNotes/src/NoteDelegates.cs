using System.Windows.Forms;
using System.Security.Principal;

namespace digiNotes
{
  /// <summary>
  /// a delegate for initialize a card for editing with a new NoteForm "wrapper"
  /// </summary>
  /// <param name="note">this NoteForm (ie, 'wrapper class')</param>
  internal delegate void InitNoteDelegate(NoteForm note);
  /// <summary>
  /// Callback that loads one note from its saved XML text; the caller passes the whole XML string.
  /// </summary>
  internal delegate void LoadNoteFromXMLstringDelegate(string xmlString);
}
