/*
 * Checks the Calculator and Clock plug-ins apart from the note server, creating pages straight
 * from their managers. The calculator is driven through its own controls. Enter types into its
 * single text box and clicks its single button, and Operator picks an item in its combo box. Each
 * test thus walks the number, operator, number sequence a user would.
 */
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Calculator;
using Clock;
using digiNotes.Core;
using Xunit;

public class PlugInTests
{
    static void Enter(CalculatorUI calc, string entry)
    {
        calc.Controls.OfType<TextBox>().Single().Text = entry;
        calc.Controls.OfType<Button>().Single().PerformClick();
    }

    static void Operator(CalculatorUI calc, string op)
    {
        calc.Controls.OfType<ComboBox>().Single().SelectedItem = op;
    }

    [Fact]
    public void CalculatorStepsThroughItsStatesAndShowsTheResult()
    {
        // The manager comes from the plug-in, and the page it creates keeps that manager.
        IPageManager manager = (IPageManager)new CalculatorPlugIn().GetManager();
        CalculatorUI calc = (CalculatorUI)manager.CreateNewPage();
        Assert.Same(manager, calc.PageManager);

        Enter(calc, "12");
        Operator(calc, "/");
        Enter(calc, "4");
        Assert.Equal("3", calc.CurrentValue);

        // C starts again
        Enter(calc, "");
        Enter(calc, "7");
        Operator(calc, "*");
        // Typing alone already moves CurrentValue to the text box content. The click then gives 7
        // * 6 = 42.
        calc.Controls.OfType<TextBox>().Single().Text = "6";
        Assert.Equal("6", calc.CurrentValue);
        Enter(calc, "6");
        Assert.Equal("42", calc.CurrentValue);
    }

    [Fact]
    public void CalculatorKeepsItsStateOnAnEntryThatIsNotANumber()
    {
        CalculatorUI calc = (CalculatorUI)new CalculatorPageManager().CreateNewPage();
        // "abc" is not a number, so the calculator stays waiting for one and its combo box stays
        // hidden. After 5 the combo box shows; after "-" the entry "x" keeps the text box up, and
        // 8 gives 5 - 8 = -3.
        Enter(calc, "");
        Enter(calc, "abc");
        Assert.False(calc.Controls.OfType<ComboBox>().Single().Visible);
        Enter(calc, "5");
        Assert.True(calc.Controls.OfType<ComboBox>().Single().Visible);
        Operator(calc, "-");
        Enter(calc, "x");
        Assert.True(calc.Controls.OfType<TextBox>().Single().Visible);
        Enter(calc, "8");
        Assert.Equal("-3", calc.CurrentValue);
    }

    [Fact]
    public void CalculatorValueSurvivesSaveAndLoad()
    {
        CalculatorPageManager manager = new CalculatorPageManager();
        CalculatorUI calc = (CalculatorUI)manager.CreateNewPage();
        Enter(calc, "2");
        Operator(calc, "+");
        Enter(calc, "0.5");
        XmlDocument saved = calc.Save();

        CalculatorUI restored = (CalculatorUI)manager.CreateNewPage();
        restored.Load(saved.DocumentElement);
        // 2 + 0.5 = 2.5, turned into text with the current culture so the decimal separator
        // matches.
        Assert.Equal((2.5).ToString(), restored.CurrentValue);
    }

    [Fact]
    public void CalculatorValuesListOpenCalculatorsInCreationOrder()
    {
        CalculatorPageManager manager = new CalculatorPageManager();
        // A new manager lists no values; each page it creates is added in creation order.
        Assert.Empty(manager.getCalculatorValues());
        CalculatorUI first = (CalculatorUI)manager.CreateNewPage();
        CalculatorUI second = (CalculatorUI)manager.CreateNewPage();
        CalculatorUI third = (CalculatorUI)manager.CreateNewPage();
        first.Controls.OfType<TextBox>().Single().Text = "1";
        second.Controls.OfType<TextBox>().Single().Text = "2";
        third.Controls.OfType<TextBox>().Single().Text = "3";
        Assert.Equal(new[] { "1", "2", "3" }, manager.getCalculatorValues());

        // Disposing the middle calculator drops its value while the other two keep their order.
        second.Dispose();
        Assert.Equal(new[] { "1", "3" }, manager.getCalculatorValues());
    }

    [Fact]
    public void ClockPageComesFromItsManager()
    {
        IPlugIn plugIn = new ClockPlugIn();
        IPageManager manager = (IPageManager)plugIn.GetManager();
        IEditor page = manager.CreateNewPage();
        Assert.IsType<ClockUI>(page);
        // The page created by the clock manager is a ClockUI that points back to that manager.
        Assert.Same(manager, page.PageManager);
    }
}
