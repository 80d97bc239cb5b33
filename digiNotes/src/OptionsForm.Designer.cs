namespace digiNotes
{
    partial class OptionsForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl = new System.Windows.Forms.TabControl();
            this.generalTabPage = new System.Windows.Forms.TabPage();
            this.titleGroupBox = new System.Windows.Forms.GroupBox();
            this.dateRadioButton = new System.Windows.Forms.RadioButton();
            this.titleRadioButton = new System.Windows.Forms.RadioButton();
            this.titleTextBox = new System.Windows.Forms.TextBox();
            this.colorGroupBox = new System.Windows.Forms.GroupBox();
            this.randomColorCheckBox = new System.Windows.Forms.CheckBox();
            this.colorPanel = new System.Windows.Forms.Panel();
            this.colorButton = new System.Windows.Forms.Button();
            this.opacityLabel = new System.Windows.Forms.Label();
            this.opacityTrackBar = new System.Windows.Forms.TrackBar();
            this.behaviorGroupBox = new System.Windows.Forms.GroupBox();
            this.alwaysOnTopCheckBox = new System.Windows.Forms.CheckBox();
            this.askBeforeClosingCheckBox = new System.Windows.Forms.CheckBox();
            this.askBeforePageClosingCheckBox = new System.Windows.Forms.CheckBox();
            this.backgroundEffectCheckBox = new System.Windows.Forms.CheckBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.tabControl.SuspendLayout();
            this.generalTabPage.SuspendLayout();
            this.titleGroupBox.SuspendLayout();
            this.colorGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.opacityTrackBar)).BeginInit();
            this.behaviorGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.generalTabPage);
            this.tabControl.Location = new System.Drawing.Point(8, 8);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(324, 290);
            this.tabControl.TabIndex = 0;
            // 
            // generalTabPage
            // 
            this.generalTabPage.Controls.Add(this.titleGroupBox);
            this.generalTabPage.Controls.Add(this.colorGroupBox);
            this.generalTabPage.Controls.Add(this.behaviorGroupBox);
            this.generalTabPage.Location = new System.Drawing.Point(4, 22);
            this.generalTabPage.Name = "generalTabPage";
            this.generalTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.generalTabPage.Size = new System.Drawing.Size(316, 264);
            this.generalTabPage.TabIndex = 0;
            this.generalTabPage.Text = "General";
            this.generalTabPage.UseVisualStyleBackColor = true;
            // 
            // titleGroupBox
            // 
            this.titleGroupBox.Controls.Add(this.dateRadioButton);
            this.titleGroupBox.Controls.Add(this.titleRadioButton);
            this.titleGroupBox.Controls.Add(this.titleTextBox);
            this.titleGroupBox.Location = new System.Drawing.Point(6, 6);
            this.titleGroupBox.Name = "titleGroupBox";
            this.titleGroupBox.Size = new System.Drawing.Size(304, 68);
            this.titleGroupBox.TabIndex = 0;
            this.titleGroupBox.TabStop = false;
            this.titleGroupBox.Text = "Default Title";
            // 
            // dateRadioButton
            // 
            this.dateRadioButton.AutoSize = true;
            this.dateRadioButton.Location = new System.Drawing.Point(6, 19);
            this.dateRadioButton.Name = "dateRadioButton";
            this.dateRadioButton.Size = new System.Drawing.Size(98, 17);
            this.dateRadioButton.TabIndex = 0;
            this.dateRadioButton.Text = "Use the Date";
            // 
            // titleRadioButton
            // 
            this.titleRadioButton.AutoSize = true;
            this.titleRadioButton.Location = new System.Drawing.Point(6, 42);
            this.titleRadioButton.Name = "titleRadioButton";
            this.titleRadioButton.Size = new System.Drawing.Size(46, 17);
            this.titleRadioButton.TabIndex = 1;
            this.titleRadioButton.Text = "Text";
            // 
            // titleTextBox
            // 
            this.titleTextBox.Location = new System.Drawing.Point(70, 40);
            this.titleTextBox.Name = "titleTextBox";
            this.titleTextBox.Size = new System.Drawing.Size(226, 20);
            this.titleTextBox.TabIndex = 2;
            // 
            // colorGroupBox
            // 
            this.colorGroupBox.Controls.Add(this.randomColorCheckBox);
            this.colorGroupBox.Controls.Add(this.colorPanel);
            this.colorGroupBox.Controls.Add(this.colorButton);
            this.colorGroupBox.Controls.Add(this.opacityLabel);
            this.colorGroupBox.Controls.Add(this.opacityTrackBar);
            this.colorGroupBox.Location = new System.Drawing.Point(6, 80);
            this.colorGroupBox.Name = "colorGroupBox";
            this.colorGroupBox.Size = new System.Drawing.Size(304, 80);
            this.colorGroupBox.TabIndex = 1;
            this.colorGroupBox.TabStop = false;
            this.colorGroupBox.Text = "Default Color and Opacity";
            // 
            // randomColorCheckBox
            // 
            this.randomColorCheckBox.AutoSize = true;
            this.randomColorCheckBox.Location = new System.Drawing.Point(6, 21);
            this.randomColorCheckBox.Name = "randomColorCheckBox";
            this.randomColorCheckBox.Size = new System.Drawing.Size(94, 17);
            this.randomColorCheckBox.TabIndex = 0;
            this.randomColorCheckBox.Text = "Random Color";
            this.randomColorCheckBox.UseVisualStyleBackColor = true;
            // 
            // colorPanel
            // 
            this.colorPanel.BackColor = System.Drawing.Color.Yellow;
            this.colorPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.colorPanel.Location = new System.Drawing.Point(140, 19);
            this.colorPanel.Name = "colorPanel";
            this.colorPanel.Size = new System.Drawing.Size(40, 21);
            this.colorPanel.TabIndex = 1;
            // 
            // colorButton
            // 
            this.colorButton.Location = new System.Drawing.Point(186, 18);
            this.colorButton.Name = "colorButton";
            this.colorButton.Size = new System.Drawing.Size(110, 23);
            this.colorButton.TabIndex = 2;
            this.colorButton.Text = "Choose a Color";
            this.colorButton.UseVisualStyleBackColor = true;
            this.colorButton.Click += new System.EventHandler(this.colorButton_Click);
            // 
            // opacityLabel
            // 
            this.opacityLabel.AutoSize = true;
            this.opacityLabel.Location = new System.Drawing.Point(6, 50);
            this.opacityLabel.Name = "opacityLabel";
            this.opacityLabel.Size = new System.Drawing.Size(43, 13);
            this.opacityLabel.TabIndex = 3;
            this.opacityLabel.Text = "Opacity";
            // 
            // opacityTrackBar
            // 
            this.opacityTrackBar.AutoSize = false;
            this.opacityTrackBar.Location = new System.Drawing.Point(70, 46);
            this.opacityTrackBar.Maximum = 100;
            this.opacityTrackBar.Minimum = 10;
            this.opacityTrackBar.Name = "opacityTrackBar";
            this.opacityTrackBar.Size = new System.Drawing.Size(226, 28);
            this.opacityTrackBar.TabIndex = 4;
            this.opacityTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.opacityTrackBar.Value = 100;
            // 
            // behaviorGroupBox
            // 
            this.behaviorGroupBox.Controls.Add(this.alwaysOnTopCheckBox);
            this.behaviorGroupBox.Controls.Add(this.askBeforeClosingCheckBox);
            this.behaviorGroupBox.Controls.Add(this.askBeforePageClosingCheckBox);
            this.behaviorGroupBox.Controls.Add(this.backgroundEffectCheckBox);
            this.behaviorGroupBox.Location = new System.Drawing.Point(6, 166);
            this.behaviorGroupBox.Name = "behaviorGroupBox";
            this.behaviorGroupBox.Size = new System.Drawing.Size(304, 92);
            this.behaviorGroupBox.TabIndex = 2;
            this.behaviorGroupBox.TabStop = false;
            this.behaviorGroupBox.Text = "Behavior";
            // 
            // alwaysOnTopCheckBox
            // 
            this.alwaysOnTopCheckBox.AutoSize = true;
            this.alwaysOnTopCheckBox.Location = new System.Drawing.Point(6, 19);
            this.alwaysOnTopCheckBox.Name = "alwaysOnTopCheckBox";
            this.alwaysOnTopCheckBox.Size = new System.Drawing.Size(98, 17);
            this.alwaysOnTopCheckBox.TabIndex = 0;
            this.alwaysOnTopCheckBox.Text = "Always on Top";
            this.alwaysOnTopCheckBox.UseVisualStyleBackColor = true;
            // 
            // askBeforeClosingCheckBox
            // 
            this.askBeforeClosingCheckBox.AutoSize = true;
            this.askBeforeClosingCheckBox.Location = new System.Drawing.Point(6, 36);
            this.askBeforeClosingCheckBox.Name = "askBeforeClosingCheckBox";
            this.askBeforeClosingCheckBox.Size = new System.Drawing.Size(170, 17);
            this.askBeforeClosingCheckBox.TabIndex = 1;
            this.askBeforeClosingCheckBox.Text = "Ask me before closing a Note";
            this.askBeforeClosingCheckBox.UseVisualStyleBackColor = true;
            // 
            // askBeforePageClosingCheckBox
            // 
            this.askBeforePageClosingCheckBox.AutoSize = true;
            this.askBeforePageClosingCheckBox.Location = new System.Drawing.Point(6, 53);
            this.askBeforePageClosingCheckBox.Name = "askBeforePageClosingCheckBox";
            this.askBeforePageClosingCheckBox.Size = new System.Drawing.Size(170, 17);
            this.askBeforePageClosingCheckBox.TabIndex = 2;
            this.askBeforePageClosingCheckBox.Text = "Ask me before closing a Page";
            this.askBeforePageClosingCheckBox.UseVisualStyleBackColor = true;
            // 
            // backgroundEffectCheckBox
            // 
            this.backgroundEffectCheckBox.AutoSize = true;
            this.backgroundEffectCheckBox.Location = new System.Drawing.Point(6, 70);
            this.backgroundEffectCheckBox.Name = "backgroundEffectCheckBox";
            this.backgroundEffectCheckBox.Size = new System.Drawing.Size(170, 17);
            this.backgroundEffectCheckBox.TabIndex = 3;
            this.backgroundEffectCheckBox.Text = "Background Effect (Shadow)";
            this.backgroundEffectCheckBox.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(176, 306);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(257, 306);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // OptionsForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(340, 337);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "digiNotes::Options";
            this.tabControl.ResumeLayout(false);
            this.generalTabPage.ResumeLayout(false);
            this.titleGroupBox.ResumeLayout(false);
            this.titleGroupBox.PerformLayout();
            this.colorGroupBox.ResumeLayout(false);
            this.colorGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.opacityTrackBar)).EndInit();
            this.behaviorGroupBox.ResumeLayout(false);
            this.behaviorGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage generalTabPage;
        private System.Windows.Forms.GroupBox titleGroupBox;
        private System.Windows.Forms.RadioButton dateRadioButton;
        private System.Windows.Forms.RadioButton titleRadioButton;
        private System.Windows.Forms.TextBox titleTextBox;
        private System.Windows.Forms.GroupBox colorGroupBox;
        private System.Windows.Forms.CheckBox randomColorCheckBox;
        private System.Windows.Forms.Panel colorPanel;
        private System.Windows.Forms.Button colorButton;
        private System.Windows.Forms.Label opacityLabel;
        private System.Windows.Forms.TrackBar opacityTrackBar;
        private System.Windows.Forms.GroupBox behaviorGroupBox;
        private System.Windows.Forms.CheckBox alwaysOnTopCheckBox;
        private System.Windows.Forms.CheckBox askBeforeClosingCheckBox;
        private System.Windows.Forms.CheckBox askBeforePageClosingCheckBox;
        private System.Windows.Forms.CheckBox backgroundEffectCheckBox;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
    }
}
