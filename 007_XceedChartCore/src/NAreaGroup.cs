using System;
using System.ComponentModel;
using System.Diagnostics;

namespace Xceed.Chart.Core
{
	/// <summary>
	/// The area series that stack together: a MultiAreaMode.None area opens a group, and the
	/// stacked areas that follow it join that group.
	/// </summary>
	[EditorBrowsable( EditorBrowsableState.Never )]
	internal class NAreaGroup
	{
		#region Constructor

		public NAreaGroup()
		{
			m_StackGroup = new NStackGroup();
		}

		#endregion

		#region Methods

		/// <summary>
		/// Rebuilds the group of the given area from the area series in collection order, and
		/// returns its position in the group.
		/// </summary>
		public void Rebuild( AreaSeries series, SeriesCollection arrSeries, ref int nAreaIndexInGroup )
		{
			m_StackGroup.m_ChartSeries = arrSeries;
			bool bFound = false;

			RemoveAll();

			int nIndex = arrSeries.GetFirstFromType( SeriesType.Area );
			Debug.Assert( nIndex != -1, "Must have at least one area" );

			for( ; nIndex != -1; nIndex = arrSeries.GetNextFromType( SeriesType.Area, nIndex ) )
			{
				AreaSeries area = (AreaSeries)arrSeries[ nIndex ];

				switch( area.m_MultiAreaMode )
				{
					case MultiAreaMode.Stacked:
						m_StackGroup.m_arrSeries.Add( nIndex );
						m_StackGroup.m_StackMode = StackMode.Stack;
						break;

					case MultiAreaMode.StackedPercent:
						m_StackGroup.m_arrSeries.Add( nIndex );
						m_StackGroup.m_StackMode = StackMode.StackPercent;
						break;

					default:
						// The next group starts here; the group of the area is complete.
						if( bFound )
							return;

						RemoveAll();
						m_StackGroup.m_arrSeries.Add( nIndex );
						break;
				}

				if( !bFound && area == series )
				{
					bFound = true;
					nAreaIndexInGroup = m_StackGroup.m_arrSeries.Count - 1;
				}
			}

			Debug.Assert( bFound, "Area Series not in the collection?" );
		}

		public void RemoveAll()
		{
			m_StackGroup.m_arrSeries.Clear();
			m_StackGroup.m_StackMode = StackMode.None;
		}

		/// <summary>
		/// The group is visible when any of its areas is.
		/// </summary>
		public bool IsGroupVisible()
		{
			for( int i = 0; i < m_StackGroup.m_arrSeries.Count; i++ )
			{
				if( m_StackGroup.m_ChartSeries[ (int)m_StackGroup.m_arrSeries[ i ] ].m_bVisible )
					return true;
			}

			return false;
		}

		#endregion

		#region Fields

		public NStackGroup m_StackGroup;

		#endregion
	}
}
