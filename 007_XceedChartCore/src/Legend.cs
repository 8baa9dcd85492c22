using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;

using Xceed.Chart.GLCore;
using Xceed.Chart.Standard;
using Xceed.Chart.Utilities;

namespace Xceed.Chart.Core
{
	/// <summary>
	/// A legend on the canvas of the control: a header and a table of items on a backplane. In
	/// automatic mode the charts fill the items before each render.
	/// </summary>
	[Serializable]
	[ClassInterface( ClassInterfaceType.AutoDual )]
	public class Legend : ICloneable
	{
		#region Constructors

		public Legend()
		{
			m_Mode = LegendMode.Automatic;
			m_Data = new LegendData();
			m_Header = new ChartLabel();
			m_Header.TextProps.Font = new Font( "Arial", 10, FontStyle.Bold );
			m_ItemsText = new ChartText();
			m_ItemsText.HorizontalAlign = HorizontalAlign.Left;
			m_Backplane = new Backplane();
			// The default places the legend at the right edge, centred vertically.
			SetPredefinedLegendStyle( PredefinedLegendStyle.Right );
		}

		#endregion

		#region Properties

		public LegendMode Mode
		{
			get { return m_Mode; }
			set { m_Mode = value; }
		}

		public LegendData Data
		{
			get { return m_Data; }
		}

		/// <summary>
		/// The title shown above the items; an empty text shows none.
		/// </summary>
		public ChartLabel Header
		{
			get { return m_Header; }
		}

		public Backplane Backplane
		{
			get { return m_Backplane; }
			set { m_Backplane = value; }
		}

		/// <summary>
		/// The side of the canvas the legend keeps to horizontally.
		/// </summary>
		public HorizontalAlign HorizontalAlign
		{
			get { return m_HorizontalAlign; }
			set { m_HorizontalAlign = value; }
		}

		/// <summary>
		/// The side of the canvas the legend keeps to vertically.
		/// </summary>
		public VerticalAlign VerticalAlign
		{
			get { return m_VerticalAlign; }
			set { m_VerticalAlign = value; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Places the legend at one of the predefined places of the canvas.
		/// </summary>
		public void SetPredefinedLegendStyle( PredefinedLegendStyle style )
		{
			switch( style )
			{
				case PredefinedLegendStyle.Top:			m_HorizontalAlign = HorizontalAlign.Center;	m_VerticalAlign = VerticalAlign.Top; break;
				case PredefinedLegendStyle.Bottom:		m_HorizontalAlign = HorizontalAlign.Center;	m_VerticalAlign = VerticalAlign.Bottom; break;
				case PredefinedLegendStyle.Left:		m_HorizontalAlign = HorizontalAlign.Left;	m_VerticalAlign = VerticalAlign.Center; break;
				case PredefinedLegendStyle.TopRight:	m_HorizontalAlign = HorizontalAlign.Right;	m_VerticalAlign = VerticalAlign.Top; break;
				case PredefinedLegendStyle.TopLeft:		m_HorizontalAlign = HorizontalAlign.Left;	m_VerticalAlign = VerticalAlign.Top; break;
				// Right, and any style not listed above, comes here.
				default:								m_HorizontalAlign = HorizontalAlign.Right;	m_VerticalAlign = VerticalAlign.Center; break;
			}
		}

		/// <summary>
		/// Draws the part of the legend that belongs to the pass, in surface pixels.
		/// </summary>
		internal void Render( GLDevice device, RenderMode rm, Size canvas, float fScale )
		{
			if( m_Mode == LegendMode.None )
				return;

			LegendDataItemCollection items = m_Data.Items;
			bool bHeader = ( m_Header.Text != null && m_Header.Text.Length > 0 );
			if( items.Count == 0 && !bHeader )
				return;

			// The legend is laid out in surface pixels, so any camera left by the chart is removed
			// first.
			if( device.Camera != null )
				device.Camera = null;

			// layout: padding, mark, gap, text; rows at least as high as the mark
			float fPad = 6 * fScale, fMark = 12 * fScale, fGap = 6 * fScale;
			Font font = m_ItemsText.GetScaledFont( fScale );
			Font headerFont = m_Header.TextProps.GetScaledFont( fScale );
			// With fScale 1 a row is at least 16 pixels high, and higher when a text needs more.
			float fTextWidth = 0, fRow = fMark + 4 * fScale;

			foreach( LegendDataItem item in items )
			{
				SizeF size = device.MeasureText( item.Text, font );
				fTextWidth = Math.Max( fTextWidth, size.Width );
				fRow = Math.Max( fRow, size.Height + 2 * fScale );
			}

			SizeF headerSize = bHeader ? device.MeasureText( m_Header.Text, headerFont ) : SizeF.Empty;
			// With fScale 1 and texts 60 wide: 6 + 12 + 6 + 60 + 6 = 90; a header 100 wide widens
			// it to 112.
			float fWidth = Math.Max( fPad + fMark + fGap + fTextWidth + fPad, headerSize.Width + 2 * fPad );
			// With fScale 1, a header 20 high and three rows of 16: 6 + 20 + 48 + 6 = 80.
			float fHeight = fPad + headerSize.Height + items.Count * fRow + fPad;

			// Left and top keep a margin of 2% of the canvas; right and bottom are measured from
			// 98%.
			float x = canvas.Width * 0.02f, y = canvas.Height * 0.02f;
			if( m_HorizontalAlign == HorizontalAlign.Center )
				x = ( canvas.Width - fWidth ) / 2;
			else if( m_HorizontalAlign == HorizontalAlign.Right )
				x = canvas.Width * 0.98f - fWidth;
			if( m_VerticalAlign == VerticalAlign.Center )
				y = ( canvas.Height - fHeight ) / 2;
			else if( m_VerticalAlign == VerticalAlign.Bottom )
				y = canvas.Height * 0.98f - fHeight;

			RectangleF rcLegend = new RectangleF( x, y, fWidth, fHeight );

			// The backplane has nothing to draw in the text pass.
			if( m_Backplane.Visible && rm != RenderMode.rmText )
			{
				if( m_Backplane.HasShadow )
				{
					// RectangleF is a struct, so the offset moves only this copy and not rcLegend.
					RectangleF rcShadow = rcLegend;
					rcShadow.Offset( m_Backplane.ShadowOffsetX * fScale, m_Backplane.ShadowOffsetY * fScale );
					ChartText.RenderRect( device, rm, rcShadow, m_Backplane.ShadowFillEffect, null );
				}
				ChartText.RenderRect( device, rm, rcLegend, m_Backplane.FillEffect, s_Border );
			}

			if( bHeader )
				m_Header.TextProps.Render2D( device, rm, new PointF( x + fWidth / 2, y + fPad + headerSize.Height / 2 ), m_Header.Text, fScale );

			float fTop = y + fPad + headerSize.Height;
			float fMarkX = x + fPad, fTextX = fMarkX + fMark + fGap;

			for( int i = 0; i < items.Count; i++ )
			{
				LegendDataItem item = (LegendDataItem)items[ i ];
				float fCenterY = fTop + i * fRow + fRow / 2;

				// The text pass draws only the texts; marks and line samples are skipped.
				if( rm == RenderMode.rmText )
				{
					m_ItemsText.Render2D( device, rm, new PointF( fTextX, fCenterY ), item.Text, fScale );
					continue;
				}

				if( item.MarkShape != LegendMarkShape.None )
					ChartText.RenderRect( device, rm, new RectangleF( fMarkX, fCenterY - fMark / 2, fMark, fMark ), item.m_MarkFillEffect, item.m_MarkLineProps );

				if( rm == RenderMode.rmLines && item.m_LineProps != null && item.m_LineProps.CanRender() )
					RenderLine( device, item.m_LineProps, fMarkX - fGap / 2, fCenterY, fMarkX + fMark + fGap / 2, fCenterY );
			}

			// The table lines belong to the line pass only.
			if( rm != RenderMode.rmLines )
				return;

			// the table: outline, lines between the rows and the line between marks and texts
			float fTableTop = fTop, fTableBottom = fTop + items.Count * fRow;
			float fLeft = x + fPad / 2, fRight = x + fWidth - fPad / 2;
			RenderLine( device, m_Data.OutlineHorizontalLinesProps, fLeft, fTableTop, fRight, fTableTop );
			RenderLine( device, m_Data.OutlineHorizontalLinesProps, fLeft, fTableBottom, fRight, fTableBottom );
			RenderLine( device, m_Data.OutlineVerticalLinesProps, fLeft, fTableTop, fLeft, fTableBottom );
			RenderLine( device, m_Data.OutlineVerticalLinesProps, fRight, fTableTop, fRight, fTableBottom );
			RenderLine( device, m_Data.VerticalLinesProps, fTextX - fGap / 2, fTableTop, fTextX - fGap / 2, fTableBottom );
			// Starts at 1, so separators fall only between rows; the outline covers the top and
			// bottom.
			for( int i = 1; i < items.Count; i++ )
				RenderLine( device, m_Data.HorizontalLinesProps, fLeft, fTop + i * fRow, fRight, fTop + i * fRow );
		}

		static void RenderLine( GLDevice device, LineProperties lineProps, float x1, float y1, float x2, float y2 )
		{
			// A null line property set, or one that cannot render, draws nothing.
			if( lineProps == null || !lineProps.CanRender() )
				return;

			GLLine line = new GLLine( device );
			line.v1.SetXYZ( x1, y1, 0 );
			line.v2.SetXYZ( x2, y2, 0 );
			lineProps.Activate( device );
			line.RenderBorder();
		}

		public object Clone()
		{
			return new ReflectorReplicator().Replicate( this );
		}

		#endregion

		#region Fields

		LegendMode m_Mode;
		LegendData m_Data;
		ChartLabel m_Header;
		ChartText m_ItemsText;
		Backplane m_Backplane;
		HorizontalAlign m_HorizontalAlign;
		VerticalAlign m_VerticalAlign;

		/// <summary>
		/// One border is shared by every legend.
		/// </summary>
		static LineProperties s_Border = new LineProperties( 1, Color.Gray );

		#endregion
	}
}
