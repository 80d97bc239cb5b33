namespace digiNotes.Manager
{
    partial class NetworkOptions
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.checkBoxAutoReceive = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBoxEnable = new System.Windows.Forms.CheckBox();
            this.textBoxDefaultPort = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.textBoxNewHostName = new System.Windows.Forms.TextBox();
            this.checkBoxAutoAdd = new System.Windows.Forms.CheckBox();
            this.buttonDown = new System.Windows.Forms.Button();
            this.buttonUP = new System.Windows.Forms.Button();
            this.buttonRemove = new System.Windows.Forms.Button();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.listBoxAddressBook = new System.Windows.Forms.ListBox();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.checkBoxAutoReceive);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.checkBoxEnable);
            this.groupBox3.Controls.Add(this.textBoxDefaultPort);
            this.groupBox3.Location = new System.Drawing.Point(5, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(298, 97);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "General";
            // 
            // checkBoxAutoReceive
            // 
            this.checkBoxAutoReceive.AutoSize = true;
            this.checkBoxAutoReceive.Location = new System.Drawing.Point(6, 42);
            this.checkBoxAutoReceive.Name = "checkBoxAutoReceive";
            this.checkBoxAutoReceive.Size = new System.Drawing.Size(173, 17);
            this.checkBoxAutoReceive.TabIndex = 3;
            this.checkBoxAutoReceive.Text = "Ask me before receiving a note";
            this.checkBoxAutoReceive.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 70);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Default Port";
            // 
            // checkBoxEnable
            // 
            this.checkBoxEnable.AutoSize = true;
            this.checkBoxEnable.Location = new System.Drawing.Point(6, 19);
            this.checkBoxEnable.Name = "checkBoxEnable";
            this.checkBoxEnable.Size = new System.Drawing.Size(136, 17);
            this.checkBoxEnable.TabIndex = 1;
            this.checkBoxEnable.Text = "Enable network feature";
            this.checkBoxEnable.UseVisualStyleBackColor = true;
            // 
            // textBoxDefaultPort
            // 
            this.textBoxDefaultPort.Location = new System.Drawing.Point(74, 67);
            this.textBoxDefaultPort.Name = "textBoxDefaultPort";
            this.textBoxDefaultPort.Size = new System.Drawing.Size(100, 20);
            this.textBoxDefaultPort.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.textBoxNewHostName);
            this.groupBox2.Controls.Add(this.checkBoxAutoAdd);
            this.groupBox2.Controls.Add(this.buttonDown);
            this.groupBox2.Controls.Add(this.buttonUP);
            this.groupBox2.Controls.Add(this.buttonRemove);
            this.groupBox2.Controls.Add(this.buttonAdd);
            this.groupBox2.Controls.Add(this.listBoxAddressBook);
            this.groupBox2.Location = new System.Drawing.Point(7, 106);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(293, 183);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Addressbook";
            // 
            // textBoxNewHostName
            // 
            this.textBoxNewHostName.Location = new System.Drawing.Point(191, 20);
            this.textBoxNewHostName.Name = "textBoxNewHostName";
            this.textBoxNewHostName.Size = new System.Drawing.Size(96, 20);
            this.textBoxNewHostName.TabIndex = 6;
            this.textBoxNewHostName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxNewHostName_KeyDown);
            // 
            // checkBoxAutoAdd
            // 
            this.checkBoxAutoAdd.AutoSize = true;
            this.checkBoxAutoAdd.Location = new System.Drawing.Point(7, 160);
            this.checkBoxAutoAdd.Name = "checkBoxAutoAdd";
            this.checkBoxAutoAdd.Size = new System.Drawing.Size(222, 17);
            this.checkBoxAutoAdd.TabIndex = 5;
            this.checkBoxAutoAdd.Text = "Add new hosts automaticly to adressbook";
            this.checkBoxAutoAdd.UseVisualStyleBackColor = true;
            // 
            // buttonDown
            // 
            this.buttonDown.Location = new System.Drawing.Point(191, 131);
            this.buttonDown.Name = "buttonDown";
            this.buttonDown.Size = new System.Drawing.Size(96, 23);
            this.buttonDown.TabIndex = 4;
            this.buttonDown.Text = "down";
            this.buttonDown.UseVisualStyleBackColor = true;
            this.buttonDown.Click += new System.EventHandler(this.buttonDown_Click);
            // 
            // buttonUP
            // 
            this.buttonUP.Location = new System.Drawing.Point(191, 102);
            this.buttonUP.Name = "buttonUP";
            this.buttonUP.Size = new System.Drawing.Size(96, 23);
            this.buttonUP.TabIndex = 3;
            this.buttonUP.Text = "up";
            this.buttonUP.UseVisualStyleBackColor = true;
            this.buttonUP.Click += new System.EventHandler(this.buttonUP_Click);
            // 
            // buttonRemove
            // 
            this.buttonRemove.Location = new System.Drawing.Point(191, 73);
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Size = new System.Drawing.Size(96, 23);
            this.buttonRemove.TabIndex = 2;
            this.buttonRemove.Text = "remove";
            this.buttonRemove.UseVisualStyleBackColor = true;
            this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
            // 
            // buttonAdd
            // 
            this.buttonAdd.Location = new System.Drawing.Point(191, 44);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(96, 23);
            this.buttonAdd.TabIndex = 1;
            this.buttonAdd.Text = "add";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // listBoxAddressBook
            // 
            this.listBoxAddressBook.FormattingEnabled = true;
            this.listBoxAddressBook.Location = new System.Drawing.Point(7, 20);
            this.listBoxAddressBook.Name = "listBoxAddressBook";
            this.listBoxAddressBook.Size = new System.Drawing.Size(178, 134);
            this.listBoxAddressBook.TabIndex = 0;
            // 
            // NetworkOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Name = "NetworkOptions";
            this.Size = new System.Drawing.Size(306, 352);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox checkBoxAutoReceive;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox checkBoxEnable;
        private System.Windows.Forms.TextBox textBoxDefaultPort;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox checkBoxAutoAdd;
        private System.Windows.Forms.Button buttonDown;
        private System.Windows.Forms.Button buttonUP;
        private System.Windows.Forms.Button buttonRemove;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.ListBox listBoxAddressBook;
        private System.Windows.Forms.TextBox textBoxNewHostName;
    }
}
