/*
 * Hands out calculator editors on request, tracks each one until its Disposed event removes it,
 * and collects the current value of every calculator still tracked.
 */
using System;
using System.Collections.Generic;
using PlugIn;

namespace Calculator {
	public class PlugIn : IPlugIn {
		
		public Editor getEditor()
		{
			Calculator calculator = new Calculator(this);
			// Subscribing before tracking lets disposal drop the calculator, so disposed ones stop
			// appearing in getCalculatorValues.
			calculator.Disposed += calculator_Disposed;
			this.calculatorList.Add(calculator);
			return calculator;
		}
		
		public OptionPane getOptionPane()
		{
			// No option pane is offered.
			return null;
		}

		public string Name
		{
			get { return "Calculator"; }
		}

		public string Version
		{
			get { return "1.0";}
		}
		
		public string Autor
		{
			get { return "Jon Sample"; }
		}

		public Guid GUID
		{
			get { return new Guid("{B41173A0-5DD9-43ae-B856-ADB9F3C03271}"); }
		}
		
		private void calculator_Disposed(object sender, EventArgs e)
		{
			this.calculatorList.Remove((Calculator)sender);
		}
		
		public string[] getCalculatorValues()
		{
			List<string> result = new List<string>();
			foreach (Calculator c in this.calculatorList) {
				// Values come out in creation order.
				result.Add(c.CurrentValue);
			}
			return result.ToArray();
		}
		
		private List<Calculator> calculatorList = new List<Calculator>();
	}
}
