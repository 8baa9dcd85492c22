/*
 * Groups the chart's bar series into clusters so that each bar knows which cluster it sits in and
 * its position inside that cluster. Rebuild walks the bar series in collection order and lets each
 * series' multi-bar mode decide whether it starts a new cluster or joins the last one. It also
 * reports where the requested series landed. The other queries read the clusters built by the
 * latest Rebuild and resolve stored series indices through the collection it received, so Rebuild
 * must run first.
 */
using System;
using System.Diagnostics;
using System.Collections;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Xceed.Chart.Utilities;
using Xceed.Chart.Core;

namespace Xceed.Chart.Core
{
   [ClassInterface( ClassInterfaceType.AutoDual ), EditorBrowsable( EditorBrowsableState.Never )]
   internal class NBarGroup : ICloneable
   {
      /// <summary>
      /// Each element is an NStackGroup whose m_arrSeries holds indices into m_ChartSeries, not
      /// series objects.
      /// </summary>
      public TypedArrayList m_arrClusters;
      private SeriesCollection m_ChartSeries;

      public NBarGroup()
      {
         m_arrClusters = new TypedArrayList( typeof( NStackGroup ) );
      }

      public object Clone()
      {
         ReflectorReplicator reflectorReplicator = new ReflectorReplicator();
         NBarGroup bg = (NBarGroup)reflectorReplicator.Replicate( this );
         return bg;
      }

      public void Rebuild( Series series, SeriesCollection seriesCol, ref int nBarCluster, ref int nBarIndexInCluster )
      {
         m_ChartSeries = seriesCol;

         BarSeries bar;
         int nIndex;
         bool bFound = false;

         // Clusters are rebuilt from scratch on every call.
         RemoveAll();

         nIndex = seriesCol.GetFirstFromType( SeriesType.Bar );
         Debug.Assert( nIndex != -1, "Must have at least one bar" );

         for( ; nIndex != -1; nIndex = seriesCol.GetNextFromType( SeriesType.Bar, nIndex ) )
         {
            bar = (BarSeries)seriesCol[nIndex];
            switch( bar.MultiBarMode )
            {
            case MultiBarMode.Series:
               // A Series-mode bar seen after the target ends the walk, so the recorded position
               // stays valid; seen before it, it drops every cluster built so far and starts over.
               if( bFound ) return;
               RemoveAll();
               AddClusterBar( nIndex );
               break;

            case MultiBarMode.Clustered:
               AddClusterBar( nIndex );
               break;

            // Stacked and percent bars join the most recent cluster, so a stacked bar needs an
            // earlier bar that opened a cluster.
            case MultiBarMode.Stacked:
               AddStackBar( nIndex );
               break;

            case MultiBarMode.StackedPercent:
               AddStackPercentBar( nIndex );
               break;
            }

            // Position is taken right after the target is added, when it is the last entry of the
            // last cluster. For example, bars in Clustered, Stacked, Clustered order give clusters
            // [[a, b], [c]], and a target b yields cluster 0, index 1.
            if( !bFound )
            {
               bFound = ( bar == series );
               if( bFound )
               {
                  nBarCluster = m_arrClusters.Count - 1;
                  nBarIndexInCluster = ( (NStackGroup)m_arrClusters[m_arrClusters.Count - 1] ).m_arrSeries.Count - 1;
               }
            }
         }

         Debug.Assert( bFound, "Bar Series not in the collection?" );
      }

      public void RemoveAll()
      {
         m_arrClusters.Clear();
      }

      public int GetClusterCount()
      {
         return m_arrClusters.Count;
      }
      public StackMode GetClusterStackMode( int nCluster )
      {
         return ( (NStackGroup)m_arrClusters[nCluster] ).m_StackMode;
      }

      /// <summary>
      /// Scans clusters in order and matches by reference against the series each stored index
      /// resolves to, returning the first hit.
      /// </summary>
      public bool GetBarClusterAndIndex( BarSeries bar, ref int nBarCluster, ref int nBarIndexInCluster )
      {
         for( int nPos = 0; nPos < m_arrClusters.Count; nPos++ )
         {
            NStackGroup gr = (NStackGroup)m_arrClusters[nPos];
            for( int nPos2 = 0; nPos2 < gr.m_arrSeries.Count; nPos2++ )
            {
               BarSeries barCur = (BarSeries)m_ChartSeries[(int)gr.m_arrSeries[nPos2]];
               if( bar == barCur )
               {
                  nBarCluster = nPos;
                  nBarIndexInCluster = nPos2;
                  return true;
               }
            }
         }

         Debug.Assert( false, "The specified bar is not in this bar group" );
         return false;
      }

      /// <summary>
      /// True as soon as any series in any cluster is visible; false for an empty group.
      /// </summary>
      public bool IsGroupVisible()
      {
         foreach( NStackGroup g in m_arrClusters )
         {
            for( int i = 0; i < g.m_arrSeries.Count; i++ )
            {
               SeriesBase s = m_ChartSeries[(int)g.m_arrSeries[i]];
               if( s.m_bVisible ) return true;
            }
         }

         return false;
      }


      private void AddClusterBar( int nBarIndex )
      {
         NStackGroup gr = new NStackGroup();
         gr.m_ChartSeries = m_ChartSeries;
         gr.AddSeries( nBarIndex );
         m_arrClusters.Add( gr );
      }

      private void AddStackBar( int nBarIndex )
      {
         Debug.Assert( m_arrClusters.Count != 0 );

         NStackGroup gr = (NStackGroup)m_arrClusters[m_arrClusters.Count - 1];
         gr.m_arrSeries.Add( nBarIndex );
         // The last stacked bar added sets the mode for the whole cluster.
         gr.m_StackMode = StackMode.Stack;
      }

      private void AddStackPercentBar( int nBarIndex )
      {
         Debug.Assert( m_arrClusters.Count != 0 );

         NStackGroup gr = (NStackGroup)m_arrClusters[m_arrClusters.Count - 1];
         gr.m_arrSeries.Add( nBarIndex );
         gr.m_StackMode = StackMode.StackPercent;
      }
   }

}
