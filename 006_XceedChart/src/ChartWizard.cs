/*
 * Wraps a chart control so a caller can open a new chart wizard form for it with a single
 * ShowDialog call.
 */
using Xceed.Chart.Core;

namespace Xceed.Chart
{
	/// <summary>
	/// Summary description for ChartWizard.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface( System.Runtime.InteropServices.ClassInterfaceType.AutoDual )]
	public class ChartWizard
	{
		protected ChartControl	m_Control;

		public ChartWizard(ChartControl ctrl)
		{
			m_Control=ctrl;
		}

		public void ShowDialog()
		{
			NChartWizardForm _wizard = new NChartWizardForm(m_Control);

			_wizard.ShowDialog();
		}
	}
}
