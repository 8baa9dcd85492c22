using System;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Printing;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Xceed.Chart
{
	/// <summary>
	/// Prints the chart control's image on one page, inside the page margins.
	/// </summary>
	/// <remarks>
	/// The page and printer settings are kept between calls, so a page setup applies to the
	/// following previews and prints. Printing goes through a <see cref="PrintDocument"/>.
	/// </remarks>
	[ClassInterface( ClassInterfaceType.AutoDual ), Editor( typeof( NPrintManagerTypeEditor ), typeof( UITypeEditor ) )]
	public class PrintManager
	{
		#region Members

		/// <summary>
		/// The chart control that is printed.
		/// </summary>
		internal ChartControl m_Chart;

		/// <summary>
		/// The printer and its settings.
		/// </summary>
		internal PrinterSettings m_PrinterSettings;

		/// <summary>
		/// The paper, orientation and margins.
		/// </summary>
		internal PageSettings m_PageSettings;

		#endregion Members

		#region Public Methods

		/// <summary>
		/// Creates a print manager for the given chart control.
		/// </summary>
		public PrintManager( ChartControl chart )
		{
			m_Chart = chart;
			m_PrinterSettings = new PrinterSettings();
			m_PageSettings = new PageSettings( m_PrinterSettings );
		}

		/// <summary>
		/// Shows the print dialog: a preview of the page, page setup and print.
		/// </summary>
		public void ShowDialog()
		{
			NPrintManagerDialog dlg = new NPrintManagerDialog( this, m_Chart );
			dlg.ShowDialog();
			dlg.Dispose();
		}

		#endregion Public Methods

		#region Internal Methods

		/// <summary>
		/// True when the printer settings name a printer that can be used; page settings cannot
		/// be read otherwise.
		/// </summary>
		internal bool IsPrinterValid
		{
			get
			{
				return m_PrinterSettings.IsValid;
			}
		}

		/// <summary>
		/// Creates a document that prints the chart with the current settings. The caller owns
		/// it; the settings objects are shared, so dialogs that edit the document's settings edit
		/// the manager's settings.
		/// </summary>
		internal PrintDocument CreatePrintDocument()
		{
			PrintDocument doc = new PrintDocument();

			doc.DocumentName = "Chart";
			doc.PrinterSettings = m_PrinterSettings;
			doc.DefaultPageSettings = m_PageSettings;
			doc.PrintPage += new PrintPageEventHandler( OnPrintPage );

			return doc;
		}

		/// <summary>
		/// Renders the chart into a new bitmap of the given size in pixels.
		/// </summary>
		internal Bitmap RenderChart( Size size )
		{
			Bitmap bitmap = new Bitmap( Math.Max( size.Width, 1 ), Math.Max( size.Height, 1 ) );

			m_Chart.ImageExport.RenderToBitmap( bitmap );

			return bitmap;
		}

		/// <summary>
		/// Renders the chart with the proportions of the area inside the page margins, one pixel
		/// per hundredth of an inch, for the preview.
		/// </summary>
		internal Bitmap RenderPreview()
		{
			Rectangle rcPage = m_PageSettings.Bounds;
			Margins margins = m_PageSettings.Margins;

			return RenderChart( new Size( rcPage.Width - margins.Left - margins.Right, rcPage.Height - margins.Top - margins.Bottom ) );
		}

		/// <summary>
		/// Shows the page setup dialog; returns true if the user clicked OK.
		/// </summary>
		internal bool ShowPageSetup( System.Windows.Forms.IWin32Window owner )
		{
			System.Windows.Forms.PageSetupDialog dlg = new System.Windows.Forms.PageSetupDialog();
			PrintDocument doc = CreatePrintDocument();

			dlg.Document = doc;
			bool bResult = ( dlg.ShowDialog( owner ) == System.Windows.Forms.DialogResult.OK );

			// The dialog may hand the document new settings objects; they are kept either way.
			m_PrinterSettings = doc.PrinterSettings;
			m_PageSettings = doc.DefaultPageSettings;

			dlg.Dispose();
			doc.Dispose();
			return bResult;
		}

		/// <summary>
		/// Shows the printer dialog and prints if the user clicks OK; returns true if printed.
		/// </summary>
		internal bool ShowPrintDialog( System.Windows.Forms.IWin32Window owner )
		{
			System.Windows.Forms.PrintDialog dlg = new System.Windows.Forms.PrintDialog();
			PrintDocument doc = CreatePrintDocument();

			dlg.Document = doc;
			dlg.AllowPrintToFile = true;
			bool bResult = ( dlg.ShowDialog( owner ) == System.Windows.Forms.DialogResult.OK );

			m_PrinterSettings = doc.PrinterSettings;
			m_PageSettings = doc.DefaultPageSettings;

			if ( bResult )
				doc.Print();

			dlg.Dispose();
			doc.Dispose();
			return bResult;
		}

		#endregion Internal Methods

		#region Private Methods

		/// <summary>
		/// Draws the chart over the area inside the margins, rendered as the preview renders it:
		/// one pixel per hundredth of an inch, so texts keep their size relative to the chart.
		/// </summary>
		private void OnPrintPage( object sender, PrintPageEventArgs e )
		{
			Rectangle rcMargins = e.MarginBounds;

			Bitmap bitmap = RenderChart( rcMargins.Size );
			e.Graphics.DrawImage( bitmap, rcMargins );
			bitmap.Dispose();

			e.HasMorePages = false;
		}

		#endregion Private Methods
	}
}
