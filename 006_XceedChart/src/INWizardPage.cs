using Xceed.Chart.Core;

namespace Xceed.Chart
{
	/// <summary>
	/// A page of the chart wizard. The wizard binds each page to the preview chart while the user
	/// edits, and to the real chart when OK applies the pages.
	/// </summary>
	internal interface INWizardPage
	{
		/// <summary>
		/// Binds the page to a chart control; in preview mode the page refreshes the control after
		/// each change.
		/// </summary>
		void SetChartControl( ChartControlBase chart, bool bPreview );

		/// <summary>
		/// Writes the page's settings to the bound chart control.
		/// </summary>
		void UpdateChartFromPage();

		/// <summary>
		/// Reads the page's settings from the bound chart control.
		/// </summary>
		void UpdatePageFromChart();
	}
}
