/*
 * A user control that shows the network settings and an ordered, editable host list. The manager
 * fills it through these properties and reads them back when options are applied. Each property
 * maps straight onto one control, except that auto receive is stored as the inverse of the "ask
 * me" checkbox. List edits made with the buttons stay in the list box until AddressBook is read.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace digiNotes.Manager
{
    public partial class NetworkOptions : UserControl
    {

        public NetworkOptions(){
            InitializeComponent();
        }

        /// <summary>
        /// The getter copies the items in their current list order into a new array. The setter
        /// replaces every item. Duplicates are not filtered here.
        /// </summary>
        public string[] AddressBook{
            get {

                string[] adress = new string[listBoxAddressBook.Items.Count];
                listBoxAddressBook.Items.CopyTo(adress,0);

                return adress;
            }
            set
            {

                listBoxAddressBook.Items.Clear();
                listBoxAddressBook.Items.AddRange(value);
            }
        }
       
        public int DefaultPort
        {
            get
            {
                // Text that Convert.ToInt32 rejects, such as "abc", an empty box or a value beyond
                // int range, falls back to 3000. No port range check is made, so "70000" comes
                // back as 70000.
                try{
                    return Convert.ToInt32(textBoxDefaultPort.Text);
                }
                catch{return 3000;}
            }
            set
            { 
                textBoxDefaultPort.Text = value+"";
            }
        }

        public bool AutoReceiveEnabled
        {
            // The checkbox asks whether to confirm each note, so its meaning is the opposite:
            // checked gives false, and setting true clears it.
            get { return !checkBoxAutoReceive.Checked; }
            set { checkBoxAutoReceive.Checked = !value; }
        }

        public bool AutoAddNewHosts
        {
            get { return checkBoxAutoAdd.Checked; }
            set { checkBoxAutoAdd.Checked = value; }
        }

        public bool NetworkManagerEnabled
        {
            get {return checkBoxEnable.Checked ;}
            set {checkBoxEnable.Checked = value; }
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // Empty text is ignored. The same host can be added twice.
            if(textBoxNewHostName.Text != "")
            {
                listBoxAddressBook.Items.Add(textBoxNewHostName.Text);
                textBoxNewHostName.Text = "";
            }
        }

        private void textBoxNewHostName_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter is caught on key down and adds the host the same way as the add button.
            if(e.KeyCode == Keys.Enter&& textBoxNewHostName.Text != "")
            {
                listBoxAddressBook.Items.Add(textBoxNewHostName.Text);
                textBoxNewHostName.Text = "";
            }
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            if(listBoxAddressBook.SelectedItem != null)
            {
                // After removal the previous entry is selected. For example, removing index 3
                // selects index 2, and removing index 0 selects the new first entry. If the list
                // is now empty, nothing is selected.
                int selectedIndex = listBoxAddressBook.SelectedIndex;
                listBoxAddressBook.Items.RemoveAt(selectedIndex);

                if (listBoxAddressBook.Items.Count == 0)
                    return;

                if (selectedIndex == 0)
                    listBoxAddressBook.SelectedIndex = 0;
                else
                    listBoxAddressBook.SelectedIndex = selectedIndex - 1;
            }
        }

        private void buttonUP_Click(object sender, EventArgs e)
        {
            if(listBoxAddressBook.SelectedItem != null)
            {
                // The first entry can't move up.
                if(listBoxAddressBook.SelectedIndex > 0)
                {
                    // The entry swaps with the one above, then the selection follows it. For
                    // example, selecting index 2 swaps entries 1 and 2 and leaves index 1
                    // selected.
                    object temp = listBoxAddressBook.Items[listBoxAddressBook.SelectedIndex - 1];

                    listBoxAddressBook.Items[listBoxAddressBook.SelectedIndex - 1] = listBoxAddressBook.Items[listBoxAddressBook.SelectedIndex];
                    listBoxAddressBook.Items[listBoxAddressBook.SelectedIndex] = temp;
                    listBoxAddressBook.SelectedIndex -= 1;
                }
            }
        }

        private void buttonDown_Click(object sender, EventArgs e)
        {
            if (listBoxAddressBook.SelectedItem != null)
            {
                // This mirrors moving up. The last entry can't move down.
                if (listBoxAddressBook.SelectedIndex < listBoxAddressBook.Items.Count - 1)
                {
                    object temp = listBoxAddressBook.Items[listBoxAddressBook.SelectedIndex + 1];

                    listBoxAddressBook.Items[listBoxAddressBook.SelectedIndex + 1] = listBoxAddressBook.Items[listBoxAddressBook.SelectedIndex];
                    listBoxAddressBook.Items[listBoxAddressBook.SelectedIndex] = temp;
                    listBoxAddressBook.SelectedIndex += 1;
                }
            }
        }
    }
}
