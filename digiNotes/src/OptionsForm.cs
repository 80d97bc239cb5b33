/*
 * Holds the defaults for new notes and the close and effect flags in its own controls, which the
 * caller sets through the properties before showing the dialog and reads back after it closes. It
 * also hosts extra option pages: setting Manager rebuilds every tab after the General tab at index
 * 0 and records each manager's control in optionsUIs. okButton_Click later hands each recorded
 * control back through ApplyOptions before closing with OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using digiNotes.Core;

namespace digiNotes
{
    /// <summary>
    /// The options dialog: the defaults of new notes and one page for each manager that has
    /// options. OK hands each page back to its manager, Cancel changes nothing.
    /// </summary>
    public partial class OptionsForm : Form
    {
        List<IManager> managerList;
        /// <summary>
        /// Holds only managers whose GetOptionsUI returned a Control. Managers returning null or a
        /// non-Control get neither a page nor an ApplyOptions call.
        /// </summary>
        Dictionary<IManager, Control> optionsUIs = new Dictionary<IManager, Control>();

        public OptionsForm()
        {
            InitializeComponent();
            // The server marshals calls from other threads through this form from the start.
            CreateHandle();
        }

        /// <summary>
        /// Makes the protected base CreateHandle public; calling it creates the native window
        /// without showing the form.
        /// </summary>
        public new void CreateHandle()
        {
            base.CreateHandle();
        }

        /// <summary>
        /// Setting the managers builds their option pages anew.
        /// </summary>
        public List<IManager> Manager
        {
            get { return managerList; }
            set
            {
                managerList = value;
                // Removing at index 1 until one tab is left keeps the General page and drops the
                // pages of an earlier set. Disposing each page also disposes the old option
                // control inside it.
                while (tabControl.TabPages.Count > 1)
                {
                    TabPage page = tabControl.TabPages[1];
                    tabControl.TabPages.Remove(page);
                    page.Dispose();
                }
                // Cleared so that OK only applies options to the managers of the current list.
                optionsUIs.Clear();
                foreach (IManager manager in managerList)
                {
                    Control optionsUI = manager.GetOptionsUI() as Control;
                    if (optionsUI != null)
                    {
                        TabPage page = new TabPage(manager.Name);
                        optionsUI.Dock = DockStyle.Fill;
                        page.Controls.Add(optionsUI);
                        tabControl.TabPages.Add(page);
                        // A manager listed twice makes Add throw ArgumentException on its second
                        // page.
                        optionsUIs.Add(manager, optionsUI);
                    }
                }
            }
        }

        /// <summary>
        /// "UseDate" gives new notes the date as title.
        /// </summary>
        public string DefaultTitle
        {
            get { return dateRadioButton.Checked ? "UseDate" : titleTextBox.Text; }
            set
            {
                dateRadioButton.Checked = value == "UseDate";
                titleRadioButton.Checked = !dateRadioButton.Checked;
                titleTextBox.Text = dateRadioButton.Checked ? "" : value;
            }
        }

        /// <summary>
        /// ARGB; 0 gives each new note a random colour.
        /// </summary>
        public new int DefaultBackColor
        {
            // With Random Color unchecked, the panel colour is returned as ARGB. For example, the
            // designer's yellow gives 0xFFFFFF00, that is -256.
            get { return randomColorCheckBox.Checked ? 0 : colorPanel.BackColor.ToArgb(); }
            set
            {
                randomColorCheckBox.Checked = value == 0;
                // On 0 the panel keeps its previous colour, so unchecking Random Color later shows
                // that colour again.
                if (value != 0)
                {
                    colorPanel.BackColor = Color.FromArgb(value);
                }
            }
        }

        public double DefaultOpacity
        {
            // The track bar counts percent from 10 to 100, so a value of 46 reads back as 0.46.
            get { return opacityTrackBar.Value / 100.0; }
            // The value is rounded and clamped into the track bar's range. For example, 0.456
            // becomes 46, 0.05 is raised to 10 and 1.5 is lowered to 100.
            set { opacityTrackBar.Value = Math.Max(opacityTrackBar.Minimum, Math.Min(opacityTrackBar.Maximum, (int)Math.Round(value * 100))); }
        }

        public bool DefaultAlwaysOnTop
        {
            get { return alwaysOnTopCheckBox.Checked; }
            set { alwaysOnTopCheckBox.Checked = value; }
        }

        public bool AskBeforeClosing
        {
            get { return askBeforeClosingCheckBox.Checked; }
            set { askBeforeClosingCheckBox.Checked = value; }
        }

        public bool AskBeforePageClosing
        {
            get { return askBeforePageClosingCheckBox.Checked; }
            set { askBeforePageClosingCheckBox.Checked = value; }
        }

        public bool BackgroundEffect
        {
            get { return backgroundEffectCheckBox.Checked; }
            set { backgroundEffectCheckBox.Checked = value; }
        }

        private void colorButton_Click(object sender, EventArgs e)
        {
            ColorDialog colorDialog = new ColorDialog();
            colorDialog.Color = colorPanel.BackColor;
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                colorPanel.BackColor = colorDialog.Color;
                // Unchecked so that DefaultBackColor reports the chosen colour rather than 0. On
                // Cancel, both the panel and the check box stay as they were.
                randomColorCheckBox.Checked = false;
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            foreach (IManager manager in optionsUIs.Keys)
            {
                // Each manager gets back the same control it supplied, so it can read its own
                // settings from it.
                manager.ApplyOptions(optionsUIs[manager]);
            }
            // Set only after every manager has applied its options; setting it closes the modal
            // dialog with OK.
            DialogResult = DialogResult.OK;
        }
    }
}
