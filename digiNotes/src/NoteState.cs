namespace digiNotes {

    /// <summary>
    /// The state of one note editor ... whether it's normal editor, small editor, or in the trash.
    /// </summary>
    public enum NoteState {
        /// <summary>
        /// Explicit numbers keep each state's integer value if members are reordered.
        /// </summary>
        Normal = 0,
        Small = 1,
        Trash = 2
    }
}
