using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Xceed.Chart
{
	/// <summary>
	/// The print manager's dialog: a preview of the page with its margins, page setup and print.
	/// </summary>
	[ClassInterface( ClassInterfaceType.AutoDual )]
	internal class NPrintManagerDialog : Form
	{
		#region Members

		private PrintManager m_PrintManager;

		private NPrintPreviewControl m_PreviewControl;
		private Label m_PrinterLabel;
		private Button m_PageSetupButton;
		private Button m_PrintButton;
		private Button m_CloseButton;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#endregion Members

		/// <summary>
		/// Creates the dialog for the given print manager and the chart control it prints.
		/// </summary>
		public NPrintManagerDialog( PrintManager printManager, ChartControl chart )
		{
			InitializeComponent();

			m_PrintManager = printManager;

			UpdatePreview();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_PreviewControl = new NPrintPreviewControl();
			this.m_PrinterLabel = new System.Windows.Forms.Label();
			this.m_PageSetupButton = new System.Windows.Forms.Button();
			this.m_PrintButton = new System.Windows.Forms.Button();
			this.m_CloseButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// m_PreviewControl
			// 
			this.m_PreviewControl.Location = new System.Drawing.Point( 8, 8 );
			this.m_PreviewControl.Name = "m_PreviewControl";
			this.m_PreviewControl.Size = new System.Drawing.Size( 300, 300 );
			this.m_PreviewControl.TabIndex = 0;
			// 
			// m_PrinterLabel
			// 
			this.m_PrinterLabel.Location = new System.Drawing.Point( 316, 8 );
			this.m_PrinterLabel.Name = "m_PrinterLabel";
			this.m_PrinterLabel.Size = new System.Drawing.Size( 120, 44 );
			this.m_PrinterLabel.TabIndex = 1;
			// 
			// m_PageSetupButton
			// 
			this.m_PageSetupButton.Location = new System.Drawing.Point( 316, 56 );
			this.m_PageSetupButton.Name = "m_PageSetupButton";
			this.m_PageSetupButton.Size = new System.Drawing.Size( 120, 24 );
			this.m_PageSetupButton.TabIndex = 2;
			this.m_PageSetupButton.Text = "Page Setup...";
			this.m_PageSetupButton.Click += new System.EventHandler( this.PageSetupButton_Click );
			// 
			// m_PrintButton
			// 
			this.m_PrintButton.Location = new System.Drawing.Point( 316, 88 );
			this.m_PrintButton.Name = "m_PrintButton";
			this.m_PrintButton.Size = new System.Drawing.Size( 120, 24 );
			this.m_PrintButton.TabIndex = 3;
			this.m_PrintButton.Text = "Print...";
			this.m_PrintButton.Click += new System.EventHandler( this.PrintButton_Click );
			// 
			// m_CloseButton
			// 
			this.m_CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_CloseButton.Location = new System.Drawing.Point( 316, 284 );
			this.m_CloseButton.Name = "m_CloseButton";
			this.m_CloseButton.Size = new System.Drawing.Size( 120, 24 );
			this.m_CloseButton.TabIndex = 4;
			this.m_CloseButton.Text = "Close";
			// 
			// NPrintManagerDialog
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size( 5, 13 );
			this.CancelButton = this.m_CloseButton;
			this.ClientSize = new System.Drawing.Size( 444, 316 );
			this.Controls.Add( this.m_CloseButton );
			this.Controls.Add( this.m_PrintButton );
			this.Controls.Add( this.m_PageSetupButton );
			this.Controls.Add( this.m_PrinterLabel );
			this.Controls.Add( this.m_PreviewControl );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NPrintManagerDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Print Chart";
			this.ResumeLayout( false );

		}
		#endregion

		#region Private Methods

		/// <summary>
		/// Shows the page with the current settings. Without a usable printer the page settings
		/// cannot be read, so the preview stays empty and only Close is enabled.
		/// </summary>
		private void UpdatePreview()
		{
			bool bValid = m_PrintManager.IsPrinterValid;

			m_PageSetupButton.Enabled = bValid;
			m_PrintButton.Enabled = bValid;

			if( !bValid )
			{
				m_PrinterLabel.Text = "No printer is installed.";
				return;
			}

			m_PrinterLabel.Text = "Printer: " + m_PrintManager.m_PrinterSettings.PrinterName;
			// The preview control takes over the document and the bitmap.
			m_PreviewControl.SetPrintInfo( m_PrintManager.CreatePrintDocument(), m_PrintManager.RenderPreview() );
		}

		private void PageSetupButton_Click( object sender, System.EventArgs e )
		{
			try
			{
				if( m_PrintManager.ShowPageSetup( this ) )
					UpdatePreview();
			}
			catch( Exception ex )
			{
				MessageBox.Show( this, ex.Message, "Page Setup" );
			}
		}

		private void PrintButton_Click( object sender, System.EventArgs e )
		{
			try
			{
				// The chosen printer is kept, so the preview is redrawn for its page.
				if( m_PrintManager.ShowPrintDialog( this ) )
					UpdatePreview();
			}
			catch( Exception ex )
			{
				MessageBox.Show( this, ex.Message, "Print" );
			}
		}

		#endregion Private Methods
	}
}
