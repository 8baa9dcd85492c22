using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.InteropServices;

using Xceed.Chart.Standard;
using Xceed.Chart.Utilities;

namespace Xceed.Chart.Core
{
	/// <summary>
	/// The lighting of a chart: its light sources. The renderer draws flat colours, so the light
	/// model is kept as data.
	/// </summary>
	[Serializable]
	[ClassInterface( ClassInterfaceType.AutoDual )]
	[TypeConverter( typeof( ExpandableObjectConverter ) )]
	public class LightModel : ICloneable
	{
		#region Constructors

		public LightModel()
		{
			m_arrLightSources = new ArrayList();
			SetPredefinedScheme( LightScheme.SoftTopLeft );
		}

		#endregion

		#region Properties

		/// <summary>
		/// The LightSource objects of the model.
		/// </summary>
		public ArrayList LightSources
		{
			get { return m_arrLightSources; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Replaces the lights by those of a predefined scheme. Lights from the top left have a
		/// positive X, lights from the top right a negative X.
		/// </summary>
		public void SetPredefinedScheme( LightScheme scheme )
		{
			m_arrLightSources.Clear();

			switch( scheme )
			{
				case LightScheme.SoftTopLeft:
				case LightScheme.ShinyTopLeft:
					m_arrLightSources.Add( new LightSource( 1, 1, 1 ) );
					break;
				case LightScheme.SoftFrontal:
				case LightScheme.ShinyFrontal:
					m_arrLightSources.Add( new LightSource( 0, 0, 1 ) );
					break;
				case LightScheme.SoftTopRight:
				case LightScheme.ShinyTopRight:
					m_arrLightSources.Add( new LightSource( -1, 1, 1 ) );
					break;
				case LightScheme.MetallicLustre:
					m_arrLightSources.Add( new LightSource( 1, 1, 1 ) );
					m_arrLightSources.Add( new LightSource( -1, 1, 1 ) );
					break;
				case LightScheme.NorthernLights:
					m_arrLightSources.Add( new LightSource( 0, 1, 1 ) );
					m_arrLightSources.Add( new LightSource( 0, -1, 1 ) );
					break;
			}
		}

		public object Clone()
		{
			return new ReflectorReplicator().Replicate( this );
		}

		#endregion

		#region Fields

		ArrayList m_arrLightSources;

		#endregion
	}
}
