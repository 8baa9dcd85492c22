/*
 * Describes how a line is stroked, as a width, a color and a 16-bit pattern repeated by a factor,
 * and pushes those values into a GLDevice before drawing. Activate applies all of them,
 * ActivateFrame applies the same pattern and color at width 1, and ActivateOffset sets a polygon
 * offset scaled by the width; CanRender tells callers whether a line is drawn at all. Values are
 * copied between instances by InitFromLineProperties, which ShowEditor uses to keep the result of
 * a modal dialog, and Clone copies through a ReflectorReplicator.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using Xceed.Chart.GLCore;
using Xceed.Chart.Utilities;

namespace Xceed.Chart.Standard
{
	[Serializable]
	[Editor( typeof(NLinePropertiesTypeEditor), typeof(System.Drawing.Design.UITypeEditor))] 
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class LineProperties : ICloneable
	{
		protected Color m_Color;
		protected int  m_nWidth;
		/// <summary>
		/// 16-bit pattern; 0xFFFF sets every bit and is the default in both shorter constructors.
		/// </summary>
		protected int  m_nPattern;
		/// <summary>
		/// Repeat factor for the pattern; only the Factor setter clamps it to 1..256, and the
		/// four-argument constructor stores it as given.
		/// </summary>
		protected int  m_nFactor;

		public LineProperties()
		{
			m_nWidth   = 1;
			m_Color    = Color.Black;
            m_nPattern = 0xFFFF;
            m_nFactor  = 1;
		}

		public LineProperties(int nWidth,Color c)
		{
            m_nPattern = 0xFFFF;
            m_nFactor  = 1;
			m_nWidth   = nWidth;
			m_Color    = c;
		}

		public LineProperties(int nWidth,Color c,int nPattern,int nFactor)
		{
			m_nPattern = nPattern;
			m_nFactor  = nFactor;
			m_nWidth   = nWidth;
			m_Color    = c;
		}

		#region ============= GLState =============
		[ EditorBrowsable (EditorBrowsableState.Never) ] 
		public bool CanRender()
		{
			// A width of zero or less means nothing is drawn.
			return(m_nWidth > 0);
		}

		[ EditorBrowsable (EditorBrowsableState.Never) ] 		
		public void Activate(GLDevice device)
		{
			device.FlushArrays();
			// Pattern and factor are narrowed to short; 0xFFFF keeps its 16 bits and reads as -1
			// once signed.
			device.SetLinePropertiesNF((float)m_nWidth,(short)m_nPattern,(short) m_nFactor);
			device.SetColorNF(ref m_Color);
		}

		[ EditorBrowsable (EditorBrowsableState.Never) ] 		
		public void ActivateFrame(GLDevice device)
		{
			device.FlushArrays();					
			// Frame lines always use width 1, whatever m_nWidth holds.
			device.SetLinePropertiesNF(1.0F,(short)m_nPattern,(short)m_nFactor);
			device.SetColorNF(ref m_Color);
		}

		[ EditorBrowsable (EditorBrowsableState.Never) ] 		
		public void ActivateOffset(GLDevice device)
		{
			if (m_nWidth > 0)
			{
				// Example: width 3 gives PolygonOffset(3, 1.5); a width of 0 or less turns the
				// offset off with (0, 0).
				device.PolygonOffset((float)m_nWidth, 1.5f);
			}
			else
				device.PolygonOffset(0.0F, 0.0F);
		}
		#endregion
		
		#region properties
		public Color Color
		{
			get { return(m_Color); }
			set { m_Color = value; }
		}

		public LinePattern Pattern
		{
			get { return((LinePattern) m_nPattern); }
			set { m_nPattern = (int) value; }
		}
		
		public int Width
		{
			get { return(m_nWidth); }
			set { m_nWidth = value; }
		}

		public int Factor
		{
			get { return(m_nFactor); }
			set { m_nFactor = value;
				  // Out-of-range values are clamped: 0 becomes 1 and 300 becomes 256.
				  if (m_nFactor < 1)
					  m_nFactor = 1;
				  if (m_nFactor > 256)
					  m_nFactor = 256; }
		}
		#endregion
		
		public void InitFromLineProperties(LineProperties lineProperties)
		{
			// A null source leaves all fields unchanged.
			if (lineProperties == null)
				return;
			
			m_Color     = lineProperties.m_Color;
			m_nWidth    = lineProperties.m_nWidth;
			m_nPattern  = lineProperties.m_nPattern;
			m_nFactor   = lineProperties.m_nFactor;
		}

        public bool ShowEditor()
        {
            return ShowEditor( FormStartPosition.WindowsDefaultLocation, new Point(0, 0));
        }

        public bool ShowEditor( FormStartPosition startPosition, Point location)
        {
            NLinePropertiesDialog dlg = new NLinePropertiesDialog();
            
            dlg.LineProperties = this;
            dlg.StartPosition = startPosition;
            dlg.Location = location;
            dlg.ShowDialog();
            if(dlg.DialogResult == DialogResult.OK)
            {
                this.InitFromLineProperties(dlg.LineProperties);
            }

            return (dlg.DialogResult == DialogResult.OK);
        }

		#region ICloneable Members

		public object Clone()
		{
			ReflectorReplicator replicator = new ReflectorReplicator();
			LineProperties newLineProperties = (LineProperties)replicator.Replicate(this);
						
			return newLineProperties;
		}

		#endregion

	}
}
