/*
 * Holds the settings of a frame drawn around a chart element: an outer and an inner bevel, each
 * with a style, plus a shared bevel width, a bevel distance and five colors, on top of the line
 * width and color inherited from LineProperties. Settings can be changed one at a time through the
 * properties, all at once from a preset through SetPredefinedFrameStyle, or copied from another
 * instance through InitFromFrameProperties, which ShowEditor also uses to keep the result of a
 * modal dialog. The frame's own line starts at width 0, so the inherited CanRender test reports
 * nothing to draw until a width above zero is set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace Xceed.Chart.Standard
{
	[Serializable]
	[Editor(typeof(NFramePropertiesTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]  
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class FrameProperties : LineProperties 
	{
		protected BevelStyle m_nOuterStyle;
		protected BevelStyle m_nInnerStyle;
		/// <summary>
		/// Width of each bevel; the presets set 1 for single bevel styles and 2 for combined ones.
		/// </summary>
		protected int m_nBevelWidth;
		/// <summary>
		/// Bevel distance; the constructor and every bevel preset set it to 0.
		/// </summary>
		protected int m_nBevelDistance;
		protected Color  m_BevelDistanceColor;		
		protected Color  m_InnerLight;
		protected Color  m_OuterLight;
		protected Color  m_InnerDark;
		protected Color  m_OuterDark;

		/// <summary>
		/// Not serialized, so after deserialization this is null until SetControl is called again,
		/// and UpdateControl then does nothing.
		/// </summary>
		[NonSerialized] 
		private IBaseControl m_Control;		
		
		public FrameProperties()
		{
			m_nOuterStyle     = BevelStyle.None;
			m_nInnerStyle     = BevelStyle.None;
			m_nBevelWidth     = 1;
			m_nBevelDistance  = 0;
			// Replaces the width of 1 set by the base constructor, so a new frame draws no plain
			// line, only whatever bevels are set.
			m_nWidth 		  = 0;

			// Defaults are taken from the system control colors, so a new frame follows the
			// current Windows color scheme.
			m_BevelDistanceColor = Color.FromKnownColor(KnownColor.ControlDark);
			m_InnerLight = Color.FromKnownColor(KnownColor.Control);
			m_OuterLight = Color.FromKnownColor(KnownColor.ControlLightLight);
			m_InnerDark = Color.FromKnownColor(KnownColor.ControlDarkDark);
			m_OuterDark = Color.FromKnownColor(KnownColor.ControlDark);
		}	
	
		#region properties
		public BevelStyle OuterStyle	
		{
			get { return(m_nOuterStyle); }
			set { m_nOuterStyle = value; }
		}

		public BevelStyle InnerStyle
		{
			get { return(m_nInnerStyle); }
			set { m_nInnerStyle = value; }
		}

		public int BevelWidth
		{
			get { return(m_nBevelWidth); }
			set { m_nBevelWidth = value; }
		}

		public int BevelDistance
		{
			get { return(m_nBevelDistance); }
			set { m_nBevelDistance = value; }
		}

		public Color InnerLight
		{
			get { return(m_InnerLight); }
			set { m_InnerLight = value; }
		}

		public Color InnerDark
		{
			get { return(m_InnerDark); }
			set { m_InnerDark = value; }
		}

		public Color OuterLight
		{
			get { return(m_OuterLight); }
			set { m_OuterLight = value; }
		}

		public Color OuterDark
		{
			get { return(m_OuterDark); }
			set { m_OuterDark = value; }
		}

		public Color BevelDistanceColor
		{
			get { return(m_BevelDistanceColor); }
			set { m_BevelDistanceColor = value; }
		}
		#endregion

		/// <summary>
		/// Copies only the bevel styles, sizes and colors; the inherited width, color, pattern and
		/// factor keep their current values.
		/// </summary>
		public void InitFromFrameProperties(FrameProperties frameProperties)
		{
			m_nOuterStyle        = frameProperties.m_nOuterStyle;
			m_nInnerStyle        = frameProperties.m_nInnerStyle;
			m_nBevelWidth        = frameProperties.m_nBevelWidth;
			m_nBevelDistance     = frameProperties.m_nBevelDistance;

			m_BevelDistanceColor = frameProperties.m_BevelDistanceColor;
			m_InnerLight		 = frameProperties.m_InnerLight;
			m_OuterLight		 = frameProperties.m_OuterLight;
			m_InnerDark			 = frameProperties.m_InnerDark;
			m_OuterDark			 = frameProperties.m_OuterDark;
		}

		public bool ShowEditor()
		{
			// Lets Windows choose where the dialog appears; the point passed alongside matters
			// only for a manual start position.
			return ShowEditor( FormStartPosition.WindowsDefaultLocation, new Point(0, 0));
		}

		public bool ShowEditor( FormStartPosition startPosition, Point location)
		{
			// The dialog is given this instance; on OK its FrameProperties are copied back through
			// InitFromFrameProperties, and on any other result nothing is copied here and the
			// method returns false.
			NFramePropertiesDialog dlg = new NFramePropertiesDialog();
			
			dlg.FrameProperties = this;
			dlg.StartPosition = startPosition;
			dlg.Location = location;
			dlg.ShowDialog();
			if(dlg.DialogResult == DialogResult.OK)
			{
				this.InitFromFrameProperties(dlg.FrameProperties);
			}

			return (dlg.DialogResult == DialogResult.OK);
		}

		/// <summary>
		/// None and SingleFixed switch both bevels off and set the line, leaving bevel width,
		/// distance and colors as they were; the four bevel presets set the line width to 0 and set
		/// bevel width and distance, leaving the line color alone. Example: Sunken gives width 0,
		/// both bevels Sunken, bevel width 1, distance 0.
		/// </summary>
		public void SetPredefinedFrameStyle(PredefinedFrameStyle style)
		{
			switch(style)
			{
				case PredefinedFrameStyle.None:
					m_nOuterStyle		= BevelStyle.None;
					m_nInnerStyle		= BevelStyle.None;
					m_nWidth			= 0;
					break;
				
				case PredefinedFrameStyle.SingleFixed:
					m_nOuterStyle		= BevelStyle.None;
					m_nInnerStyle		= BevelStyle.None;
					// A single fixed frame is a plain black line of width 1 with no bevels.
					m_nWidth			= 1;
					m_Color				= Color.Black;
					break;

				case PredefinedFrameStyle.Sunken:
					m_nOuterStyle		= BevelStyle.Sunken;
					m_nInnerStyle		= BevelStyle.Sunken;
					m_nWidth			= 0;
					m_nBevelWidth		= 1;
					m_nBevelDistance	= 0;
					break;

				case PredefinedFrameStyle.Raised:
					m_nOuterStyle		= BevelStyle.Raised;
					m_nInnerStyle		= BevelStyle.Raised;
					m_nWidth			= 0;
					m_nBevelWidth		= 1;
					m_nBevelDistance	= 0;
					break;

				case PredefinedFrameStyle.SunkenRaised:
					m_nOuterStyle		= BevelStyle.Sunken;
					m_nInnerStyle		= BevelStyle.Raised;
					m_nWidth			= 0;
					// A combined style draws two bevels, each of this width.
					m_nBevelWidth		= 2;
					m_nBevelDistance	= 0;
					break;

				case PredefinedFrameStyle.RaisedSunken:
					m_nOuterStyle		= BevelStyle.Raised;
					m_nInnerStyle		= BevelStyle.Sunken;
					m_nWidth			= 0;
					m_nBevelWidth		= 2;
					m_nBevelDistance	= 0;
					break;

				default:
					// A value outside the six handled presets trips this assertion in debug builds
					// and otherwise leaves every field unchanged.
					System.Diagnostics.Debug.Assert(false);
					break;
			}
		}
		
		[EditorBrowsable(EditorBrowsableState.Never)]
		private void UpdateControl()
		{
			if (m_Control != null)
				m_Control.Update(UpdateHint.VisuaAndStateUpdate);
		}


		[EditorBrowsable(EditorBrowsableState.Never)]
		public void SetControl(IBaseControl ctrl)
		{
			m_Control = ctrl;
		}
}
}
