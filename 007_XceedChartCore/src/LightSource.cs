using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

using Xceed.Chart.GLCore;
using Xceed.Chart.Utilities;

namespace Xceed.Chart.Core
{
	/// <summary>
	/// A light of a light model: where it shines from.
	/// </summary>
	[Serializable]
	[ClassInterface( ClassInterfaceType.AutoDual )]
	[TypeConverter( typeof( ExpandableObjectConverter ) )]
	public class LightSource : ICloneable
	{
		#region Constructors

		/// <summary>
		/// Leaves Position unset.
		/// </summary>
		public LightSource()
		{
		}

		/// <summary>
		/// Internal, so outside code makes a light with the parameterless constructor and then sets
		/// Position.
		/// </summary>
		internal LightSource( float x, float y, float z )
		{
			m_Position = new GLVector( x, y, z );
		}

		#endregion

		#region Properties

		public GLVector Position
		{
			get { return m_Position; }
			set { m_Position = value; }
		}

		#endregion

		#region Methods

		public object Clone()
		{
			return new ReflectorReplicator().Replicate( this );
		}

		#endregion

		#region Fields

		GLVector m_Position;

		#endregion
	}
}
