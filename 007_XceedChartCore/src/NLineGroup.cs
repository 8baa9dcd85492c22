/*
 * Builds and holds the group of line series that one line series is drawn with, stored in an
 * NStackGroup as indexes into the chart's series collection plus a stack mode. Rebuild walks the
 * line series in collection order, and each series' MultiLineMode either starts a new group or
 * appends to the current one while setting the stack mode. It also reports where the requested
 * series sits in the group. IsGroupVisible reads the indexes Rebuild stores, so Rebuild must run
 * first.
 */
namespace Xceed.Chart.Core {
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;
using Xceed.Chart.Utilities;
using ICloneable = System.ICloneable;

#region NLineGroup class

    [EditorBrowsable(EditorBrowsableState.Never),
    ClassInterface(ClassInterfaceType.AutoDual)]
    internal class NLineGroup : ICloneable {
//
// Constructors
//
        public NLineGroup()
        {
            m_StackGroup = new NStackGroup();
        }

        public object Clone()
        {
            ReflectorReplicator replicator = new ReflectorReplicator();
            NLineGroup lineGroup = (NLineGroup) replicator.Replicate(this);
            return lineGroup;
        }

        /// <summary>
        /// Example with modes Series, Stacked, Series (the target), Stacked, Series: the third line
        /// clears the group, the fourth appends and sets Stack, and the fifth ends the walk,
        /// leaving indexes 2 and 3 with nLineIndexInGroup 0.
        /// </summary>
        public void Rebuild(Series series, SeriesCollection arrSeries, ref Int32 nLineIndexInGroup)
        {
            // IsGroupVisible resolves the stored indexes against this collection.
            this.m_StackGroup.m_ChartSeries = arrSeries;
            LineSeries line;

            Int32 iLineSerieIndex;
            Boolean bLineFound = false;

            // Clears any group left from an earlier call before the walk starts.
            this.RemoveAll();

            iLineSerieIndex = arrSeries.GetFirstFromType(SeriesType.Line);
            Debug.Assert(iLineSerieIndex != -1, "Must have at least one line");
            while(iLineSerieIndex != -1)
            {
                line = (LineSeries)arrSeries[iLineSerieIndex];

                switch(line.MultiLineMode)
                {
                    case MultiLineMode.Series :
                        //If the series is part of a line group, it need to be the only one in its group. 
                        // So we stop here because it's already added
                        if(bLineFound)
                        {
                            return;
                        }

                        this.RemoveAll();
                        this.AddOverlapedLine(iLineSerieIndex);
                    break;
                    
                    case MultiLineMode.Overlaped:
                        this.AddOverlapedLine(iLineSerieIndex);
                    break;
                    
                    case MultiLineMode.Stacked:
                        this.AddStackedLine(iLineSerieIndex);
                    break;
                    
                    case MultiLineMode.StackedPercent:
                        this.AddStackedPercentLine(iLineSerieIndex);
                    break;
                }

                if(!bLineFound)
                {
                    bLineFound = (line == series);
                    if(bLineFound)
                    {
                        // The target was just appended, so its position is the last one; clearing
                        // only happens before the target is found, so this position stays valid.
                        nLineIndexInGroup = this.m_StackGroup.m_arrSeries.Count - 1;
                    }
                }

                //Next line
                iLineSerieIndex = arrSeries.GetNextFromType(SeriesType.Line, iLineSerieIndex);
            }
            Debug.Assert(bLineFound, "Line Series not in the collection?");
        }

        public void RemoveAll()
        {
            m_StackGroup.m_arrSeries.Clear();
            m_StackGroup.m_StackMode = StackMode.None;
        }

        public bool IsGroupVisible()
        {
            SeriesBase serie;
            for(Int32 i = 0 ; i < m_StackGroup.m_arrSeries.Count ; i++)
            {
                serie = m_StackGroup.m_ChartSeries[(Int32)m_StackGroup.m_arrSeries[i]];
                if(serie.m_bVisible)
                {
                    return true;
                }
            }
            return false;
        }

        private void AddOverlapedLine(Int32 nLineIndex)
        {
            this.m_StackGroup.m_arrSeries.Add(nLineIndex);
            // Each add overwrites the stack mode, so the group keeps the mode of the last line
            // added.
            this.m_StackGroup.m_StackMode = StackMode.None;
        }

        private void AddStackedLine(Int32 nLineIndex)
        {
            // A stacked line needs an earlier line in the group to stack on.
            Debug.Assert(this.m_StackGroup.m_arrSeries.Count != 0, "Group must not be empty");
            this.m_StackGroup.m_arrSeries.Add(nLineIndex); 
            this.m_StackGroup.m_StackMode = StackMode.Stack;
        }

        private void AddStackedPercentLine(Int32 nLineIndex)
        {
            Debug.Assert(this.m_StackGroup.m_arrSeries.Count != 0, "Group must not be empty");
            this.m_StackGroup.m_arrSeries.Add(nLineIndex); 
            this.m_StackGroup.m_StackMode = StackMode.StackPercent;
        }

//
// Member variables
//
        public NStackGroup  m_StackGroup;
    }
#endregion
}
