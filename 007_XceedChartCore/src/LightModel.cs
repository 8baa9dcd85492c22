using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

using Xceed.Chart.Standard;
using Xceed.Chart.Utilities;

namespace Xceed.Chart.Core
{
	/// <summary>
	/// The lighting of a chart. The renderer draws flat colours, so the light model is kept as
	/// data: the predefined scheme it was last set to.
	/// </summary>
	[Serializable]
	[ClassInterface( ClassInterfaceType.AutoDual )]
	[TypeConverter( typeof( ExpandableObjectConverter ) )]
	public class LightModel : ICloneable
	{
		#region Constructors

		public LightModel()
		{
			m_Scheme = LightScheme.SoftTopLeft;
		}

		#endregion

		#region Methods

		/// <summary>
		/// Sets the lights of the chart to one of the predefined schemes.
		/// </summary>
		public void SetPredefinedScheme( LightScheme scheme )
		{
			m_Scheme = scheme;
		}

		public object Clone()
		{
			return new ReflectorReplicator().Replicate( this );
		}

		#endregion

		#region Fields

		LightScheme m_Scheme;

		#endregion
	}
}
