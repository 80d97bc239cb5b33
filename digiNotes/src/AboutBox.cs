/*
 * Shows an About dialog whose title, name label and version label are filled from the
 * application's product information when it is constructed.
 */
using System.Windows.Forms;

namespace digiNotes
{
    /// <summary>
    /// Shows the program's name and version.
    /// </summary>
    public partial class AboutBox : Form
    {
        public AboutBox()
        {
            InitializeComponent();
            this.Text = "About " + Application.ProductName;
            this.labelProductName.Text = Application.ProductName;
            this.labelVersion.Text = "Version " + Application.ProductVersion;
        }

        private void okButton_Click(object sender, System.EventArgs e)
        {
            Close();
        }
    }
}
