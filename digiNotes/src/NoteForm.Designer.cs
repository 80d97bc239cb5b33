namespace digiNotes
{
    partial class NoteForm
    {
        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NoteForm));
            this.editorPanel = new System.Windows.Forms.Panel();
            this.closePageButton = new System.Windows.Forms.Button();
            this.backButton = new System.Windows.Forms.Button();
            this.nextButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.mainContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.opacityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.opacityToolStripTrackBar = new guiLib.ToolStripTrackBar();
            this.changeTitleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.titleToolStripTextBox = new System.Windows.Forms.ToolStripTextBox();
            this.insertDateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changeColorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chooseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripColorChooser = new guiLib.ToolStripColorChooser();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.alwaysOnTopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.trashToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mainPanel = new System.Windows.Forms.Panel();
            this.headPanel = new System.Windows.Forms.Panel();
            this.addNoteButton = new System.Windows.Forms.Button();
            this.titleLabel = new System.Windows.Forms.Label();
            this.scalePanel = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pageLabel = new System.Windows.Forms.Label();
            this.noteStateSmallPanel = new System.Windows.Forms.Panel();
            this.noteStateSmallCloseButton = new System.Windows.Forms.Button();
            this.noteStateSmalltitleLabel = new System.Windows.Forms.Label();
            this.mainContextMenuStrip.SuspendLayout();
            this.mainPanel.SuspendLayout();
            this.headPanel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.noteStateSmallPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // editorPanel
            // 
            this.editorPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.editorPanel.Location = new System.Drawing.Point(8, 26);
            this.editorPanel.Margin = new System.Windows.Forms.Padding(8);
            this.editorPanel.Name = "editorPanel";
            this.editorPanel.Size = new System.Drawing.Size(194, 155);
            this.editorPanel.TabIndex = 2;
            // 
            // closePageButton
            // 
            this.closePageButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.closePageButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.closePageButton.FlatAppearance.BorderSize = 0;
            this.closePageButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.closePageButton.Image = global::digiNotes.Properties.Resources.closePage;
            this.closePageButton.Location = new System.Drawing.Point(3, -1);
            this.closePageButton.Name = "closePageButton";
            this.closePageButton.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.closePageButton.Size = new System.Drawing.Size(16, 16);
            this.closePageButton.TabIndex = 12;
            this.closePageButton.UseVisualStyleBackColor = true;
            this.closePageButton.Click += new System.EventHandler(this.closePageButton_Click);
            // 
            // backButton
            // 
            this.backButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.backButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.backButton.FlatAppearance.BorderSize = 0;
            this.backButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.backButton.Image = global::digiNotes.Properties.Resources.back;
            this.backButton.Location = new System.Drawing.Point(24, 0);
            this.backButton.Name = "backButton";
            this.backButton.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.backButton.Size = new System.Drawing.Size(16, 16);
            this.backButton.TabIndex = 11;
            this.backButton.UseVisualStyleBackColor = true;
            this.backButton.Click += new System.EventHandler(this.backButton_Click);
            // 
            // nextButton
            // 
            this.nextButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.nextButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.nextButton.FlatAppearance.BorderSize = 0;
            this.nextButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.nextButton.Image = global::digiNotes.Properties.Resources.next;
            this.nextButton.Location = new System.Drawing.Point(77, 0);
            this.nextButton.Name = "nextButton";
            this.nextButton.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nextButton.Size = new System.Drawing.Size(16, 16);
            this.nextButton.TabIndex = 10;
            this.nextButton.UseVisualStyleBackColor = true;
            this.nextButton.Click += new System.EventHandler(this.nextButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.closeButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.closeButton.FlatAppearance.BorderSize = 0;
            this.closeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.closeButton.ForeColor = System.Drawing.Color.Black;
            this.closeButton.Image = global::digiNotes.Properties.Resources.close;
            this.closeButton.Location = new System.Drawing.Point(189, 4);
            this.closeButton.Name = "closeButton";
            this.closeButton.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.closeButton.Size = new System.Drawing.Size(16, 16);
            this.closeButton.TabIndex = 0;
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // mainContextMenuStrip
            // 
            this.mainContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.opacityToolStripMenuItem,
            this.changeTitleToolStripMenuItem,
            this.changeColorToolStripMenuItem,
            this.toolStripSeparator1,
            this.alwaysOnTopToolStripMenuItem,
            this.hideToolStripMenuItem,
            this.trashToolStripMenuItem,
            this.closeToolStripMenuItem});
            this.mainContextMenuStrip.Name = "mainContextMenuStrip";
            this.mainContextMenuStrip.Size = new System.Drawing.Size(160, 164);
            // 
            // opacityToolStripMenuItem
            // 
            this.opacityToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.opacityToolStripTrackBar});
            this.opacityToolStripMenuItem.Name = "opacityToolStripMenuItem";
            this.opacityToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.opacityToolStripMenuItem.Text = "Change Opacity";
            // 
            // opacityToolStripTrackBar
            // 
            this.opacityToolStripTrackBar.BackColor = System.Drawing.Color.White;
            this.opacityToolStripTrackBar.Maximum = 100;
            this.opacityToolStripTrackBar.Minimum = 10;
            this.opacityToolStripTrackBar.Name = "opacityToolStripTrackBar";
            this.opacityToolStripTrackBar.Size = new System.Drawing.Size(150, 30);
            this.opacityToolStripTrackBar.Value = 10;
            this.opacityToolStripTrackBar.ValueChanged += new System.EventHandler(this.opacityToolStripTrackBar_ValueChanged);
            // 
            // changeTitleToolStripMenuItem
            // 
            this.changeTitleToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.titleToolStripTextBox,
            this.insertDateToolStripMenuItem});
            this.changeTitleToolStripMenuItem.Name = "changeTitleToolStripMenuItem";
            this.changeTitleToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.changeTitleToolStripMenuItem.Text = "Change Title";
            // 
            // titleToolStripTextBox
            // 
            this.titleToolStripTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.titleToolStripTextBox.Name = "titleToolStripTextBox";
            this.titleToolStripTextBox.Size = new System.Drawing.Size(100, 23);
            this.titleToolStripTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.titleToolStripTextBox_KeyDown);
            this.titleToolStripTextBox.TextChanged += new System.EventHandler(this.titleToolStripTextBox_TextChanged);
            // 
            // insertDateToolStripMenuItem
            // 
            this.insertDateToolStripMenuItem.Name = "insertDateToolStripMenuItem";
            this.insertDateToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.insertDateToolStripMenuItem.Text = "Insert Date";
            this.insertDateToolStripMenuItem.Click += new System.EventHandler(this.insertDateToolStripMenuItem_Click);
            // 
            // changeColorToolStripMenuItem
            // 
            this.changeColorToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.chooseToolStripMenuItem,
            this.toolStripColorChooser});
            this.changeColorToolStripMenuItem.Name = "changeColorToolStripMenuItem";
            this.changeColorToolStripMenuItem.ShowShortcutKeys = false;
            this.changeColorToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.changeColorToolStripMenuItem.Text = "Change Color";
            // 
            // chooseToolStripMenuItem
            // 
            this.chooseToolStripMenuItem.Name = "chooseToolStripMenuItem";
            this.chooseToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.chooseToolStripMenuItem.Text = "Choose a Color";
            this.chooseToolStripMenuItem.Click += new System.EventHandler(this.chooseToolStripMenuItem_Click);
            // 
            // toolStripColorChooser
            // 
            this.toolStripColorChooser.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.toolStripColorChooser.ForeColor = System.Drawing.SystemColors.Control;
            this.toolStripColorChooser.Name = "toolStripColorChooser";
            this.toolStripColorChooser.Size = new System.Drawing.Size(150, 196);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(156, 6);
            // 
            // alwaysOnTopToolStripMenuItem
            // 
            this.alwaysOnTopToolStripMenuItem.Name = "alwaysOnTopToolStripMenuItem";
            this.alwaysOnTopToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.alwaysOnTopToolStripMenuItem.Text = "Always on Top";
            this.alwaysOnTopToolStripMenuItem.Click += new System.EventHandler(this.alwaysOnTopToolStripMenuItem_Click);
            // 
            // hideToolStripMenuItem
            // 
            this.hideToolStripMenuItem.Name = "hideToolStripMenuItem";
            this.hideToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.hideToolStripMenuItem.Text = "Hide";
            this.hideToolStripMenuItem.Click += new System.EventHandler(this.hideToolStripMenuItem_Click);
            // 
            // trashToolStripMenuItem
            // 
            this.trashToolStripMenuItem.Name = "trashToolStripMenuItem";
            this.trashToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.trashToolStripMenuItem.Text = "Trash";
            this.trashToolStripMenuItem.Click += new System.EventHandler(this.TrashToolStripMenuItem_Click);
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.closeToolStripMenuItem.Text = "Close";
            this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
            // 
            // mainPanel
            // 
            this.mainPanel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.mainPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mainPanel.Controls.Add(this.headPanel);
            this.mainPanel.Controls.Add(this.scalePanel);
            this.mainPanel.Controls.Add(this.tableLayoutPanel1);
            this.mainPanel.Controls.Add(this.editorPanel);
            this.mainPanel.Location = new System.Drawing.Point(11, 8);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(212, 207);
            this.mainPanel.TabIndex = 13;
            this.mainPanel.DoubleClick += new System.EventHandler(this.NoteForm_DoubleClick);
            this.mainPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.NoteForm_MouseMove);
            this.mainPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.NoteForm_MouseDown);
            this.mainPanel.MouseHover += new System.EventHandler(this.mainPanel_MouseHover);
            // 
            // headPanel
            // 
            this.headPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.headPanel.Controls.Add(this.addNoteButton);
            this.headPanel.Controls.Add(this.titleLabel);
            this.headPanel.Controls.Add(this.closeButton);
            this.headPanel.Location = new System.Drawing.Point(0, 0);
            this.headPanel.Name = "headPanel";
            this.headPanel.Size = new System.Drawing.Size(212, 24);
            this.headPanel.TabIndex = 16;
            this.headPanel.DoubleClick += new System.EventHandler(this.NoteForm_DoubleClick);
            this.headPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.NoteForm_MouseMove);
            this.headPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.NoteForm_MouseDown);
            this.headPanel.MouseHover += new System.EventHandler(this.mainPanel_MouseHover);
            // 
            // addNoteButton
            // 
            this.addNoteButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.addNoteButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.addNoteButton.FlatAppearance.BorderSize = 0;
            this.addNoteButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.addNoteButton.ForeColor = System.Drawing.Color.Black;
            this.addNoteButton.Image = global::digiNotes.Properties.Resources.addNote;
            this.addNoteButton.Location = new System.Drawing.Point(172, 4);
            this.addNoteButton.Name = "addNoteButton";
            this.addNoteButton.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.addNoteButton.Size = new System.Drawing.Size(16, 16);
            this.addNoteButton.TabIndex = 14;
            this.addNoteButton.UseVisualStyleBackColor = true;
            this.addNoteButton.Click += new System.EventHandler(this.addNoteButton_Click);
            // 
            // titleLabel
            // 
            this.titleLabel.AutoSize = true;
            this.titleLabel.Font = new System.Drawing.Font("Segoe Print", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.titleLabel.Location = new System.Drawing.Point(3, 3);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(41, 19);
            this.titleLabel.TabIndex = 13;
            this.titleLabel.Text = "TITLE";
            this.titleLabel.DoubleClick += new System.EventHandler(this.NoteForm_DoubleClick);
            this.titleLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.NoteForm_MouseMove);
            this.titleLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.NoteForm_MouseDown);
            this.titleLabel.MouseHover += new System.EventHandler(this.NoteForm_MouseHover);
            // 
            // scalePanel
            // 
            this.scalePanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.scalePanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("scalePanel.BackgroundImage")));
            this.scalePanel.Location = new System.Drawing.Point(186, 181);
            this.scalePanel.Name = "scalePanel";
            this.scalePanel.Size = new System.Drawing.Size(24, 24);
            this.scalePanel.TabIndex = 16;
            this.scalePanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.scalePanel_MouseMove);
            this.scalePanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.scalePanel_MouseDown);
            this.scalePanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.scalePanel_MouseUp);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 1, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(8, 182);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(194, 24);
            this.tableLayoutPanel1.TabIndex = 16;
            this.tableLayoutPanel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.NoteForm_MouseMove);
            this.tableLayoutPanel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.NoteForm_MouseDown);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pageLabel);
            this.panel1.Controls.Add(this.nextButton);
            this.panel1.Controls.Add(this.closePageButton);
            this.panel1.Controls.Add(this.backButton);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(50, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(94, 18);
            this.panel1.TabIndex = 15;
            // 
            // pageLabel
            // 
            this.pageLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pageLabel.AutoSize = true;
            this.pageLabel.Font = new System.Drawing.Font("Segoe Print", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pageLabel.Location = new System.Drawing.Point(45, -1);
            this.pageLabel.Name = "pageLabel";
            this.pageLabel.Size = new System.Drawing.Size(31, 19);
            this.pageLabel.TabIndex = 14;
            this.pageLabel.Text = "1/1";
            this.pageLabel.DoubleClick += new System.EventHandler(this.NoteForm_DoubleClick);
            // 
            // noteStateSmallPanel
            // 
            this.noteStateSmallPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.noteStateSmallPanel.Controls.Add(this.noteStateSmallCloseButton);
            this.noteStateSmallPanel.Controls.Add(this.noteStateSmalltitleLabel);
            this.noteStateSmallPanel.Location = new System.Drawing.Point(8, 221);
            this.noteStateSmallPanel.Name = "noteStateSmallPanel";
            this.noteStateSmallPanel.Size = new System.Drawing.Size(165, 26);
            this.noteStateSmallPanel.TabIndex = 14;
            this.noteStateSmallPanel.DoubleClick += new System.EventHandler(this.NoteForm_DoubleClick);
            this.noteStateSmallPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.NoteForm_MouseMove);
            this.noteStateSmallPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.NoteForm_MouseDown);
            // 
            // noteStateSmallCloseButton
            // 
            this.noteStateSmallCloseButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.noteStateSmallCloseButton.FlatAppearance.BorderSize = 0;
            this.noteStateSmallCloseButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.noteStateSmallCloseButton.ForeColor = System.Drawing.Color.Black;
            this.noteStateSmallCloseButton.Image = global::digiNotes.Properties.Resources.close;
            this.noteStateSmallCloseButton.Location = new System.Drawing.Point(139, 3);
            this.noteStateSmallCloseButton.Name = "noteStateSmallCloseButton";
            this.noteStateSmallCloseButton.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.noteStateSmallCloseButton.Size = new System.Drawing.Size(16, 16);
            this.noteStateSmallCloseButton.TabIndex = 14;
            this.noteStateSmallCloseButton.UseVisualStyleBackColor = true;
            this.noteStateSmallCloseButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // noteStateSmalltitleLabel
            // 
            this.noteStateSmalltitleLabel.AutoSize = true;
            this.noteStateSmalltitleLabel.Font = new System.Drawing.Font("Segoe Print", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.noteStateSmalltitleLabel.Location = new System.Drawing.Point(3, 3);
            this.noteStateSmalltitleLabel.Name = "noteStateSmalltitleLabel";
            this.noteStateSmalltitleLabel.Size = new System.Drawing.Size(41, 19);
            this.noteStateSmalltitleLabel.TabIndex = 16;
            this.noteStateSmalltitleLabel.Text = "TITLE";
            this.noteStateSmalltitleLabel.DoubleClick += new System.EventHandler(this.NoteForm_DoubleClick);
            this.noteStateSmalltitleLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.NoteForm_MouseMove);
            this.noteStateSmalltitleLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.NoteForm_MouseDown);
            // 
            // NoteForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Yellow;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ClientSize = new System.Drawing.Size(337, 259);
            this.Controls.Add(this.mainPanel);
            this.Controls.Add(this.noteStateSmallPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "NoteForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.WindowsDefaultBounds;
            this.Text = "Note";
            this.DoubleClick += new System.EventHandler(this.NoteForm_DoubleClick);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.NoteForm_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.NoteForm_MouseMove);
            this.MouseHover += new System.EventHandler(this.NoteForm_MouseHover);
            this.mainContextMenuStrip.ResumeLayout(false);
            this.mainPanel.ResumeLayout(false);
            this.headPanel.ResumeLayout(false);
            this.headPanel.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.noteStateSmallPanel.ResumeLayout(false);
            this.noteStateSmallPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.Panel editorPanel;
        private System.Windows.Forms.Button nextButton;
        private System.Windows.Forms.Button backButton;
        private System.Windows.Forms.Button closePageButton;
        private System.Windows.Forms.ContextMenuStrip mainContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem opacityToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem changeColorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem alwaysOnTopToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
        private guiLib.ToolStripTrackBar opacityToolStripTrackBar;
        private System.Windows.Forms.Panel mainPanel;
        private System.Windows.Forms.ToolStripMenuItem changeTitleToolStripMenuItem;
        private System.Windows.Forms.ToolStripTextBox titleToolStripTextBox;
        private System.Windows.Forms.Label titleLabel;
        private System.Windows.Forms.ToolStripMenuItem insertDateToolStripMenuItem;
        private System.Windows.Forms.Label pageLabel;
        private System.Windows.Forms.ToolStripMenuItem hideToolStripMenuItem;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel noteStateSmallPanel;
        private System.Windows.Forms.Label noteStateSmalltitleLabel;
        private System.Windows.Forms.Button noteStateSmallCloseButton;
        private System.Windows.Forms.ToolStripMenuItem trashToolStripMenuItem;
        private guiLib.ToolStripColorChooser toolStripColorChooser;
        private System.Windows.Forms.ToolStripMenuItem chooseToolStripMenuItem;
        private System.Windows.Forms.Panel scalePanel;
        private System.Windows.Forms.Panel headPanel;
        private System.Windows.Forms.Button addNoteButton;
    }
}
