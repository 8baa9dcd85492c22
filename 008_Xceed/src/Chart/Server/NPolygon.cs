/*
 * Builds rectilinear outlines for HTML image maps out of rectangles. A polygon is an ordered ring
 * of axis-aligned edges, where each edge's end meets the next edge's start, together with a
 * bounding rectangle. MergeWithPolygon looks for a pair of collinear edges that overlap with
 * positive length. It splices the other polygon's edges into this ring in place of the shared
 * edge, then folds away zero-length and parallel neighbours. The result is written out as an SVG
 * path or as an HTML AREA element listing each edge's start point.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Text;
namespace Xceed.Chart.Server
{
	//wrapper for ArrayList, of edges comprising a polygon
	/// <exclude/>
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	internal partial class NPolygon : System.Collections.ArrayList
	{
		protected Rectangle m_rcBound;

		/// <summary>
		/// The edges run top, right, bottom, left, which closes the ring; for example,
		/// Rectangle(0,0,10,5) gives (0,0)-(10,0), (10,0)-(10,5), (10,5)-(0,5) and (0,5)-(0,0).
		/// </summary>
		internal NPolygon(Rectangle rcRect)
			: base()
		{
			Clear();
			NEdge Edge = new NEdge(new Point(rcRect.Left,rcRect.Top),new Point(rcRect.Right,rcRect.Top));
			Add(Edge);
			Edge = new NEdge(new Point(rcRect.Right,rcRect.Top),new Point(rcRect.Right,rcRect.Bottom));
			Add(Edge);
			Edge = new NEdge(new Point(rcRect.Right,rcRect.Bottom),new Point(rcRect.Left,rcRect.Bottom));
			Add(Edge);
			Edge = new NEdge(new Point(rcRect.Left,rcRect.Bottom),new Point(rcRect.Left,rcRect.Top));
			Add(Edge);
			m_rcBound = rcRect;
		}
		internal void InsertEdge(int nEdgeIndex, Point startPoint, Point endPoint )
		{
			NEdge	newEdge = new NEdge(startPoint,endPoint);
			Insert(nEdgeIndex,newEdge);
		}
		/// <summary>
		/// Wraps indices around the ring: with four edges, index 5 maps to edge 1 and index -1 maps
		/// to edge 3.
		/// </summary>
		internal NEdge GetVirtualEdge(int nEdgeIndex)
		{
			if(nEdgeIndex >= 0)
				return (NEdge)this[nEdgeIndex%Count];
			else
				return (NEdge)this[(nEdgeIndex+Count)%Count];

		}
		//if the starting edge is already removed from the polygon, we have to set a leading edge, to 
		//have a valid edge set
		internal void SetLeadingEdge(int nIndex)
		{
			// Each pass rotates the list left by one place, so edge nIndex ends up first; for
			// example, nIndex 2 turns [a,b,c,d] into [c,d,a,b].
			for(int i=0; i<nIndex; ++i)
			{
				Add(this[0]);
				RemoveAt(0);
			}
		}
		internal void InsertPolygon(int nStartEdge, NPolygon newPolygon, Point ptStartPoint, Point ptEndPoint)
		{
			NEdge newEdge;
			Point ptLastPoint;
			int nDirection, nStartIndex=0;
			// Copies forward when the inserted polygon already runs from ptStartPoint to
			// ptEndPoint; otherwise it walks that polygon backward from its last edge.
			if(((NEdge)newPolygon[0]).Start == ptStartPoint && 
			  ((NEdge)newPolygon[newPolygon.Count-1]).End == ptEndPoint)
			{
				nDirection = 1;
				nStartIndex = 0;
			}
			else
			{
				nDirection = -1;
				nStartIndex = newPolygon.Count-1;

			}


			ptLastPoint = ptStartPoint;
			int i;
			for (i = 0; i<newPolygon.Count; ++i)
			{
				//copy
				newEdge = (NEdge)newPolygon[nStartIndex+nDirection*i];
				// An edge is reversed whenever needed so the chain continues from the previous
				// end; since each edge is a struct copy, newPolygon is left untouched.
				if(newEdge.Start != ptLastPoint)
					newEdge.Reverse();
				// nStartEdge advances after each insert, so the copies land one after another in
				// order.
				Insert(nStartEdge++,newEdge);
				ptLastPoint = newEdge.End;
			}
		}
		
		internal bool CheckBoundRect(NPolygon newPolygon)
		{
			// The tests use strict comparisons, so rectangles that only touch along a side still
			// pass.
			if(m_rcBound.Right<newPolygon.m_rcBound.Left)
				return false;
			if(m_rcBound.Left>newPolygon.m_rcBound.Right)
				return false;
			if(m_rcBound.Top>newPolygon.m_rcBound.Bottom)
				return false;
			if(m_rcBound.Bottom<newPolygon.m_rcBound.Top)
				return false;
			return true; //Inside bound rect
		}
		internal bool MergeWithPolygon(NPolygon newPolygon)
		{
			if(!CheckBoundRect(newPolygon))
				return false;
			bool isHorizontal;
			for(int nEdge1 = 0;nEdge1<Count;++nEdge1)
			{
				for(int nEdge2 = 0; nEdge2 < newPolygon.Count; ++nEdge2)
				{
					NEdge edge1 = (NEdge)this[nEdge1];
					NEdge edge2 = (NEdge)newPolygon[nEdge2];
					isHorizontal = edge1.IsEdgeHorizontal();
					// Requires both edges to be horizontal or both to be not horizontal; the code
					// then compares only edges on the same row or column.
					if(isHorizontal == edge2.IsEdgeHorizontal())
					{
						IntersectCase ic;
						if(isHorizontal)
						{
							if(((NEdge)edge1).Start.Y != ((NEdge)edge2).Start.Y) //different row
								continue;
							ic = GetIntersectCase(edge1.Start.X,edge1.End.X,edge2.Start.X,edge2.End.X);
						}
						else
						{
							if(((NEdge)edge1).Start.X != ((NEdge)edge2).Start.X) //different column
								continue;
							ic = GetIntersectCase(edge1.Start.Y,edge1.End.Y,edge2.Start.Y,edge2.End.Y);
						}
						switch(ic)
						{
							case IntersectCase.Merge:
								NEdge newEdge1;
								NEdge newEdge2;
								newEdge1 = edge1;
								newEdge2 = edge2;
								// Rotating newPolygon so the matched edge comes first, then
								// dropping that edge, leaves a chain that runs from one end of the
								// edge around to the other; newPolygon itself is changed here.
								newPolygon.SetLeadingEdge(nEdge2);
								newPolygon.RemoveAt(0);
								//build a temp polygon
								newEdge2.Normalize();
								newEdge1.Normalize();
								// With both edges normalized, the temp chain runs from edge1.Start
								// to edge2.Start, around newPolygon to edge2.End, and then to
								// edge1.End.
								NPolygon tempolygon = new NPolygon();
								tempolygon.InsertEdge(0, newEdge1.Start, newEdge2.Start);
								tempolygon.InsertPolygon(1, newPolygon,newEdge2.Start,newEdge2.End);
								
								// Index newPolygon.Count + 1 is the end of the temp chain, which
								// holds one leading edge followed by the newPolygon edges.
								tempolygon.InsertEdge(newPolygon.Count+1, newEdge2.End, newEdge1.End);
								//replace the previous edge to the new polygon
								newEdge1 = edge1;
								// The original, unnormalized edge1 supplies the splice endpoints,
								// so the inserted chain follows this ring's direction in place of
								// the removed edge.
								RemoveAt(nEdge1);
								InsertPolygon(nEdge1,tempolygon,newEdge1.Start,newEdge1.End);
								
								// delete redundent edge
								RemoveOverlappingEdges();
								
								InflateBoundRect(newPolygon.m_rcBound);
								CheckEdgeIntegrity();	
						
								// Stops after the first merge; NPolygonManager repeats the call to
								// catch any further overlaps.
								return true;
						}
					}
				}
			}
			return false;
		}
		internal IntersectCase GetIntersectCase(int nFirstEdgeStart, int nFirstEdgeEnd,int nSecondEdgeStart, int nSecondEdgeEnd)
		{
			// normalize first

			int nTemp;
			//switch nFirstEdgeStart with nFirstEdgeEnd
			if(nFirstEdgeEnd < nFirstEdgeStart)
			{
				nTemp = nFirstEdgeEnd;
				nFirstEdgeEnd = nFirstEdgeStart;
				nFirstEdgeStart = nTemp;
			}
			//switch nSecondEdgeStart with SecondEdgeEnd
			if(nSecondEdgeEnd < nSecondEdgeStart)
			{
				nTemp = nSecondEdgeEnd;
				nSecondEdgeEnd = nSecondEdgeStart;
				nSecondEdgeStart = nTemp;
			}
			
			
			// Intervals that only touch do not merge: [0,10] and [10,20] give None, while [0,10]
			// and [5,20] give Merge.
			if(nFirstEdgeStart >= nSecondEdgeEnd)
				return IntersectCase.None;
			if(nFirstEdgeEnd <= nSecondEdgeStart)
				return IntersectCase.None;
			return IntersectCase.Merge;
		}	
		internal void RemoveOverlappingEdges()
		{
			for (int i=0; i < Count-1; ++i)
			{
				// Drops zero-length edges; the i-- makes the next pass look at the edge that slid
				// into position i.
				if(((NEdge) this[i]).Start == ((NEdge) this[i]).End)
				{
					RemoveAt(i--);
					continue;
				}
				// Perpendicular neighbours are kept as they are; a parallel pair such as
				// (0,0)-(5,0) followed by (5,0)-(9,0) becomes the single edge (0,0)-(9,0).
				if(((NEdge) this[i]).IsEdgeHorizontal() != ((NEdge) this[i+1]).IsEdgeHorizontal() &&
					((NEdge) this[i]).IsEdgeVertical() != ((NEdge) this[i+1]).IsEdgeVertical() )
					continue;
                //edges are parallel merge to the next edge
				this[i+1] = new NEdge(((NEdge) this[i]).Start,((NEdge) this[i+1]).End);
				RemoveAt(i--);
			}
			CheckEdgeIntegrity();
		}

		internal string GetSVGDescription()
		{
			System.Text.StringBuilder sbWriter = new System.Text.StringBuilder();
			string  sItem;
			int nCount = Count;
			if(nCount == 0)
				return sbWriter.ToString();
			// Only start points are written, because each edge's end is the next edge's start; the
			// Z closes the path.
			sbWriter.Append("<path d=\"");

			sItem = String.Format("M{0:#####} {1:#####}", ((NEdge)this[0]).Start.X, ((NEdge)this[0]).Start.Y);
			sbWriter.Append(sItem);
			for(int i = 1; i< Count; ++i)
			{
				sItem = String.Format("L{0}, {1}", ((NEdge)this[i]).Start.X, ((NEdge)this[i]).Start.Y);
				sbWriter.Append(sItem);

				if(i == Count-1) //after the last edge
				{
					sbWriter.Append("Z\"");
				}
				else
				{
					sbWriter.Append(", ");
				}
			}
			return sbWriter.ToString();
		}
		internal string GetHTMLDescription()
		{
			System.Text.StringBuilder wrSVGContent = new  System.Text.StringBuilder();
			// Writes the coordinates as "x y" pairs in ring order, separated by commas.
			wrSVGContent.Append("<AREA SHAPE=\"poly\" COORDS=\"" );
			
			for(int i = 0; i < Count; ++i)
			{
				wrSVGContent.Append(System.Convert.ToString(((NEdge)this[i]).Start.X, 10));
				wrSVGContent.Append(" ");
				wrSVGContent.Append(System.Convert.ToString(((NEdge)this[i]).Start.Y, 10));

				if(i == Count-1) //after the last edge
				{
					wrSVGContent.AppendFormat("\"");
				}
				else
				{
					wrSVGContent.AppendFormat(", ");
				}
			}

			return wrSVGContent.ToString();
		}
		internal void CheckEdgeIntegrity()
		{
			for(int i = 0; i < Count-1;++i)
			{
				Point end= ((NEdge)this[i]).End;
				Point startNext = ((NEdge)this[i+1]).Start;
			}
		}
	}
}
