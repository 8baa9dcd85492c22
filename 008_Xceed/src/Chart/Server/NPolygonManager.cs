using System.Drawing;
using System.Collections;
using System.ComponentModel;
namespace Xceed.Chart.Server
{
	/// <exclude/>
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	internal class NPolygonManager : System.Collections.ArrayList
	{
		public NPolygonManager() : base()
		{
		}
		/// <summary>
		/// Repeats full passes until one makes no merge. Each merge enlarges the polygon at nIndex
		/// and may bring it into contact with polygons already passed.
		/// </summary>
		public void MergeOverlappingPolygons(int nIndex)
		{
			bool bChanged = true;

			while(bChanged)
			{
				bChanged = false;
				for(int nPos = 0;nPos<Count;++nPos)
				{
					if(nIndex == nPos)
						continue;
					NPolygon origPolygon = (NPolygon)this[nIndex];
					NPolygon addPolygon = (NPolygon)this[nPos];
					if(origPolygon.MergeWithPolygon(addPolygon))
					{
						bChanged = true;
						RemoveAt(nPos);
						// After the decrement, nPos + 1 is where the removed polygon was. If that
						// came before nIndex, the target moved down one.
						nPos--;
						// we remove the item witch was before our NPolygon - update our index.
						if (nIndex > nPos)
							nIndex--;
					}
				}
			}
                        
		}
		/// <summary>
		/// Only one rect per method call for the moment
		/// </summary>
		public void AddRectangle(Rectangle rcNewRect)
		{
			// The rectangle joins the first polygon it merges with, which then absorbs any others
			// it now reaches. Otherwise it becomes a polygon of its own.
			NPolygon newPolygon = new NPolygon(rcNewRect);
			NPolygon existingPolygon;
			for(int i = 0; i < Count; ++i)
			{
				existingPolygon = (NPolygon)this[i];
				if (existingPolygon.MergeWithPolygon(newPolygon))
				{
					MergeOverlappingPolygons(i);
					return;
				}
			}

			Add(newPolygon);
		}
	}
}
