/*
 * Runs a three-step calculator as a note page: the user enters a first number, picks an operator
 * and enters a second number, then sees the result. A state field drives the page. SetState
 * redraws the label, the button and which boxes are visible for that state. NextState is called
 * from both the button and the Return key; it parses the entry and moves to the next step. Save
 * writes the current value into a Calculator element, and Load puts it back as the first number's
 * entry.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using digiNotes.Core;

namespace Calculator
{
    /// <summary>
    /// The Calculator page: first number, operator and second number, then the result.
    /// </summary>
    public class CalculatorUI : UserControl, IEditor
    {
        private CalculatorPageManager manager;
        private CalculatorState state;
        private double number1;
        private double result;
        private Label infoLabel;
        private TextBox numberTextBox;
        private ComboBox operatorComboBox;
        private Button enterButton;

        public CalculatorUI()
        {
            this.InitializeComponent();
            // Starts at the first-number step, which also clears and focuses the text box.
            SetState(CalculatorState.EditNumber1);
        }

        private void SetState(CalculatorState newState)
        {
            state = newState;
            // EditNumber1 shows the number box, EditNumber2 the operator and the number box,
            // ShowResult the result.
            operatorComboBox.Visible = state == CalculatorState.EditNumber2;
            numberTextBox.Visible = state != CalculatorState.ShowResult;
            switch (state)
            {
                case CalculatorState.EditNumber1:
                    infoLabel.Text = "First number:";
                    enterButton.Text = "OK";
                    break;
                case CalculatorState.EditNumber2:
                    // For example, after entering 5 with the default "+" still selected, the label
                    // reads "5 +".
                    infoLabel.Text = number1 + " " + operatorComboBox.Text;
                    enterButton.Text = "=";
                    break;
                case CalculatorState.ShowResult:
                    infoLabel.Text = "= " + result;
                    enterButton.Text = "C";
                    break;
            }
            // Every state change clears the entry, so a caller that wants text in the box must set
            // it after SetState.
            numberTextBox.Text = "";
            if (numberTextBox.Visible)
            {
                numberTextBox.Focus();
            }
            else
            {
                enterButton.Focus();
            }
        }

        /// <summary>
        /// Takes the entry and goes on to the next state; an entry that is not a number keeps the
        /// state.
        /// </summary>
        private void NextState()
        {
            double number;
            // In the result step the entry is ignored, and the C button just restarts at the first
            // number.
            if (state == CalculatorState.ShowResult)
            {
                SetState(CalculatorState.EditNumber1);
            }
            else if (double.TryParse(numberTextBox.Text, out number))
            {
                // Reached only when the text parses as a double in the current culture; otherwise
                // the step stays as it was.
                if (state == CalculatorState.EditNumber1)
                {
                    number1 = number;
                    SetState(CalculatorState.EditNumber2);
                }
                else
                {
                    // For 5, "*" and 3 this stores 15, and the label then shows "= 15".
                    result = Calculate(number1, operatorComboBox.Text, number);
                    SetState(CalculatorState.ShowResult);
                }
            }
        }

        private static double Calculate(double a, string op, double b)
        {
            switch (op)
            {
                case "-": return a - b;
                case "*": return a * b;
                case "/": return a / b;
                // Covers "+" and any other operator text. Division follows double rules, so
                // dividing by zero gives infinity or NaN instead of throwing.
                default: return a + b;
            }
        }

        /// <summary>
        /// The value the page shows now: the entry, or the result.
        /// </summary>
        public string CurrentValue
        {
            // In the second-number step this returns the second entry as typed, not the first
            // number.
            get { return state == CalculatorState.ShowResult ? result.ToString() : numberTextBox.Text; }
        }

        private void enterButton_Click(object sender, EventArgs e)
        {
            NextState();
        }

        private void numberTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                NextState();
                // Keeps the handled Return key press from being passed on to the text box.
                e.SuppressKeyPress = true;
            }
        }

        private void operatorComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (state == CalculatorState.EditNumber2)
            {
                infoLabel.Text = number1 + " " + operatorComboBox.Text;
            }
        }

        #region IEditor Members

        public IPageManager PageManager
        {
            get { return this.manager; }
            // A manager of any other type is stored as null.
            set { this.manager = value as CalculatorPageManager; }
        }

        // The current value comes back as the first number's entry.
        public new void Load(XmlElement node)
        {
            // Must come before the text is set, because SetState clears the text box.
            SetState(CalculatorState.EditNumber1);
            numberTextBox.Text = node.GetAttribute("value");
        }

        public XmlDocument Save()
        {
            XmlDocument doc = new XmlDocument();
            XmlElement el = doc.CreateElement("Calculator");
            el.SetAttribute("value", CurrentValue);
            doc.AppendChild(el);
            return doc;
        }

        #endregion

        private void InitializeComponent()
        {
            this.infoLabel = new Label();
            this.numberTextBox = new TextBox();
            this.operatorComboBox = new ComboBox();
            this.enterButton = new Button();
            this.SuspendLayout();
            // 
            // infoLabel
            // 
            this.infoLabel.AutoSize = true;
            this.infoLabel.Location = new System.Drawing.Point(3, 6);
            this.infoLabel.Name = "infoLabel";
            // 
            // operatorComboBox
            // 
            this.operatorComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.operatorComboBox.Items.AddRange(new object[] { "+", "-", "*", "/" });
            this.operatorComboBox.SelectedIndex = 0;
            this.operatorComboBox.Location = new System.Drawing.Point(3, 26);
            this.operatorComboBox.Name = "operatorComboBox";
            this.operatorComboBox.Size = new System.Drawing.Size(40, 21);
            this.operatorComboBox.SelectedIndexChanged += new EventHandler(this.operatorComboBox_SelectedIndexChanged);
            // 
            // numberTextBox
            // 
            this.numberTextBox.Location = new System.Drawing.Point(48, 26);
            this.numberTextBox.Name = "numberTextBox";
            this.numberTextBox.Size = new System.Drawing.Size(90, 20);
            this.numberTextBox.KeyDown += new KeyEventHandler(this.numberTextBox_KeyDown);
            // 
            // enterButton
            // 
            this.enterButton.Location = new System.Drawing.Point(142, 25);
            this.enterButton.Name = "enterButton";
            this.enterButton.Size = new System.Drawing.Size(40, 23);
            this.enterButton.Click += new EventHandler(this.enterButton_Click);
            // 
            // CalculatorUI
            // 
            this.Controls.Add(this.infoLabel);
            this.Controls.Add(this.operatorComboBox);
            this.Controls.Add(this.numberTextBox);
            this.Controls.Add(this.enterButton);
            this.Name = "CalculatorUI";
            this.Size = new System.Drawing.Size(194, 155);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
