/*
 * Creates calculator editor pages and tracks those not yet disposed, so getCalculatorValues can
 * return each one's current value. A page joins the list when created and leaves it when its
 * Disposed event fires. Options, loading and saving do nothing here.
 */
using System;
using System.Xml;
using digiNotes.Core;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Calculator
{
	public class CalculatorPageManager : IPageManager
	{
		/// <summary>
		/// Kept in creation order, so returned values follow page creation order.
		/// </summary>
		private List<CalculatorUI> calculatorList = new List<CalculatorUI>();

		public string[] getCalculatorValues()
		{
			List<string> entries = new List<string>();
			foreach (CalculatorUI calc in calculatorList)
			{
				entries.Add(calc.CurrentValue);
			}
			return entries.ToArray();
		}

		#region IPageManager Members

		public IEditor CreateNewPage()
		{
			CalculatorUI calc = new CalculatorUI();
			// Without this handler, disposed pages would stay listed and still be read.
			calc.Disposed += new EventHandler(calc_Disposed);
			calc.PageManager = this;

			calculatorList.Add(calc);

			return calc;
		}

		void calc_Disposed(object sender, EventArgs e)
		{
			calculatorList.Remove((CalculatorUI)sender);
		}

		#endregion

		#region IManager Members

		public void ApplyOptions(object optionsUI)
		{
		}

		public void Dispose()
		{
		}

		public object GetOptionsUI()
		{
			return null;
		}

		public Guid Guid
		{
			// Parsed afresh on each read, but always yields the same value.
			get { return new Guid("B41173A0-5DD9-43ae-B856-ADB9F3C03271"); }
		}

		public void Load(XmlElement element)
		{
		}

		public string Name
		{
			get { return "Calculator"; }
		}

		public XmlDocument Save()
		{
			return null;
		}

		public INoteServer Server
		{
			get
			{
				return null;
			}
			set
			{
			}
		}
		#endregion
	}
}
