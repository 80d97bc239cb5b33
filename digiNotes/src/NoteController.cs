using System.Windows.Forms;

namespace digiNotes
{
    /// <summary>
    /// The notes list window; the NoteControllerManager fills and handles it.
    /// </summary>
    public partial class NoteController : Form
    {
        public NoteController()
        {
            InitializeComponent();
        }

        public guiLib.XListView XListView
        {
            get { return xListView; }
        }

        public Button NewButton
        {
            get { return newButton; }
        }

        /// <summary>
        /// Creates the window without showing it.
        /// </summary>
        public new void CreateHandle()
        {
            base.CreateHandle();
        }
    }
}
