namespace digiNotes
{
    partial class NoteController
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
            this.xListView = new guiLib.XListView();
            this.newButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // xListView
            // 
            this.xListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xListView.Location = new System.Drawing.Point(0, 0);
            this.xListView.Name = "xListView";
            this.xListView.Size = new System.Drawing.Size(204, 277);
            this.xListView.TabIndex = 0;
            // 
            // newButton
            // 
            this.newButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.newButton.Location = new System.Drawing.Point(0, 277);
            this.newButton.Name = "newButton";
            this.newButton.Size = new System.Drawing.Size(204, 23);
            this.newButton.TabIndex = 1;
            this.newButton.Text = "New";
            this.newButton.UseVisualStyleBackColor = true;
            // 
            // NoteController
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(204, 300);
            this.Controls.Add(this.xListView);
            this.Controls.Add(this.newButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "NoteController";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "digiNotes::Controller";
            this.ResumeLayout(false);

        }

        #endregion

        private guiLib.XListView xListView;
        private System.Windows.Forms.Button newButton;
    }
}
