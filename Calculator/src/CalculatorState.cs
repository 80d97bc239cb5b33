using digiNotes.Core;
using System.Windows.Forms;

namespace Calculator
{
    // Defines which input-elements are currently shown
    enum CalculatorState {
        /// <summary>
        /// The page steps through these states in declaration order, ending at ShowResult.
        /// </summary>
        EditNumber1,
        EditNumber2,
        ShowResult
    }
}
