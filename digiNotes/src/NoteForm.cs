/*
 * Implements a borderless sticky-note window that holds a list of editor pages and shows one at a
 * time inside editorPanel, with a header, page navigation and a context menu. The form's own
 * background is magenta and is also the TransparencyKey, so only what OnPaintBackground and the
 * child panels paint is visible. The note colour lives on mainPanel, behind a BackColor property
 * that hides Form.BackColor. The NoteState setter switches among a full note, a title strip and a
 * trash icon by toggling panels and forcing a window size, while the Size setter keeps the full
 * size in sizeNormal so it can be restored. Dragging, wheel scaling and grip scaling all run
 * through mouse handlers that set Location or Size; closing fades the window, disposes every page
 * and raises NoteDisposed from Dispose.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using digiNotes.Core;
using guiLib;


namespace digiNotes
{
    public partial class NoteForm : Form, INote
    {
        /// <summary>
        /// Negated cursor position inside the form at MouseDown; MouseMove adds it to the screen
        /// cursor position so the clicked point stays under the pointer.
        /// </summary>
        Point mouseOffset;
        List<IEditor> editorList = new List<IEditor>();
        /// <summary>
        /// Index into editorList of the page shown in editorPanel; the navigation handlers wrap it
        /// so it stays in range while the list is non-empty.
        /// </summary>
        int selected;
        bool askBeforeClose, backgroundEffect = true, askBeforePageClosing;
        NoteState noteState;
        /// <summary>
        /// minSize is the lower bound for both wheel and grip scaling. maxSize, the primary screen
        /// less 20 pixels each way, is checked only by the wheel handler. sizeNormal is the
        /// full-note size restored on return to Normal, and sizeSmall and sizeTrash are the fixed
        /// window sizes of the other two states.
        /// </summary>
        Size minSize = new Size(150, 80), maxSize, sizeNormal, sizeSmall, sizeTrash;
        /// <summary>
        /// Extra window width and height around mainPanel in which the stacked background is drawn;
        /// 4 once BackgroundEffect is set to true, 0 otherwise.
        /// </summary>
        int backgroundBorderSize;
        Point scaleBasePoint;
        /// <summary>
        /// scaling makes OnPaintBackground paint a plain filled rectangle instead of the full note;
        /// scaleEnable lets the wheel resize only in the Normal state.
        /// </summary>
        bool scaling, scaleEnable = true;
        double opacityTemp;
        /// <summary>
        /// Each event is raised with this note as argument, and only when at least one handler is
        /// attached.
        /// </summary>
        public event INoteEventHandler NoteDisposed;
        public event INoteEventHandler TitleChanged;
        public event INoteEventHandler BackColorChanged;
        public event INoteEventHandler AddNewNote;

        public NoteForm()
        {
            // The captured sizes below come from the designer layout, so they must be read right
            // after InitializeComponent and before any setter changes them.
            InitializeComponent();
            ContextMenuStrip = mainContextMenuStrip;
            sizeNormal = mainPanel.Size;
            sizeTrash = Properties.Resources.trash.Size;
            sizeSmall = noteStateSmallPanel.Size;
            maxSize = new Size(SystemInformation.PrimaryMonitorSize.Width - 20, SystemInformation.PrimaryMonitorSize.Height - 20);
            SetDefaultFont();
            StartPosition = FormStartPosition.Manual;
            Location = new Point(250, 250);
            // Setting the state runs the Normal branch, which applies sizeNormal and hides the
            // small title strip that the designer leaves visible.
            NoteState = NoteState.Normal;
            BackColor = Color.Yellow;
            Location = new Point(500, 300);
            // Goes through the new Size setter: mainPanel becomes 250x250 and the window grows by
            // backgroundBorderSize, which is still 0 here because the BackgroundEffect setter has
            // not run.
            Size = new Size(250, 250);
            Title = "Title";
            opacityToolStripTrackBar.Value = 100;
            Opacity = 1;
            selected = 0;
            UpdateEditorPanel();
            // Magenta is used as both background and TransparencyKey, so every pixel the form
            // paints in that colour is see-through and only the note drawing remains.
            base.BackColor = Color.FromArgb(255, 0, 255);
            TransparencyKey = Color.FromArgb(255, 0, 255);
            this.Activated += new EventHandler(NoteForm_Activated);
            this.Deactivate += new EventHandler(NoteForm_Deactivate);
            this.MouseWheel += new MouseEventHandler(NoteForm_MouseWheel);
            mainPanel.MouseWheel += new MouseEventHandler(NoteForm_MouseWheel);
            titleLabel.AutoEllipsis = true;
            noteStateSmalltitleLabel.AutoEllipsis = true;
            // Leaves 32 pixels of the strip for the close button so a long title is cut with an
            // ellipsis instead of running under it.
            noteStateSmalltitleLabel.MaximumSize = new Size(noteStateSmallPanel.Width - 32, noteStateSmalltitleLabel.Height);
            toolStripColorChooser.ColorChooser.ColorSelected += new EventHandler(ColorChooser_ColorSelected);
            toolStripColorChooser.ColorChooser.SelectionMode = guiLib.SelectionMode.SingleColor;
            toolStripColorChooser.ColorChooser.ColorLeftMouseButton = BackColor;
            
            opacityToolStripTrackBar.TrackBar.TickStyle = TickStyle.None;
            // Starts at (0,4); in Normal with the background effect, drawNote also moves mainPanel
            // to (0,4), and the stacked rectangles show in the top 4 rows and right 4 columns.
            mainPanel.Left = 0;
            mainPanel.Top = 4;
        }

        /// <summary>
        /// GDI+ replaces a font family that is not installed with a fallback family, so comparing
        /// the created font's Name with the requested name tells whether Segoe Print exists; if
        /// not, a regular-weight Comic Sans MS is used.
        /// </summary>
        private void SetDefaultFont()
        {
            string fontName = "Segoe Print";
            string defaultFontNotAvailable = "Comic Sans MS";
            Font defaultFont = new Font(fontName, 8.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            
            if (defaultFont.Name == fontName)
            {
                Font = defaultFont;
                return;
            }
            Font = new Font(defaultFontNotAvailable, 8.25f);
        }

        /// <summary>
        /// Inserts Count - 4 places in, which puts the item just above the last four entries. With
        /// the designer menu of eight items it lands at index 4, right after the separator and
        /// before Always on Top. Objects that are not ToolStripItems are ignored.
        /// </summary>
        public void AddContextMenuItem(object item)
        {
            if (item is ToolStripItem)
            {
                mainContextMenuStrip.Items.Insert(mainContextMenuStrip.Items.Count - 4,(item as ToolStripItem));
            }
        }
        public void AddContextMenuItem(object item, int position)
        {
            if (item is ToolStripItem)
            {
                mainContextMenuStrip.Items.Insert(position, (item as ToolStripItem));
            }
        }
        /// <summary>
        /// Does nothing when the object is not a ToolStripItem or is not in this menu.
        /// </summary>
        public void RemoveContextMenuItem(object item)
        {
            if (item is ToolStripItem && mainContextMenuStrip.Items.Contains((item as ToolStripItem)))
            {
                mainContextMenuStrip.Items.Remove((item as ToolStripItem));
            }
        }

        public void CloseContextMenu()
        {
            mainContextMenuStrip.Close();
        }
        /// <summary>
        /// Rebuilds editorPanel to show editorList[selected], filling the panel. With no pages a
        /// "NO EDITOR" label is shown instead, and the buttons and page label keep their previous
        /// state. Paging buttons are enabled only when there are two or more pages. The label is
        /// one-based, so selected 1 of 3 pages reads "2/3".
        /// </summary>
        private void UpdateEditorPanel()
        {
            if (editorList.Count == 0)
            {
                Label noEditorLabel = new Label();
                editorPanel.Controls.Clear();
                editorPanel.BackColor = BackColor;
                noEditorLabel.Dock=DockStyle.Fill;
                noEditorLabel.Text = "NO EDITOR";
                editorPanel.Controls.Add(noEditorLabel);
                editorPanel.Invalidate();
                return;
            }
            (editorList[selected] as Control).Dock=DockStyle.Fill;
            editorPanel.Controls.Clear();
            editorPanel.Controls.Add((editorList[selected] as Control));
            if (editorList.Count == 1)
            {
                backButton.Enabled = false;
                nextButton.Enabled = false;
                closePageButton.Enabled = false;
            }
            else
            {
                backButton.Enabled = true;
                nextButton.Enabled = true;
                closePageButton.Enabled = true;
            }
            pageLabel.Text = (selected + 1) + "/" + editorList.Count;
        }

        /// <summary>
        /// Called from OnPaintBackground after the magenta base fill. Normal draws the
        /// stacked-paper background unless BackgroundEffect is off, Small draws nothing because its
        /// panel covers the form, and Trash draws the trash image.
        /// </summary>
        private void drawNote(Graphics graphics)
        {
            switch (noteState)
            {
                case NoteState.Normal:
                    {
                        if (!backgroundEffect)
                        {
                            return;
                        }
                        mainPanel.Anchor = AnchorStyles.None;
                        mainPanel.Location = new Point(0, 4);
                        // Two darker shades made by taking away thirds of each channel: yellow
                        // (255,255,0) gives dr=85, so the back sheet is (85,85,0) and the middle
                        // sheet (170,170,0).
                        int r = BackColor.R, g = BackColor.G, b = BackColor.B;
                        int dr = r / 3, dg = g / 3, db = b / 3;
                        Brush backgroundBrush = new SolidBrush(Color.FromArgb(r - 2 * dr, g - 2 * dg, b - 2 * db));
                        Brush foregroundBrush = new SolidBrush(Color.FromArgb(r - dr, g - dg, b - db));
                        int width = mainPanel.Width, height = mainPanel.Height;
                        // The back sheet is shifted 4 to the right and the middle sheet 2 right
                        // and 2 down, so with mainPanel at (0,4) both peek out along the top and
                        // right edges.
                        graphics.FillRectangle(backgroundBrush, 4, 0, width, height);
                        graphics.DrawRectangle(Pens.Black, 4, 0, width - 1, height - 1);
                        graphics.FillRectangle(foregroundBrush, 2, 2, width - 1, height);
                        graphics.DrawRectangle(Pens.Black, 2, 2, width - 1, height - 1);
                        backgroundBrush.Dispose();
                        foregroundBrush.Dispose();
                    }
                    break;
                case NoteState.Small:
                    break;
                case NoteState.Trash:
                    // Windows versions before major version 6 take this path. The image is
                    // rendered onto a 96x96 bitmap cleared to the note colour, and then only
                    // pixels that differ from that colour are copied one by one, so the magenta
                    // form background shows through everywhere else.
                    if (System.Environment.OSVersion.Version.Major < 6)
                    {
                        Bitmap pic = new Bitmap(96, 96);
                        Graphics gra = Graphics.FromImage(pic);
                        gra.Clear(BackColor);
                        gra.DrawImage(digiNotes.Properties.Resources.trash, new Rectangle(0, 0, 96, 96));
                        for (int i = 0; i < pic.Width; i++)
                        {
                            for (int j = 0; j < pic.Height; j++)
                            {
                                Color c = pic.GetPixel(i, j);
                                // by value, as a named colour such as the default never equals a pixel
                                if (c.ToArgb() != BackColor.ToArgb())
                                {
                                    using (Brush pixelBrush = new SolidBrush(c))
                                    {
                                        graphics.FillRectangle(pixelBrush, i, j, 1, 1);
                                    }
                                }
                            }
                        }
                        gra.Dispose();
                        pic.Dispose();
                    }
                    else
                    {
                        // Newer systems fill the 96x96 square with the note colour and draw the
                        // image straight on top.
                        using (Brush brush = new SolidBrush(BackColor))
                        {
                            graphics.FillRectangle(brush, new Rectangle(0, 0, 96, 96));
                        }
                        graphics.DrawImage(digiNotes.Properties.Resources.trash, new Rectangle(0, 0, 96, 96));
                    }
                    break;
                default:
                    break;
            }

        }
        /// <summary>
        /// Asks first when AskBeforeClosing is set; answering No leaves the note untouched.
        /// </summary>
        private void CloseNote()
        {
            if (askBeforeClose)
            {
                DialogResult result = MessageBox.Show("Are you sure you want to close this Note?", "digiNotes::Close?", MessageBoxButtons.YesNo);
                if (result == DialogResult.No)
                {
                    return;
                }
            }
            // Blocking fade on the UI thread: about ten steps of 0.1 at 20 ms each. Form.Opacity
            // clamps to the 0..1 range, so a rounding remainder near zero still ends at exactly 0.
            // base.Opacity is used, so the track bar is not updated during the fade.
            while (Opacity != 0)
            {
                base.Opacity -= 0.1;
                System.Threading.Thread.Sleep(20);
            }
            foreach (Control c in editorList)
            {
                c.Dispose();
            }
            // Dispose raises NoteDisposed, so listeners hear about the close only after the pages
            // are already disposed.
            Dispose();
        }

        /// <summary>
        /// Shared by the form and several child controls. The offset is turned into form
        /// coordinates by adding the sender's position, and also its parent's position when the
        /// parent is not the form. Example: a click at (10,5) on noteStateSmalltitleLabel at (3,3)
        /// inside noteStateSmallPanel at (0,0) gives offset (-13,-8).
        /// </summary>
        private void NoteForm_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender == this)
            {
                mouseOffset = new Point(-e.X, -e.Y);
            }
            else
            {
                Control control = (sender as Control);
                if (control.Parent != this)
                {
                    mouseOffset = new Point(-e.X - control.Bounds.X - control.Parent.Bounds.X, -e.Y - control.Bounds.Y - control.Parent.Bounds.Y);
                }
                else
                {
                    mouseOffset = new Point(-e.X - control.Bounds.X, -e.Y - control.Bounds.Y);
                }
            }
            mainPanel.Focus();
        }

        private void NoteForm_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Screen coordinates: with the cursor at (400,300) and offset (-13,-8) the form
                // moves to (387,292).
                Point mousePos = Control.MousePosition;
                mousePos.Offset(mouseOffset.X, mouseOffset.Y);
                Location = mousePos;
            }

        }

        /// <summary>
        /// A standard wheel notch of Delta 120 changes both width and height by 0.01 * 120 * 10 =
        /// 12 pixels. A result outside the min/max bounds is rejected rather than clamped, so a
        /// 155-wide note does not shrink to 143 or to 150.
        /// </summary>
        private void NoteForm_MouseWheel(object sender, MouseEventArgs e)
        {
            if (!scaleEnable)
            {
                return;
            }
            const int factor = 10;
            scaling = true;
            Size tempSize = new Size((int)(NoteWidth + 0.01 * e.Delta * factor), (int)(NoteHeight + 0.01 * e.Delta * factor));
            if (tempSize.Height < maxSize.Height && tempSize.Height > minSize.Height && tempSize.Width < maxSize.Width && tempSize.Width > minSize.Width)
            {
                this.Size = tempSize;
            }
            scaling = false;
        }
        private void scalePanel_MouseDown(object sender, MouseEventArgs e)
        {
            scaleBasePoint = Cursor.Position;
            // While dragging the grip, the page area is hidden and the form is drawn at 40% opacity.
            // mainPanel, which holds the grip, stays shown: the grip keeps the mouse until MouseUp.
            // The previous opacity is kept in opacityTemp and restored on MouseUp.
            editorPanel.Visible = false;
            scaling = true;
            opacityTemp = Opacity;
            Opacity = 0.4;
        }

        /// <summary>
        /// Grows the note by the cursor movement since the last event and then moves the base
        /// point. On an axis that hits the minimum, the base point is not advanced: from width 160
        /// with base X 500, moving to 480 clamps at 150 and keeps base 500, so the note grows again
        /// only once the cursor passes X 500.
        /// </summary>
        private void scalePanel_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Point placeholder = Cursor.Position;
                int width = NoteWidth + placeholder.X - scaleBasePoint.X, height = NoteHeight + placeholder.Y - scaleBasePoint.Y;
                if (width < minSize.Width)
                {
                    width = minSize.Width;
                    placeholder.X = scaleBasePoint.X;
                }
                if (height < minSize.Height)
                {
                    height = minSize.Height;
                    placeholder.Y = scaleBasePoint.Y;
                }
                Size = new Size(width, height);
                scaleBasePoint = placeholder;
            }
        }

        private void scalePanel_MouseUp(object sender, MouseEventArgs e)
        {
            // Restores the opacity saved at MouseDown; a MouseUp without a prior MouseDown would
            // restore the field's default 0.
            Opacity = opacityTemp;
            scaling = false;
            editorPanel.Visible = true;
            this.Invalidate(true);
        }


        /// <summary>
        /// Wraps from the first page to the last; with three pages, selected 0 becomes 2.
        /// </summary>
        private void backButton_Click(object sender, EventArgs e)
        {
            selected--;
            if (selected < 0)
            {
                selected = editorList.Count - 1;
            }
            UpdateEditorPanel();
        }

        /// <summary>
        /// Wraps from the last page back to the first.
        /// </summary>
        private void nextButton_Click(object sender, EventArgs e)
        {
            selected++;
            if (selected == (editorList.Count))
            {
                selected = 0;
            }
            UpdateEditorPanel();
        }

        private void closePageButton_Click(object sender, EventArgs e)
        {
            if (askBeforePageClosing)
            {
                DialogResult result = MessageBox.Show("Are you sure you want to close this Page?", "digiNotes::Close Page?", MessageBoxButtons.YesNo);
                if (result == DialogResult.No)
                {
                    return;
                }
            }
            // After a page is removed, the previous page is shown, wrapping to the last page. The
            // button is disabled with a single page, so the list is not emptied from here. The
            // removed editor is disposed once the next page is shown.
            Control removedPage = editorList[selected] as Control;
            editorList.RemoveAt(selected);
            selected--;
            if (selected < 0)
            {
                selected = editorList.Count - 1;
            }
            UpdateEditorPanel();
            removedPage.Dispose();
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CloseNote();
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            CloseNote();
        }

        /// <summary>
        /// Only raises AddNewNote; the new note is created by whoever handles the event.
        /// </summary>
        private void addNoteButton_Click(object sender, EventArgs e)
        {
            if (AddNewNote != null)
            {
                AddNewNote(this);
            }
        }
        private void alwaysOnTopToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AlwaysOnTop = !AlwaysOnTop;
        }


        private void opacityToolStripTrackBar_ValueChanged(object sender, EventArgs e)
        {
            // The track bar runs from 10 to 100, so opacity ranges from 0.1 to 1.0.
            Opacity = opacityToolStripTrackBar.Value / 100.0;
        }

        /// <summary>
        /// Toggles between Trash and Normal; from Small it goes to Trash. The NoteState setter sets
        /// the same menu text in the Trash and Normal branches.
        /// </summary>
        private void TrashToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (NoteState != NoteState.Trash)
            {
                trashToolStripMenuItem.Text = "Restore";
                NoteState = NoteState.Trash;
            }
            else
            {
                trashToolStripMenuItem.Text = "Trash";
                NoteState = NoteState.Normal;
            }
        }

        /// <summary>
        /// The dialog opens on the current note colour; Cancel leaves the colour unchanged.
        /// </summary>
        private void chooseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ColorDialog colorDialog = new ColorDialog();
            colorDialog.Color = BackColor;
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                BackColor = colorDialog.Color;
            }
        }
        /// <summary>
        /// Runs on every edit, so the title, the small-strip label and TitleChanged all follow each
        /// keystroke.
        /// </summary>
        private void titleToolStripTextBox_TextChanged(object sender, EventArgs e)
        {
            Title = titleToolStripTextBox.Text;
        }

        private void insertDateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Local date as day.month.year without zero padding, so the fifth of March gives 5.3.
            // followed by the year.
            Title = DateTime.Today.Day + "." + DateTime.Today.Month + "." + DateTime.Today.Year;
        }

        private void titleToolStripTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                mainContextMenuStrip.Close();
            }
        }

        /// <summary>
        /// The form is only hidden, not closed; INote.Visible can show it again.
        /// </summary>
        private void hideToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Hide();
        }


        private void ColorChooser_ColorSelected(object sender, EventArgs e)
        {
            BackColor = (e as ColorEventArgs).Color;
        }


        /// <summary>
        /// The base call fills the form with the magenta transparency colour first. While scaling,
        /// the whole window is filled with the note colour plus a black frame instead of running
        /// drawNote.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            Graphics graphics = e.Graphics;
            if (scaling)
            {
                using (Brush brush = new SolidBrush(BackColor))
                {
                    graphics.FillRectangle(brush, 0, 0, Width, Height);
                }
                graphics.DrawRectangle(Pens.Black, 0, 0, Width - 1, Height - 1);
                return;
            }
            drawNote(graphics);
        }

        /// <summary>
        /// Navigation, close and add buttons and the page label are shown only while the note is
        /// the active window; the hover handlers activate it.
        /// </summary>
        private void NoteForm_Deactivate(object sender, EventArgs e)
        {
            addNoteButton.Visible = false;
            closeButton.Visible = false;
            nextButton.Visible = false;
            backButton.Visible = false;
            closePageButton.Visible = false;
            pageLabel.Visible = false;
        }

        private void NoteForm_Activated(object sender, EventArgs e)
        {
            addNoteButton.Visible = true;
            closeButton.Visible = true;
            nextButton.Visible = true;
            backButton.Visible = true;
            closePageButton.Visible = true;
            pageLabel.Visible = true;
        }

        /// <summary>
        /// Toggles between Normal and Small; a double-click in the Trash state goes back to Normal.
        /// </summary>
        private void NoteForm_DoubleClick(object sender, EventArgs e)
        {
            if (NoteState == NoteState.Normal)
            {
                NoteState = NoteState.Small;
            }
            else
            {
                NoteState = NoteState.Normal;
            }
        }

        private void NoteForm_MouseHover(object sender, EventArgs e)
        {
            Activate();
        }

        private void mainPanel_MouseHover(object sender, EventArgs e)
        {
            Activate();
        }

        /// <summary>
        /// Hides Form.BackColor, so base.BackColor stays magenta and the note colour is kept on
        /// mainPanel and spread to the other panels and every page. The header uses 90% of each
        /// channel: yellow (255,255,0) gives (229,229,0). closeButton's ForeColor ends up as that
        /// header colour because it is assigned twice.
        /// </summary>
        public Color BackColor
        {
            get { return mainPanel.BackColor; }
            set
            {
                base.BackColor = Color.FromArgb(255, 0, 255);
                closeButton.ForeColor = backButton.ForeColor = nextButton.ForeColor = closePageButton.ForeColor = value;
                noteStateSmallCloseButton.ForeColor = value;
                mainPanel.BackColor = value;
                editorPanel.BackColor = value;
                noteStateSmallPanel.BackColor = value;
                foreach (Control c in editorList)
                {
                    c.BackColor = value;
                }
                        Color temp=Color.FromArgb((int)(value.R * 0.9), (int)(value.G * 0.9), (int)(value.B * 0.9));
                        headPanel.BackColor = temp;
                        closeButton.BackColor = temp;
                        closeButton.ForeColor = temp;
                        titleLabel.BackColor = temp;
                if (BackColorChanged != null)
                {
                    BackColorChanged(this);
                }
                Invalidate();
            }
        }

        public bool AskBeforeClosing
        {
            get
            {
                return askBeforeClose;
            }
            set
            {
                askBeforeClose = value;
            }
        }

        public bool AskBeforePageClosing
        {
            get
            {
                return askBeforePageClosing;
            }
            set
            {
                askBeforePageClosing = value;
            }
        }
        public string Title
        {
            get
            {
                return titleLabel.Text;
            }
            set
            {
                titleLabel.Text = value;
                noteStateSmalltitleLabel.Text = value;
                titleToolStripTextBox.Text = value;
                if (TitleChanged != null)
                {
                    TitleChanged(this);
                }

            }
        }

        /// <summary>
        /// Each branch sets panel visibility, whether the wheel may scale, and the window size.
        /// Small and Trash use base.Size directly so sizeNormal is kept, and Normal restores it
        /// through the new Size setter. Only the Normal branch restores TransparencyKey.
        /// </summary>
        public NoteState NoteState
        {
            get
            {
                return noteState;
            }
            set
            {
                noteState = value;
                switch (noteState)
                {
                    case NoteState.Normal:
                        noteStateSmallPanel.Visible = false;
                        scaleEnable = true;
                        TransparencyKey = Color.FromArgb(255, 0, 255);
                        Size = sizeNormal;
                        mainPanel.ResumeLayout(true);
                        trashToolStripMenuItem.Text = "Trash";
                        mainPanel.Location = new Point(0, 0);
                        mainPanel.Visible = true;
                        break;
                    case NoteState.Small:
                        mainPanel.Dock = DockStyle.None;
                        mainPanel.Visible = false;
                        scaleEnable = false;
                        // Bypasses the new Size setter so sizeNormal keeps the full-note size for
                        // the return to Normal.
                        base.Size = sizeSmall;
                        noteStateSmallPanel.Location = new Point(0, 0);
                        noteStateSmallPanel.Visible = true;
                        break;
                    case NoteState.Trash:
                        mainPanel.Visible = false;
                        noteStateSmallPanel.Visible = false;
                        scaleEnable = false;
                        base.Size = sizeTrash;
                        trashToolStripMenuItem.Text = "Restore";
                        break;
                    default:
                        break;
                }
                Invalidate();
            }
        }
        /// <summary>
        /// Get returns the note area (mainPanel), not the window. Set always records sizeNormal,
        /// but in Normal it applies the size to mainPanel and the window plus backgroundBorderSize
        /// (250x250 with border 4 gives a 254x254 window). In Trash and Small it keeps the fixed
        /// state size.
        /// </summary>
        public new Size Size
        {
            get
            {
                return mainPanel.Size;
            }
            set
            {
                sizeNormal = value;
                // Leaves 64 pixels for the add and close buttons in the header so a long title is
                // cut with an ellipsis.
                titleLabel.MaximumSize = new Size(value.Width - 64, titleLabel.Height);
                if (NoteState == NoteState.Normal)
                {
                    mainPanel.Size = value;
                    base.Size = new Size(value.Width + backgroundBorderSize, value.Height + backgroundBorderSize);
                }
                else if (NoteState == NoteState.Trash)
                {
                    base.Size = sizeTrash;
                }
                else if (NoteState == NoteState.Small)
                {
                    base.Size = sizeSmall;
                }
                Invalidate();
            }
        }

        /// <summary>
        /// Unlike Size, this does not record sizeNormal, so a later switch to Normal restores the
        /// size last passed to Size. Outside Normal only mainPanel changes.
        /// </summary>
        public int NoteHeight
        {
            get
            {
                return mainPanel.Height;
            }
            set
            {
                if (NoteState == NoteState.Normal)
                {
                    this.Height = value + backgroundBorderSize;
                }
                mainPanel.Height = value;
            }
        }

        public int NoteWidth
        {
            get
            {
                return mainPanel.Width;
            }
            set
            {
                if (NoteState == NoteState.Normal)
                {
                    this.Width = value + backgroundBorderSize;
                }
                mainPanel.Width = value;
                titleLabel.MaximumSize = new Size(mainPanel.Width - 64, titleLabel.Height);
            }
        }
        public bool BackgroundEffect
        {
            get
            {
                return backgroundEffect;
            }
            set
            {
                backgroundEffect = value;
                if (value)
                {
                    mainPanel.Dock = DockStyle.None;
                    backgroundBorderSize = 4;
                    // Re-applies the current size so the window grows by the new 4-pixel border.
                    Size = Size;
                }
                else
                {
                    // With the effect off, mainPanel fills the window and drawNote returns before
                    // drawing the stacked sheets.
                    mainPanel.Dock = DockStyle.Fill;
                    backgroundBorderSize = 0;
                }
                Invalidate(true);
            }
        }

        public double NoteOpacity
        {
            get
            {
                return Opacity;
            }
            set
            {
                Opacity = value;
            }
        }

        /// <summary>
        /// Hides Form.Font and applies only to the three labels; the getter returns the title
        /// label's font.
        /// </summary>
        public new Font Font
        {
            get
            {
                return titleLabel.Font;
            }
            set
            {
                titleLabel.Font = value;
                noteStateSmalltitleLabel.Font = value;
                pageLabel.Font = value;
            }
        }
        /// <summary>
        /// Keeps the context-menu track bar in step with the window opacity. Values below the track
        /// bar minimum of 10 show as 10, and others are truncated, so 0.555 shows as 55.
        /// </summary>
        public new double Opacity
        {
            get
            {
                return base.Opacity;
            }
            set
            {
                base.Opacity = value;
                if (value * 100 < opacityToolStripTrackBar.Minimum)
                {
                    opacityToolStripTrackBar.Value = opacityToolStripTrackBar.Minimum;
                }
                else
                {
                    opacityToolStripTrackBar.Value = (int)(value * 100);
                }
            }
        }
        /// <summary>
        /// Colour as a packed ARGB integer. Setting it notifies BackColorChanged once inside the
        /// BackColor setter and once more here.
        /// </summary>
        public int NoteBackColor
        {
            get
            {
                return BackColor.ToArgb();
            }
            set
            {
                BackColor = Color.FromArgb(value);
                if (BackColorChanged != null)
                {
                    BackColorChanged(this);
                }
            }
        }

        public Point Position
        {
            get
            {
                return Location;
            }
            set
            {
                Location = value;             
            }
        }
        /// <summary>
        /// Keeps the menu check mark in step with TopMost.
        /// </summary>
        public bool AlwaysOnTop
        {
            get
            {
                return TopMost;
            }
            set
            {
                TopMost = value;
                alwaysOnTopToolStripMenuItem.Checked = value;
            }
        }

        public void BringNoteToFront()
        {
            Activate();
        }

        /// <summary>
        /// Editors that are not Controls are ignored. An added page takes the note colour and
        /// becomes the shown page.
        /// </summary>
        public void AddPage(IEditor editor)
        {
            if ((editor as Control) != null)
            {
                (editor as Control).BackColor = BackColor;
                editorList.Add(editor);
                selected = editorList.Count-1;
                UpdateEditorPanel();
            }
        }

        /// <summary>
        /// Replaces the list entry without refreshing editorPanel or setting the page colour, so a
        /// replaced current page stays on screen until the next UpdateEditorPanel. Indexes past the
        /// end are ignored, while negative ones reach the List indexer, which throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public void SetPage(IEditor editor, int pageNumber)
        {
            if (pageNumber > editorList.Count-1)
            {
                return;
            }
            editorList[pageNumber] = editor;
        }

        /// <summary>
        /// Returns null for indexes past the end; negative indexes throw from the List indexer.
        /// </summary>
        public IEditor GetPage(int pageNumber)
        {
            if (pageNumber > editorList.Count-1)
            {
                return null;
            }
            return editorList[pageNumber];
        }

        public int SelectedPage
        {
            get
            {
                return selected;
            }
            set
            {
                // Out-of-range values keep the current page.
                selected = value >= 0 && value < editorList.Count ? value : selected;
                UpdateEditorPanel();
            }
        }

        /// <summary>
        /// ToArray returns a copy, so changing the array does not add or remove pages.
        /// </summary>
        public IEditor[] Pages
        {
            get
            {
                return editorList.ToArray();
            }
        }

        /// <summary>
        /// Explicit INote member that forwards to the form's own visibility.
        /// </summary>
        bool INote.Visible
        {
            get
            {
                return base.Visible;
            }
            set
            {
                base.Visible = value;
            }
        }

        /// <summary>
        /// NoteDisposed is raised after base disposal, so handlers receive a form that is already
        /// disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            if (NoteDisposed != null)
            {
                NoteDisposed(this);
            }
        }
    }
}
