namespace digiNotes {
    partial class TextEditorOptions {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.fontGroupBox = new System.Windows.Forms.GroupBox();
            this.fontPreviewTextBox = new System.Windows.Forms.RichTextBox();
            this.changeFontButton = new System.Windows.Forms.Button();
            this.behaviorGroupBox = new System.Windows.Forms.GroupBox();
            this.wordWrapCheckBox = new System.Windows.Forms.CheckBox();
            this.viewBorderCheckBox = new System.Windows.Forms.CheckBox();
            this.fontGroupBox.SuspendLayout();
            this.behaviorGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // fontGroupBox
            // 
            this.fontGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fontGroupBox.Controls.Add(this.fontPreviewTextBox);
            this.fontGroupBox.Controls.Add(this.changeFontButton);
            this.fontGroupBox.Location = new System.Drawing.Point(3, 3);
            this.fontGroupBox.Name = "fontGroupBox";
            this.fontGroupBox.Size = new System.Drawing.Size(287, 123);
            this.fontGroupBox.TabIndex = 2;
            this.fontGroupBox.TabStop = false;
            this.fontGroupBox.Text = "Font";
            // 
            // fontPreviewTextBox
            // 
            this.fontPreviewTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fontPreviewTextBox.Location = new System.Drawing.Point(7, 46);
            this.fontPreviewTextBox.Name = "fontPreviewTextBox";
            this.fontPreviewTextBox.Size = new System.Drawing.Size(274, 71);
            this.fontPreviewTextBox.TabIndex = 4;
            this.fontPreviewTextBox.Text = "Preview Text: Aa, Bb, Cc, Dd, Ee, Ff, Gg, Hh, Ii, Jj, Kk, Ll, Mm, Nn, Oo, Pp, Qq, R" +
    "r, Ss, Tt, Uu, Vv, Ww, Xx, Yy, Zz, 0, 1, 2, 3, 4, 5, 6, 7, 8, 9";
            // 
            // changeFontButton
            // 
            this.changeFontButton.Location = new System.Drawing.Point(7, 19);
            this.changeFontButton.Name = "changeFontButton";
            this.changeFontButton.Size = new System.Drawing.Size(100, 23);
            this.changeFontButton.TabIndex = 3;
            this.changeFontButton.Text = "Change Font";
            this.changeFontButton.UseVisualStyleBackColor = true;
            this.changeFontButton.Click += new System.EventHandler(this.changeFontButton_Click);
            // 
            // behaviorGroupBox
            // 
            this.behaviorGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.behaviorGroupBox.Controls.Add(this.viewBorderCheckBox);
            this.behaviorGroupBox.Controls.Add(this.wordWrapCheckBox);
            this.behaviorGroupBox.Location = new System.Drawing.Point(4, 132);
            this.behaviorGroupBox.Name = "behaviorGroupBox";
            this.behaviorGroupBox.Size = new System.Drawing.Size(286, 69);
            this.behaviorGroupBox.TabIndex = 3;
            this.behaviorGroupBox.TabStop = false;
            this.behaviorGroupBox.Text = "Behavior";
            // 
            // wordWrapCheckBox
            // 
            this.wordWrapCheckBox.AutoSize = true;
            this.wordWrapCheckBox.Location = new System.Drawing.Point(6, 42);
            this.wordWrapCheckBox.Name = "wordWrapCheckBox";
            this.wordWrapCheckBox.Size = new System.Drawing.Size(84, 17);
            this.wordWrapCheckBox.TabIndex = 0;
            this.wordWrapCheckBox.Text = "Word -Wrap";
            this.wordWrapCheckBox.UseVisualStyleBackColor = true;
            this.wordWrapCheckBox.CheckedChanged += new System.EventHandler(this.wordWrapCheckBox_CheckedChanged);
            // 
            // viewBorderCheckBox
            // 
            this.viewBorderCheckBox.AutoSize = true;
            this.viewBorderCheckBox.Location = new System.Drawing.Point(6, 19);
            this.viewBorderCheckBox.Name = "viewBorderCheckBox";
            this.viewBorderCheckBox.Size = new System.Drawing.Size(172, 17);
            this.viewBorderCheckBox.TabIndex = 1;
            this.viewBorderCheckBox.Text = "View the Border of the Textbox";
            this.viewBorderCheckBox.UseVisualStyleBackColor = true;
            // 
            // TextEditorOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.behaviorGroupBox);
            this.Controls.Add(this.fontGroupBox);
            this.Name = "TextEditorOptions";
            this.Size = new System.Drawing.Size(293, 239);
            this.fontGroupBox.ResumeLayout(false);
            this.behaviorGroupBox.ResumeLayout(false);
            this.behaviorGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox fontGroupBox;
        private System.Windows.Forms.Button changeFontButton;
        private System.Windows.Forms.RichTextBox fontPreviewTextBox;
        private System.Windows.Forms.GroupBox behaviorGroupBox;
        private System.Windows.Forms.CheckBox wordWrapCheckBox;
        private System.Windows.Forms.CheckBox viewBorderCheckBox;

    }
}
