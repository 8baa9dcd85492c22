/*
 * Draws a scaled print preview: a white page fitted to the control with a grey drop shadow, the
 * chart bitmap stretched into the page's margin area, and dashed lines marking each margin.
 * SetPrintInfo supplies the document and bitmap and forces a repaint. The Paint handler then calls
 * DrawCanvas, which returns the page rectangle that DrawMargins uses for all its positions. The
 * control owns the print document it is given and disposes it when it is replaced or when the
 * control is disposed.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Xceed.Chart
{
	/// <summary>
	/// Shows a print preview of the chart page with its margins.
	/// </summary>
	[ClassInterface( ClassInterfaceType.AutoDual )]
	internal class NPrintPreviewControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// The chart image drawn inside the page margins.
		/// </summary>
		protected System.Drawing.Bitmap m_ChartBitmap;

		/// <summary>
		/// Thickness in pixels of the shadow strips; DrawCanvas also reserves this much space at
		/// the right and bottom of the control so the shadow fits.
		/// </summary>
		protected static int c_sShadowSize = 10;

		/// <summary>
		/// PrintDocument object.
		/// </summary>
		protected System.Drawing.Printing.PrintDocument m_printDocument = null;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Default Constructer.
		/// </summary>
		public NPrintPreviewControl()
		{
			//
			// Required for Windows Forms Designer support
			//
			InitializeComponent();

			// Skips the separate background-erase step so the whole control is painted in the
			// Paint handler alone.
			this.SetStyle( ControlStyles.AllPaintingInWmPaint, true );
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if ( components != null )
				{
					components.Dispose();
				}
                if ( m_printDocument != null )
                {
                    m_printDocument.Dispose();
                    m_printDocument = null;
                }
			}
			base.Dispose( disposing );
		}

        /// <summary>
        /// Sets the document whose page settings are previewed and the chart image to show,
        /// then redraws the control.
        /// </summary>
        public void SetPrintInfo( System.Drawing.Printing.PrintDocument printDocument, System.Drawing.Bitmap chartBitmap )
        {
            // Any earlier document is disposed before the new one is stored, because this control
            // owns the documents passed in.
            if ( m_printDocument != null )
            {
                m_printDocument.Dispose();
                m_printDocument = null;
            }

            //
            // The control has taken ownership of the document.
            //
            m_printDocument = printDocument;

            // A null bitmap keeps the chart image already shown, so only the page settings change.
            if ( chartBitmap != null )
            {
                if ( m_ChartBitmap != null )
                    m_ChartBitmap.Dispose();
                m_ChartBitmap = chartBitmap;
            }

            // Queues a repaint so the new page settings and image are drawn by the Paint handler.
            this.Invalidate();
        }


		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			// 
			// NPrintPreviewControl
			// 
			this.Name = "NPrintPreviewControl";
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.NPrintPreviewControl_Paint);

		}

        private void NPrintPreviewControl_Paint( object sender, System.Windows.Forms.PaintEventArgs e )
        {
            // Nothing is drawn until SetPrintInfo has supplied a document, because both drawing
            // steps read its page settings.
            if ( m_printDocument == null )
            {
                return;
            }

            // The page must be drawn first, because the margins and chart are painted on top of it
            // in the rectangle it returns.
            System.Drawing.Rectangle rcCanvas = DrawCanvas( e );
        
            DrawMargins( e, ref rcCanvas );
        }

        /// <summary>
        /// Draw the chart image inside the margins and the dashed margin lines.
        /// </summary>
        private void DrawMargins( System.Windows.Forms.PaintEventArgs e, ref System.Drawing.Rectangle rcCanvas )
        {
            int nPaperWidth, nPaperHeight;

            float fLeft, fRight, fTop, fBottom;

            Margins margins = m_printDocument.DefaultPageSettings.Margins;

            // In landscape the paper's width and height swap roles, so the margins are compared
            // against the rotated sheet.
            if ( m_printDocument.DefaultPageSettings.Landscape )
            {
                nPaperWidth = m_printDocument.DefaultPageSettings.PaperSize.Height;
                nPaperHeight = m_printDocument.DefaultPageSettings.PaperSize.Width;
            }
            else
            {
                nPaperWidth = m_printDocument.DefaultPageSettings.PaperSize.Width;
                nPaperHeight = m_printDocument.DefaultPageSettings.PaperSize.Height;
            }

            // Margins and paper size share one unit, so each margin becomes a fraction of the page
            // mapped onto the canvas. For example, a 400 px wide canvas, 850 wide paper and a left
            // margin of 100 give fLeft = Left + 400 * 100 / 850, about Left + 47.1.
            fLeft = rcCanvas.Left + ( rcCanvas.Width * ( (float)margins.Left / (float) nPaperWidth ) );
            fRight = rcCanvas.Left + ( rcCanvas.Width - ( rcCanvas.Width * ( (float)margins.Right / (float) nPaperWidth ) ) );

            // Margins that overlap leave no printable area, so neither the chart nor the lines are
            // drawn.
            if ( fLeft > fRight )
            {
                return;
            }

            fTop = rcCanvas.Top + ( rcCanvas.Height * ( (float)margins.Top / (float) nPaperHeight ) );
            fBottom = rcCanvas.Top + ( rcCanvas.Height - ( rcCanvas.Height * ( (float)margins.Bottom / (float) nPaperHeight ) ) );

            if ( fTop > fBottom )
            {
                return;
            }

            System.Drawing.Pen marginPen = new Pen( System.Drawing.Color.Black, 1.0F );

            marginPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;

            // The current interpolation mode is saved so it can be restored once the bitmap is
            // drawn, and the high-quality mode applies only to the chart scaling.
            System.Drawing.Drawing2D.InterpolationMode interpolationMode = e.Graphics.InterpolationMode;

            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;


            if ( m_ChartBitmap != null )
            {
                e.Graphics.DrawImage( m_ChartBitmap, fLeft, fTop, fRight - fLeft, fBottom - fTop );
            }

            e.Graphics.InterpolationMode = interpolationMode;
            // Each dashed line runs across the whole page, not just the printable area, so the
            // four lines cross at the corners of the margin box.
            e.Graphics.DrawLine( marginPen, fLeft, (float) rcCanvas.Top, fLeft, (float) rcCanvas.Bottom );
            e.Graphics.DrawLine( marginPen, fRight, (float) rcCanvas.Top, fRight, (float) rcCanvas.Bottom );
            e.Graphics.DrawLine( marginPen, (float) rcCanvas.Left, fTop, (float) rcCanvas.Right, fTop );
            e.Graphics.DrawLine( marginPen, (float) rcCanvas.Left, fBottom, (float) rcCanvas.Right, fBottom );

            marginPen.Dispose();
        }

        /// <summary>
        /// Draw a blank page with a shadow and return the area of the blank page.
        /// </summary>
        /// <returns>rect for the scaled paper</returns>
        private System.Drawing.Rectangle DrawCanvas( System.Windows.Forms.PaintEventArgs e )
        {
            System.Drawing.Rectangle rcCanvas;
            int nCanvasWidth, nCanvasHeight, iBoundaryWidth, iBoundaryHeight;
            float fPaperAspect, fBoundaryAspect;

            PaperSize paperSize = m_printDocument.DefaultPageSettings.PaperSize;

            // The aspect is width over height of the sheet as it is oriented, so landscape uses
            // Height / Width.
            if ( m_printDocument.DefaultPageSettings.Landscape )
                fPaperAspect = (float) paperSize.Height / (float) paperSize.Width;
            else
                fPaperAspect = (float) paperSize.Width / (float) paperSize.Height;

            // Shadow space is taken off the control size before fitting, so the page and its
            // shadow stay inside the control.
            iBoundaryWidth = Width - c_sShadowSize;
            iBoundaryHeight = Height - c_sShadowSize;

            fBoundaryAspect = (float) iBoundaryWidth / (float) iBoundaryHeight;

            // A page wider in proportion than the space is fitted to the full width and centred
            // vertically; otherwise it fills the height and is centred horizontally. For example,
            // a 310 x 410 control gives a 300 x 400 space (aspect 0.75), and 850 x 1100 paper
            // (about 0.773) takes the first branch: height (int)(300 / 0.773) = 388, top (400 -
            // 388) / 2 = 6, rectangle (0, 6, 299, 388).
            if ( fPaperAspect > fBoundaryAspect )
            {
                nCanvasHeight = (int) ( iBoundaryWidth / fPaperAspect );
                rcCanvas = new System.Drawing.Rectangle( 0, ( iBoundaryHeight - nCanvasHeight ) / 2,
                    iBoundaryWidth - 1, nCanvasHeight );
            }
            else
            {
                nCanvasWidth = (int)( fPaperAspect * iBoundaryHeight );
                rcCanvas = new System.Drawing.Rectangle( ( iBoundaryWidth - nCanvasWidth ) / 2, 0,
                    nCanvasWidth, iBoundaryHeight - 1 );
            }

            SolidBrush whiteBrush = new SolidBrush( System.Drawing.Color.White );
            SolidBrush shadowBrush = new SolidBrush( System.Drawing.Color.FromArgb( 125, 125, 125 ) );

            e.Graphics.FillRectangle( whiteBrush, rcCanvas );
            // The right strip starts one shadow size below the page top, and the bottom strip
            // starts one shadow size right of the page left. This offset gives the shadow a cast
            // look instead of a uniform border.
            e.Graphics.FillRectangle( shadowBrush, rcCanvas.Right, rcCanvas.Top + c_sShadowSize, c_sShadowSize, rcCanvas.Height );
            e.Graphics.FillRectangle( shadowBrush, rcCanvas.Left + c_sShadowSize, rcCanvas.Bottom, rcCanvas.Width - c_sShadowSize, c_sShadowSize );

            shadowBrush.Dispose();
            whiteBrush.Dispose();
            return rcCanvas;
        }
	}


}
