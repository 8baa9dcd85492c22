using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

using Xceed.Chart.Utilities;

namespace Xceed.Chart.Core
{
	/// <summary>
	/// Rendering settings of a chart control.
	/// </summary>
	[Serializable]
	[ClassInterface( ClassInterfaceType.AutoDual )]
	[TypeConverter( typeof( ExpandableObjectConverter ) )]
	public class Settings : ICloneable
	{
		#region Constructors

		public Settings()
		{
			m_bRenderToBitmap = false;
			m_fScale2DObjects = 1.0f;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Renders into an offscreen bitmap that the control shows, instead of into the window.
		/// A change is passed on to the control, which binds its surface again.
		/// </summary>
		public bool RenderToBitmap
		{
			get { return m_bRenderToBitmap; }
			set
			{
				if( m_bRenderToBitmap == value )
					return;

				m_bRenderToBitmap = value;

				if( m_ChartControl != null && m_ChartControl.m_ChartControlScene != null && m_ChartControl.m_ChartControlScene.FormControlCallback != null )
					m_ChartControl.m_ChartControlScene.FormControlCallback.OnRenderToBitmapChanged();
			}
		}

		/// <summary>
		/// Scale factor applied to the two-dimensional objects of the control (legends, labels):
		/// their fonts and spacings.
		/// </summary>
		public float Scale2DObjects
		{
			get { return m_fScale2DObjects; }
			set { m_fScale2DObjects = value; }
		}

		#endregion

		#region Methods

		[EditorBrowsable( EditorBrowsableState.Never )]
		public void UpdateBackpointers( IRebindableParent parent )
		{
			m_ChartControl = parent as ChartControlBase;
		}

		public object Clone()
		{
			return new ReflectorReplicator().Replicate( this );
		}

		#endregion

		#region Fields

		bool m_bRenderToBitmap;
		float m_fScale2DObjects;

		[NonSerialized]
		internal ChartControlBase m_ChartControl;

		#endregion
	}
}
