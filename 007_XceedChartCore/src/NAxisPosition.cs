using System;
using System.ComponentModel;

namespace Xceed.Chart.Core
{
	/// <summary>
	/// Places an axis against another axis: when m_bSynchronize is set, the axis crosses the axis
	/// m_SyncAxisId at the value m_dValue.
	/// </summary>
	[Serializable]
	[EditorBrowsable( EditorBrowsableState.Never )]
	public class NAxisPosition
	{
		#region Constructors

		public NAxisPosition()
		{
			m_SyncAxisId = -1;
			m_dValue = 0;
			m_bSynchronize = false;
		}

		#endregion

		#region Fields

		/// <summary>
		/// Id of the axis that this position refers to.
		/// </summary>
		public int m_SyncAxisId;
		/// <summary>
		/// Value on the referred axis at which the axis is placed.
		/// </summary>
		public double m_dValue;
		/// <summary>
		/// Whether the position is in force.
		/// </summary>
		public bool m_bSynchronize;

		#endregion
	}
}
