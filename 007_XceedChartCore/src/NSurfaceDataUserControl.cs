using System;
using System.Windows.Forms;

using Xceed.Chart.Utilities;
using GLDevice = Xceed.Chart.GLCore.GLDevice;
using GLVector = Xceed.Chart.GLCore.GLVector;
using GLUtils = Xceed.Chart.GLCore.GLUtils;
using GLLine = Xceed.Chart.GLCore.GLLine;
using GLQuad = Xceed.Chart.GLCore.GLQuad;
using UtilString = System.String;

namespace Xceed.Chart.Core
{
	[System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]  
	internal class NSurfaceDataUserControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Seeds the column spinner from the surface's GridSizeZ. Only GridSurfaceSeries and
		/// MeshSurfaceSeries are recognised; any other surface leaves the spinner at its designer
		/// default.
		/// </summary>
		public NSurfaceDataUserControl( DataSeriesGrid grid, SurfaceSeriesBase surface )
		{
			InitializeComponent();
			
			m_Grid = grid;
			m_Surface = surface;

			// use m_bDisableColCountUpdate as we want to avoid updating the control that we're using as source.
			m_bDisableColCountUpdate = true;

			if( surface is GridSurfaceSeries )
			{
				// Setting Value raises ValueChanged at once; the flag set above makes that handler
				// return without writing the value back to the surface.
				ColCount.Value = ((GridSurfaceSeries)surface).Data.GridSizeZ;
			}
			else if( surface is MeshSurfaceSeries )
			{
				ColCount.Value = ((MeshSurfaceSeries)surface).Data.GridSizeZ;
			}
			else
			{
				System.Diagnostics.Debug.Assert( false, "new surface?" );
			}

			m_bDisableColCountUpdate = false;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
		        if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown ColCount;


		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.ColCount = new System.Windows.Forms.NumericUpDown();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ColCount)).BeginInit();
			this.SuspendLayout();
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			 | System.Windows.Forms.AnchorStyles.Left)| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.ColCount,
																					this.label1});
			this.groupBox1.Location = new System.Drawing.Point(6, 5);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(404, 48);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Grid Size";
			this.label1.Location = new System.Drawing.Point(13, 25);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(50, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "Columns:";
			this.ColCount.Location = new System.Drawing.Point(69, 17);
			this.ColCount.Maximum = new System.Decimal(new int[] {
																	 1000000,
																	 0,
																	 0,
																	 0});
			this.ColCount.Name = "ColCount";
			this.ColCount.Size = new System.Drawing.Size(104, 20);
			this.ColCount.TabIndex = 2;
			this.ColCount.ValueChanged += new System.EventHandler(ColCount_ValueChanged);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.groupBox1});
			this.Name = "NSurfaceDataUserControl";
			this.Size = new System.Drawing.Size(416, 59);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ColCount)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private DataSeriesGrid	m_Grid;
		private bool			m_bDisableColCountUpdate;
		private	SurfaceSeriesBase	m_Surface;

		/// <summary>
		/// Writes the spinner value back as the surface's GridSizeZ and keeps GridSizeX as it is.
		/// </summary>
		private void ColCount_ValueChanged(object sender, System.EventArgs e)
		{
			if( m_bDisableColCountUpdate == true )
				return;

			// UpdateSeries runs before the resize and UpdateFromSeries after it, so the grid is
			// refreshed from the series only once the new size is set.
			m_Grid.UpdateSeries( m_Surface );

			if( m_Surface is GridSurfaceSeries )
			{
				GridSurfaceSeries surface = ((GridSurfaceSeries)m_Surface);
				// The spinner ranges from 0 to 1000000 with no decimal places, so the cast to int
				// keeps the value unchanged.
				surface.Data.SetGridSize( surface.Data.GridSizeX, (int)ColCount.Value );
			}
			else if( m_Surface is MeshSurfaceSeries )
			{
				MeshSurfaceSeries surface = ((MeshSurfaceSeries)m_Surface);
				surface.Data.SetGridSize( surface.Data.GridSizeX, (int)ColCount.Value );
			}

			m_Grid.UpdateFromSeries( m_Surface );
		}
	}

	/// <summary>
	/// Collection editor for legends. Each entry is named by its index, and all entries share one
	/// image.
	/// </summary>
	[System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]  
	internal class NLegendCollectionForm : Xceed.Chart.Standard.CollectionForm
	{
		public NLegendCollectionForm( bool bTopLevel ) : base( "Legend Collection Editor", bTopLevel )
		{
			m_sAddButtonTooltip = "Add Legend";
			m_sDeleteButtonTooltip = "Delete Legend";
		}

		//--------------------------------------------------------------
		// Abstract method implementations
		//--------------------------------------------------------------
		protected override object OnAddButtonClicked()
		{
			return new Legend();
		}

		protected override object CreateCollection()
		{
			return new LegendCollection();
		}

		protected override string GetObjectName( object obj, int index )
		{
			// Names follow list position: index 2 shows "Legend - 2", so names shift when earlier
			// entries are removed.
			return "Legend - " + index.ToString();
		}

		protected override int	GetImageIndex( object obj, int index )
		{
			return 2;
		}
	}

	/// <summary>
	/// Axis running along z. Its x/y placement comes from the sync axes in m_arrAxisPositions, and
	/// ticks and labels are drawn as segments parallel to y at each z value.
	/// </summary>
	[System.Serializable, 
	 System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	internal class NDepthAxis : Axis
	{
		[System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]  
		public NDepthAxis()
		{
			ScaleMode = AxisScaleMode.Dimension;
			m_AxisOrientation = AxisOrientation.Depth;
			// Four positions with sync axis ids 0, 1, 3 and 2 are added in that order.
			// CalculateCenterAndDimensions takes the active x and y entries from them.
			NAxisPosition pos = new NAxisPosition();
			pos.m_SyncAxisId = 0;
			m_arrAxisPositions.Add( pos );
			pos = new NAxisPosition();
			pos.m_SyncAxisId = 1;
			m_arrAxisPositions.Add( pos );
			pos = new NAxisPosition();
			pos.m_SyncAxisId = 3;
			m_arrAxisPositions.Add( pos );
			pos = new NAxisPosition();
			pos.m_SyncAxisId = 2;
			m_arrAxisPositions.Add( pos );
		}

		public override void CreateNonSerializedObjects()
		{
			base.CreateNonSerializedObjects();

			// define allowed reference walls
			m_arrAllowedWalls.Clear();

			// The depth axis may only reference the left, right and floor walls. Clearing first
			// keeps repeated calls from adding duplicates.
			m_arrAllowedWalls.Add( ChartWallType.Left );
			m_arrAllowedWalls.Add( ChartWallType.Right );
			m_arrAllowedWalls.Add( ChartWallType.Floor );
		}
		
		//@cmember
		/* Caclulates Axis center and dimensions, also gets the scale begin and end values */
		internal override void CalculateCenterAndDimensions()
		{
			NAxisPosition axisPos;

			// A ruler spanning 0 to 100 percent uses the chart's outer z bounds; otherwise the
			// ruler's own begin and end are used.
			float fMin = ( m_AxisRuler.m_nPositionStartPercent == 0 ) ? m_Chart.OuterBeginZ : m_AxisRuler.m_fBegin;
			float fMax = ( m_AxisRuler.m_nPositionEndPercent == 100 ) ? m_Chart.OuterEndZ : m_AxisRuler.m_fEnd;

			// z decreases from begin to end here, so fMin is the larger value and the depth is not
			// negative. With fMin 10 and fMax -30, the depth is 40 and the center z is -10.
			System.Diagnostics.Debug.Assert( fMin >= fMax );

			m_DimensionsVector.x = m_fWidth;
			m_DimensionsVector.y = m_fWidth;
			m_DimensionsVector.z = fMin - fMax;

			m_CenterVector.z = fMin - m_DimensionsVector.z / 2.0f;

			// Place it before/after the projected background depending on the axis.
			switch( m_PredefinedPos )
			{
			// The predefined position only supplies the starting x/y; the active sync axes below
			// override either coordinate.
			case AxisPredefinedPosition.BottomRight :
				m_CenterVector.x = m_Chart.OuterEndX;
				m_CenterVector.y = m_Chart.OuterBeginY;
				break;
			case AxisPredefinedPosition.TopRight :
				m_CenterVector.x = m_Chart.OuterEndX;
				m_CenterVector.y = m_Chart.EndY;
				break;
			case AxisPredefinedPosition.TopLeft :
				m_CenterVector.x = m_Chart.OuterBeginX;
				m_CenterVector.y = m_Chart.EndY;
				break;
	        default :
		        System.Diagnostics.Debug.Assert( false );
				break;
			}

			// The axis must be synced for x and y
			axisPos = m_arrAxisPositions.GetActiveYAxis();

			// The stored value is clamped into the y axis scale before being turned into a
			// coordinate.
			if ( axisPos != null )
			{
                Axis axisY = m_Chart.Axis( axisPos.m_SyncAxisId );
				double dValue = axisPos.m_dValue;
				axisY.ClampToScale( ref dValue );
				m_CenterVector.y = axisY.GetValueCoordinate(dValue );
			}

			axisPos = m_arrAxisPositions.GetActiveXAxis();

			if ( axisPos != null )
			{
                Axis axisX = m_Chart.Axis( axisPos.m_SyncAxisId );
                double dValue = axisPos.m_dValue;
				axisX.ClampToScale( ref dValue );
				m_CenterVector.x = axisX.GetValueCoordinate(dValue );
			}

			// Shift the center by the offset in the XY plane to avoid overlaps.
			m_CenterVector.y += m_fPositionOffset;
		}


		//@cmember
		/* Returns the Axis render begin */
		internal override GLVector GetBeginVector()
		{
			GLVector glBegin = m_CenterVector;

			// Begin lies at the larger z. A center of -10 with depth 40 gives a begin z of 10 and
			// an end z of -30.
			glBegin.z += m_DimensionsVector.z / 2.0f;

			return glBegin;
		}

		//@cmember
		/* Returns the Axis render end*/
		internal override GLVector GetEndVector()
		{
			GLVector glEnd = m_CenterVector;

			glEnd.z -= m_DimensionsVector.z / 2.0f;

			return glEnd;
		}

		/// <summary>
		/// Draws one label at the z of dValue, shifted in y by fOffset. Labels whose z falls
		/// outside the ruler are dropped.
		/// </summary>
		internal override void RenderText( int nIndex, double dValue, UtilString sText, float fOffset )
		{
			GLVector pos;

			pos.x = m_CenterVector.x;
			// render at base line offset from center
			pos.y = m_CenterVector.y + fOffset;

			pos.z = GetValueCoordinate( dValue );

		    if ( !IsCoordinateInRuler( pos.z ) )
		        return;

			// Staggering cycles labels through m_nStaggerLevels rows. With 3 levels, labels 0, 1,
			// 2 and 3 move by 0, 1, 2 and 0 times m_fStaggerOffset, downward at BottomRight and
			// upward at the top positions. m_nStaggerLevels must be non-zero, or the modulo
			// throws.
			if( m_bStaggerTexts )
			{
				switch( m_PredefinedPos )
				{
				case AxisPredefinedPosition.BottomRight :
					pos.y -= m_fStaggerOffset * ( nIndex % m_nStaggerLevels );
					break;
				case AxisPredefinedPosition.TopRight :
				case AxisPredefinedPosition.TopLeft :
					pos.y += m_fStaggerOffset * ( nIndex % m_nStaggerLevels );
					break;
				default :
					System.Diagnostics.Debug.Assert( false );
					break;
				}
			}

			m_Text.Render( (GLDevice)m_Scene, m_Chart.Camera, pos, sText );
		}

		//@cmember
		/* Renders each one of the major tick marks */
		internal override void RenderMajorTicks()
		{
			GLVector v1, v2, v3, v4;

			// Center it on the wall if required.
			float fCenter = ( m_AxisStyle == AxisStyle.Line ) ? 0.0f : m_fWidth / 2.0f;

			v1.x = m_CenterVector.x + fCenter;
			v2.x = v1.x;
			v3.x = v1.x;
			v4.x = v1.x;

			// Place it before/after the projected background depending on the axis.
			switch( m_PredefinedPos )
			{
			// At BottomRight, inner ticks run from one face toward increasing y and outer ticks
			// run from the opposite face toward decreasing y; the top positions mirror this.
			// fCenter is 0 for the Standard style, so both kinds of tick start on the axis line.
			case AxisPredefinedPosition.BottomRight :
				v1.y = m_CenterVector.y + fCenter;
				v2.y = v1.y + m_fInnerTickLength;
				v3.y = m_CenterVector.y - fCenter;
				v4.y = v3.y - m_fOuterTickLength;
				break;
			case AxisPredefinedPosition.TopRight :
			case AxisPredefinedPosition.TopLeft :
				v1.y = m_CenterVector.y - fCenter;
				v2.y = v1.y - m_fInnerTickLength;
				v3.y = m_CenterVector.y + fCenter;
				v4.y = v3.y + m_fOuterTickLength;
				break;
			default :
				System.Diagnostics.Debug.Assert( false );
				// An unknown position returns without drawing, since the y values would be unset.
				return;
			}

			int i;
			float fPos;

			// Inner Ticks
			if( m_InnerTickLineProps.CanRender() && ( m_fInnerTickLength > 0.0f ) )
			{
				// Activate the line from inner tick props
				m_InnerTickLineProps.Activate( m_Scene );

				// Each tick reuses v1/v2 and the scene's shared line, changing only z.
				for( i = 0; i < Scale.m_arrMajorTicks.Count; i++ )
				{
					fPos = GetValueCoordinate( ( CommonFunctions.ToDouble( Scale.m_arrMajorTicks[i] ) ) );

					// skip the ticks that are not on the ruler
					if( !IsCoordinateInRuler( fPos ) )
					{
						continue;
					}

					v1.z = fPos;
					v2.z = fPos;

					// Set the coordinates
					m_Chart.GetScene().Line.v1 = v1;
					m_Chart.GetScene().Line.v2 = v2;

					// Render it
					m_Chart.GetScene().Line.RenderBorderOverlap();
				}
			}

			if( m_OuterTickLineProps.CanRender() && ( m_fOuterTickLength > 0.0f ) )
			{
				// Activate the line from outer tick props
				m_OuterTickLineProps.Activate( m_Scene );

				for( i = 0; i < Scale.m_arrMajorTicks.Count; i++ )
				{
					fPos = GetValueCoordinate(CommonFunctions.ToDouble( Scale.m_arrMajorTicks[i] ) );

					// skip the ticks that are not on the ruler
					if( !IsCoordinateInRuler( fPos ) )
					{
						continue;
					}

					v3.z = fPos;
					v4.z = fPos;

					// Set the coordinates
					m_Chart.GetScene().Line.v1 = v3;
					m_Chart.GetScene().Line.v2 = v4;

					// Render it
					m_Chart.GetScene().Line.RenderBorderOverlap();
				}
			}
		}

		//@cmember
		/* Renders each one of the minor tick marks */
		internal override void RenderMinorTicks()
		{
			// Render Minor Ticks
			if( !m_MinorTickLineProps.CanRender() ) 
				return;

			if( m_fMinorTickLength <= 0.0f ) 
				return;

			float fCenter = ( m_AxisStyle == AxisStyle.Line ) ? 0.0f : m_fWidth / 2.0f;
			GLVector v1, v2;

			v1 = new GLVector();
			v2 = new GLVector();

			v1.x = m_CenterVector.x + fCenter;
			v2.x = v1.x;

			// Place it before/after the projected background depending on the axis.
			switch( m_PredefinedPos )
			{
			case AxisPredefinedPosition.BottomRight :
				// Minor ticks are drawn only on the outer side, in the same direction as the outer
				// major ticks.
				v1.y = m_CenterVector.y - fCenter;
				v2.y = v1.y - m_fMinorTickLength;
				break;
			case AxisPredefinedPosition.TopRight :
			case AxisPredefinedPosition.TopLeft :
				v1.y = m_CenterVector.y + fCenter;
				v2.y = v1.y + m_fMinorTickLength;
				break;
			default :
				System.Diagnostics.Debug.Assert( false );
				return;
			}

			// Activate the line from tick props
			m_MinorTickLineProps.Activate( m_Chart.GetScene() );

			for( int i = 0; i < Scale.m_arrMinorTicks.Count; i++ )
			{
				float fPos = GetValueCoordinate( CommonFunctions.ToDouble( Scale.m_arrMinorTicks[i] ) );

				// skip the ticks that are not on the ruler
				if( !IsCoordinateInRuler( fPos ) )
				{
					continue;
				}

				v1.z = fPos;
				v2.z = fPos;

				// Set the coordinates
				m_Chart.GetScene().Line.v1 = v1;
				m_Chart.GetScene().Line.v2 = v2;

				// Render it
				m_Chart.GetScene().Line.RenderBorder();
			}
		}

		//@cmember
		/* Renders each one of the const lines */
		internal override void RenderConstLines()
		{
			GLVector vecBegin = new GLVector();
			GLVector vecEnd = new GLVector();
			AxisConstLine cl;
			int i;
			float fCoord;

			vecBegin.x = vecEnd.x = m_CenterVector.x;

			// In the line pass every line and plane border is drawn in one go. In other
			// passes only plane fills are drawn here, and only for constlines whose fill effect
			// belongs to the current pass.
			if( m_RenderMode == Standard.RenderMode.rmLines )
			{
				// Do the line and the succeeded fill in one pass
				for( i = 0; i < m_AxisConstlines.Count; i++ )
				{
					cl = (AxisConstLine)m_AxisConstlines[i];

					if( !cl.m_LineProps.CanRender() )
					{
						continue;
					}
	
					// Calculate the value's coordinate
					if( !IsValueInScale( cl.m_dValue ) )
					{
						continue;
					}

					vecBegin.z = vecEnd.z = fCoord = GetValueCoordinate( cl.m_dValue );
	
					// Check if constline's z coordinate is in ruler
					if( !IsCoordinateInRuler( vecBegin.z ) )
					{
						continue;
					}	

					GetLineYCoords( cl, ref vecBegin, ref vecEnd );

					RenderConstLineBorders( cl, ref vecBegin, ref vecEnd );
				}
			}
			else
			{
				for( i = 0; i < m_AxisConstlines.Count; i++ )
				{
					cl = (AxisConstLine)m_AxisConstlines[i];

					// Planes can only be rendered in the second pass.
					if( cl.Style == ConstLineStyle.Line )
					{
						continue;
					}

					// Check if the fill effect is to be rendered in this pass. If it's not, let the line be.
					if( cl.m_FillEffect.MustBeSkippedInPass( m_RenderMode ) )
					{
						continue;
					}
	
					// Calculate the value's coordinate
					if( !IsValueInScale( cl.m_dValue ) )
					{
						continue;
					}

					vecBegin.z = vecEnd.z = fCoord = GetValueCoordinate( cl.m_dValue );
	
					// Check if constline's z coordinate is in ruler
					if( !IsCoordinateInRuler( vecBegin.z ) )
					{
						continue;
					}	

					GetLineYCoords( cl, ref vecBegin, ref vecEnd );

					RenderConstLinePolygons( cl, ref vecBegin, ref vecEnd );
				}
			}

			m_Scene.FlushArrays();
		}

		//@cmember
		/* Renders the using-defined labels */
		internal override void RenderCustomLabels()
		{
			float fCosX, fSinY;
			double dAngle;
			AxisLabel cl;
			GLVector v1 = new GLVector();

			for( int i = 0; i < m_AxisCustomLabels.Count; i++ )
			{
				cl = (AxisLabel)m_AxisCustomLabels[i];

				// m_sText is expected to be non-null; empty text draws nothing.
				if( cl.m_sText.Length == 0 )
				{
					continue;
				}
				
				// Calculate the Value's coordinate
				// check if the value is in scale
				if( !IsValueInScale( cl.m_dValue ) )
				{
					continue;
				}

				v1.z = GetValueCoordinate( cl.m_dValue );

		        if ( !IsCoordinateInRuler( v1.z ) )
			        continue;

				// Calculate text positioning
				dAngle = GLUtils.Degree2Rad( (float)cl.m_nAngle );

				// The label sits m_fOffset from the axis center in the x/y plane at angle
				// m_nAngle. For example, 90 degrees with offset 5 puts it 5 above the center at
				// the same z.
				fCosX = (float)System.Math.Cos( dAngle ) * cl.m_fOffset;
				fSinY = (float)System.Math.Sin( dAngle ) * cl.m_fOffset;

				v1.x = m_CenterVector.x + fCosX;
				v1.y = m_CenterVector.y + fSinY;

				// Render
				cl.TextProps.Render( (GLDevice)m_Scene, m_Chart.Camera, v1, cl.m_sText );
			}
		}

		//@cmember
		/* Renders the using-defined label connector lines */
		internal override void RenderCustomLabelsLines()
		{
			float fCosX, fSinY;
			double dAngle;
			AxisLabel cl;
			GLLine line = m_Scene.Line;

			// Each connector runs from the axis center to the label anchor, using the same angle
			// and offset as RenderCustomLabels so both stay in step.
			for( int i = 0; i < m_AxisCustomLabels.Count; i++ )
			{
				cl = (AxisLabel)m_AxisCustomLabels[i];

				// Check if axis label's line is visible
				if( !cl.LineProps.CanRender() )
				{
					continue;
				}

				// Check if custom label has no text
				if( cl.m_sText.Length == 0 )
				{
					continue;
				}
				
				// Calculate the Value's coordinate
				// check if the value is in scale
				if( !IsValueInScale( cl.m_dValue ) )
				{
					continue;
				}
				line.v1.z = GetValueCoordinate( cl.m_dValue );

				// Check if constline's z coordinate is in ruler
				if( !IsCoordinateInRuler( line.v1.z ) )
				{
					continue;
				}	

				line.v1.x = m_CenterVector.x;
				line.v1.y = m_CenterVector.y;

				// Calculate angle variables
				dAngle = GLUtils.Degree2Rad( (float)cl.m_nAngle );

				// Calculate the x,y
				fCosX = (float)System.Math.Cos( dAngle ) * cl.m_fOffset;
				fSinY = (float)System.Math.Sin( dAngle ) * cl.m_fOffset;

				line.v2.x = line.v1.x + fCosX;
				line.v2.y = line.v1.y + fSinY;
				line.v2.z = line.v1.z;

				// Activate the custom label line properties
				cl.LineProps.Activate( m_Scene );

				// Render it centered at begin coordinate
				line.RenderBorder();
			}
		}

		/// <summary>
		/// Returns the begin and end coords for the given series number (first series number is 0).
		/// </summary>
		internal void GetSeriesBeginEnd( int nSeries, ref float rfBegin, ref float rfEnd )
		{
			float s;

			if( Scale.GetTotal() == 0 )
			{
				rfBegin = m_Chart.BeginZ;
				rfEnd = m_Chart.EndZ;
			}
			else
			{
				rfBegin = GetValueCoordinate( (double) ( nSeries - 0.5 ) );
				rfEnd = GetValueCoordinate( (double) ( nSeries + 0.5 ) );
			}

			if( rfBegin < rfEnd )
			{
				s = rfBegin;
				rfBegin = rfEnd;
				rfEnd = s;
			}
		}

		/// <summary>
		/// Returns the Y coordinates for the begin and end constlines.
		/// </summary>
		protected void GetLineYCoords( AxisConstLine cl,
									 ref GLVector vecBegin, 
									 ref GLVector vecEnd )
		{
			// Get the Y Coordinates 
			Axis axisY;

			// With begin/end enabled, the line spans only the given values of the referenced axis,
			// clamped first to its scale and then to its ruler. If that axis is not a
			// VerticalAxis, the y values passed in are left untouched.
			if( cl.m_bEnableBeginEnd == true )
			{
				axisY = m_Chart.Axis( cl.m_BeginEndAxisId );

				if( axisY is VerticalAxis )
				{
					double dBegin, dEnd;

					dBegin = cl.m_dBeginValue;
					dEnd = cl.m_dEndValue;

					axisY.ClampToScale( ref dBegin );
					axisY.ClampToScale( ref dEnd );

					vecBegin.y = axisY.Ruler.GetValueCoordinate( dBegin );
					vecEnd.y = axisY.Ruler.GetValueCoordinate( dEnd );

					// Clamp to the ruler visible scale.
					axisY.ClampToRuler( ref vecBegin.y );
					axisY.ClampToRuler( ref vecEnd.y );
				}
			}
			else
			{
				// Chart: Y begin and end
				vecBegin.y = m_Chart.BeginY;
				vecEnd.y = m_Chart.EndY;
			}
		}

		/// <summary>
		/// Renders the specified constline's border.
		/// </summary>
		protected void RenderConstLineBorders( AxisConstLine cl,
											 ref GLVector v1, 
											 ref GLVector v2 )
		{
			// Const Line Begin LineProps
			cl.m_LineProps.Activate( m_Scene );

			switch( cl.Style )
			{
			case ConstLineStyle.Line :

				float fCoord = m_CenterVector.x;

				// check if given coordinates are clamped in 3d scene
				if( fCoord < m_Chart.BeginX ) 
				{
					fCoord = m_Chart.BeginX;
				}
				else if( fCoord > m_Chart.EndX )
				{
					fCoord = m_Chart.EndX;
				}

				// render constline
				m_Scene.Line.v1.SetXYZ( fCoord, v1.y, v1.z );
				m_Scene.Line.v2.SetXYZ( fCoord, v2.y, v2.z );

				m_Scene.Line.RenderBorder();

				break;
			case ConstLineStyle.Plane :

				SetQuadCoordinates( ref v1, ref v2 );

				m_Scene.Quad2S.RenderBorder();
				break;
			default :
				System.Diagnostics.Debug.Assert( false, "New constline style ?" );
				break;
			}
		}

		/// <summary>
		/// Renders the specified constline's filled polygons.
		/// </summary>
		protected void RenderConstLinePolygons( AxisConstLine cl,
											 ref GLVector v1, 
											 ref GLVector v2 )
		{
			// The fill is activated before the offset line properties. The quad then spans the
			// full chart width, from BeginX to EndX, between the two y values.
			cl.m_FillEffect.Activate( m_Scene );
			cl.m_LineProps.ActivateOffset( m_Scene );

			System.Diagnostics.Debug.Assert( cl.Style == ConstLineStyle.Plane ); // A line does not have a fill.

			SetQuadCoordinates( ref v1, ref v2 );

			// Are we using a texture ?
			if( m_Scene.CurrentTexture != null )
			{
				GLQuad quad = m_Scene.Quad2S;
				// Generate U based on v2-v1, generate T based on v4-v3
				m_Scene.CurrentTexture.SetTextureGenerationPlanes( ref quad.v1, ref quad.v4, ref quad.v2 );
			}

			m_Scene.Quad2S.Render();
		}

		/// <summary>
		/// Sets the m_Scene.Quad2S coordinates.
		/// </summary>
		protected void SetQuadCoordinates( ref GLVector v1, ref GLVector v2 )
		{
			// Set first vertex
			m_Scene.Quad2S.v1.SetXYZ( m_Chart.BeginX, v1.y, v1.z );

			// Set second vertex
			m_Scene.Quad2S.v2.SetXYZ( m_Chart.EndX, v1.y, v1.z );

			// Set third vertex
			m_Scene.Quad2S.v3.SetXYZ( m_Chart.EndX, v2.y, v2.z );

			// Set fourth vertex
			m_Scene.Quad2S.v4.SetXYZ( m_Chart.BeginX, v2.y, v2.z );
		}

		private void ApplyEqualMinMaxInflate( ref double rMin, ref double rMax )
		{
			double min = rMin, max = rMax;
			double tempMin, tempMax;
			double diff;
			double diffMax = 10;
			SeriesCollection ser = m_Chart.Series;

			// Find the lowest range differential
			for ( int i = ser.GetFirstDisplayed(); i != -1; i = ser.GetNextDisplayed( i ) )
			{
				tempMin = rMin;
				tempMax = rMax;
				ser[ i ].GetEqualMinMaxInflate( ref tempMin, ref tempMax );
				diff = tempMax-tempMin;

				if ( diff > 0 && diff < diffMax )
				{
					min = tempMin;
					max = tempMax;
					diffMax = diff;
				}
			}

			rMin = min;
			rMax = max;
		}
	}
}
