/*
 * Exercises guiLib's spectrum palette, colour chooser and list view, and two digiNotes note menus.
 * It calls the controls' protected mouse handlers through TestApp.Mouse instead of moving a real
 * pointer. Expected colours come from calling the same static palette function at the palette's
 * size and reading the pixel at the event's point. The tests therefore compare against what the
 * palette draws, not against fixed colours. Controls are built in memory; only the note test
 * creates a form, and it disposes that form in finally.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using digiNotes;
using guiLib;
using Xunit;

public class GuiLibTests
{
    /// <summary>
    /// The size is set before the picture box is looked up, so the tests can compute expected
    /// colours at 100 by 80. Single throws unless the palette holds exactly one picture box.
    /// </summary>
    static PictureBox Picture(SpectrumColorChooserPalette palette)
    {
        palette.Size = new Size(100, 80);
        return palette.Controls.OfType<PictureBox>().Single();
    }

    [Fact]
    public void PaletteReportsThePixelUnderALeftOrRightDragAndNothingOutside()
    {
        SpectrumColorChooserPalette palette = new SpectrumColorChooserPalette();
        PictureBox picture = Picture(palette);
        ColorEventArgs reported = null;
        palette.ColorSelected += (s, e) => reported = (ColorEventArgs)e;

        // A move with the left button held at (50, 40), inside the 100 by 80 area, counts as a
        // drag, so the event carries that pixel's colour and the button.
        TestApp.Mouse(picture, "OnMouseMove", MouseButtons.Left, 50, 40);
        Assert.Equal(SpectrumColorChooserPalette.CP_PINKtoYELLOW(100, 80).GetPixel(50, 40), reported.Color);
        Assert.Equal(MouseButtons.Left, reported.Button);

        TestApp.Mouse(picture, "OnMouseMove", MouseButtons.Right, 10, 70);
        Assert.Equal(SpectrumColorChooserPalette.CP_PINKtoYELLOW(100, 80).GetPixel(10, 70), reported.Color);
        Assert.Equal(MouseButtons.Right, reported.Button);

        // Reset so the assert sees only what the next two moves raise. x = 150 lies right of the
        // 100-wide picture, and a move with no button held is no drag, so neither may raise
        // ColorSelected.
        reported = null;
        TestApp.Mouse(picture, "OnMouseMove", MouseButtons.Left, 150, 40);
        TestApp.Mouse(picture, "OnMouseMove", MouseButtons.None, 50, 40);
        Assert.Null(reported);
    }

    [Fact]
    public void SwappedPaletteIsTheOneReported()
    {
        SpectrumColorChooserPalette palette = new SpectrumColorChooserPalette();
        PictureBox picture = Picture(palette);
        ColorEventArgs reported = null;
        palette.ColorSelected += (s, e) => reported = (ColorEventArgs)e;

        // After the swap, the colour at (50, 40) must come from the blue-to-green function, not
        // the default pink-to-yellow one.
        palette.SetColorPalleteDelegate(SpectrumColorChooserPalette.CP_BLUEtoGREEN);
        TestApp.Mouse(picture, "OnMouseMove", MouseButtons.Left, 50, 40);
        Assert.Equal(SpectrumColorChooserPalette.CP_BLUEtoGREEN(100, 80).GetPixel(50, 40), reported.Color);
    }

    [Fact]
    public void ChooserKeepsOneColourOrOnePerButton()
    {
        ColorChooser chooser = new ColorChooser();
        chooser.Size = new Size(100, 80);
        // The palette is found by type inside the chooser, and its picture box inside the palette.
        // The expected colours assume the palette fills the chooser's 100 by 80.
        PictureBox picture = chooser.Controls.OfType<SpectrumColorChooserPalette>().Single().Controls.OfType<PictureBox>().Single();
        int raised = 0;
        chooser.ColorSelected += (s, e) => raised++;
        Color left = SpectrumColorChooserPalette.CP_PINKtoYELLOW(100, 80).GetPixel(10, 10);
        Color right = SpectrumColorChooserPalette.CP_PINKtoYELLOW(100, 80).GetPixel(90, 70);

        // In the default mode a right-button drag still sets ColorLeftMouseButton: one colour is
        // kept whatever the button.
        TestApp.Mouse(picture, "OnMouseMove", MouseButtons.Right, 90, 70);
        Assert.Equal(right, chooser.ColorLeftMouseButton);

        // In TwoColors mode each button keeps its own colour. Each of the three moves raises
        // ColorSelected once, so raised ends at 3.
        chooser.SelectionMode = guiLib.SelectionMode.TwoColors;
        TestApp.Mouse(picture, "OnMouseMove", MouseButtons.Left, 10, 10);
        TestApp.Mouse(picture, "OnMouseMove", MouseButtons.Right, 90, 70);
        Assert.Equal(left, chooser.ColorLeftMouseButton);
        Assert.Equal(right, chooser.ColorRightMouseButton);
        Assert.Equal(3, raised);
    }

    [Fact]
    public void NoteMenuPaletteAndTrackBarChangeTheNote()
    {
        NoteForm note = new NoteForm();
        try
        {
            ToolStripMenuItem changeColor = TestApp.MenuItem(note.ContextMenuStrip.Items, "Change Color");
            ColorChooser chooser = changeColor.DropDownItems.OfType<ToolStripColorChooser>().Single().ColorChooser;
            SpectrumColorChooserPalette palette = chooser.Controls.OfType<SpectrumColorChooserPalette>().Single();
            PictureBox picture = palette.Controls.OfType<PictureBox>().Single();
            TestApp.Mouse(picture, "OnMouseMove", MouseButtons.Left, 30, 60);
            // A palette in a drop-down gets its size from the menu, so the expected colour is
            // computed at its actual Width and Height. NoteBackColor holds an ARGB int, hence
            // ToArgb.
            Assert.Equal(SpectrumColorChooserPalette.CP_PINKtoYELLOW(palette.Width, palette.Height).GetPixel(30, 60).ToArgb(), note.NoteBackColor);

            ToolStripMenuItem changeOpacity = TestApp.MenuItem(note.ContextMenuStrip.Items, "Change Opacity");
            ToolStripTrackBar trackBar = changeOpacity.DropDownItems.OfType<ToolStripTrackBar>().Single();
            // The bar's value is read as a percentage: 40 gives opacity 0.4, compared to two
            // decimal places.
            Assert.Equal(10, trackBar.Minimum);
            trackBar.TrackBar.Value = 40;
            Assert.Equal(0.4, note.Opacity, 2);
        }
        finally
        {
            note.Dispose();
        }
    }

    [Fact]
    public void ListViewClickReportsTheEntryUnderTheMouseAndRemovedEntriesAreGone()
    {
        // The list is 300 high, so the click at y = 200 at the end lands below every entry.
        XListView list = new XListView();
        list.Size = new Size(200, 300);
        XListViewItemInfo first = new XListViewItemInfo("first");
        XListViewItemInfo second = new XListViewItemInfo("second", new Bitmap(16, 40));
        list.AddItem(first);
        list.AddItem(second);
        object clicked = null;
        list.ItemClicked += (s, e) => clicked = s;

        // The tests take a text-only entry to be its font height plus 6 pixels high, so y = 5
        // falls on the first entry.
        TestApp.Mouse(list, "OnMouseClick", MouseButtons.Left, 20, 5);
        Assert.Same(first, clicked);
        // the second entry is as high as its image
        TestApp.Mouse(list, "OnMouseClick", MouseButtons.Left, 20, first.Font.Height + 6 + 40);
        Assert.Same(second, clicked);

        // Removing an entry clears its ParentXListView and moves the second entry up to the top,
        // so a click at y = 5 now reports it.
        list.RemoveItem(first);
        Assert.Null(first.ParentXListView);
        TestApp.Mouse(list, "OnMouseClick", MouseButtons.Left, 20, 5);
        Assert.Same(second, clicked);
        clicked = null;
        // y = 200 is below the one remaining entry, so ItemClicked is not raised and clicked stays
        // null.
        TestApp.Mouse(list, "OnMouseClick", MouseButtons.Left, 20, 200);
        Assert.Null(clicked);
    }
}
