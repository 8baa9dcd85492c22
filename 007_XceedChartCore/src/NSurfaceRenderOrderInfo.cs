using Xceed.Chart.GLCore;

namespace Xceed.Chart.Core
{
	/* This structure is initialized with different values in order
	 * to consistently iterate the multi-dimensional surface series
	 * arrays. It is filled using the InitForxxx functions, and
	 * then used to control various for-loops during calculation and
	 * rendering/location-detection of the series.
	 */
	internal struct NSurfaceRenderOrderInfo
	{
		internal int nInitialX, nInitialZ, nBoundX, nBoundZ;
		internal int nIncrementX, nIncrementZ, nExternalIncrementX, nExternalIncrementZ;

		// Use this function to initialize rendering order information for
		// iterating over points in an nSizeX by nSizeZ grid.
		internal void InitForSegments( RenderOrder order, int nSizeX, int nSizeZ )
		{
			switch( order )
			{
				// Segment variants stop one short of the grid size, because a quad at index i also
				// uses index i+1. For example, nSizeX 5 gives quad starts 0 to 3.
				case RenderOrder.FrontRight2BackLeft: nInitialX = nSizeX - 2; nInitialZ = 0;
					nBoundX = -1;          nBoundZ = nSizeZ - 1;
					nIncrementX = -1;      nIncrementZ =  0;
					nExternalIncrementX =  0; nExternalIncrementZ = 1;
					break;

				case RenderOrder.BackLeft2FrontRight: nInitialX = 0;           nInitialZ = nSizeZ - 2;
					nBoundX = nSizeX - 1;  nBoundZ = -1;
					nIncrementX =  1;      nIncrementZ = 0;
					nExternalIncrementX = 0;  nExternalIncrementZ = -1;
					break;

				case RenderOrder.FrontLeft2BackRight: nInitialX = 0;           nInitialZ = 0;
					nBoundX = nSizeX - 1;  nBoundZ = nSizeZ - 1;
					nIncrementX =  1;      nIncrementZ = 0;
					nExternalIncrementX = 0;  nExternalIncrementZ = 1;
					break;

				case RenderOrder.BackRight2FrontLeft: nInitialX = nSizeX - 2; nInitialZ = nSizeZ - 2;
					nBoundX = -1;          nBoundZ = -1;
					nIncrementX = -1;      nIncrementZ = 0;
					nExternalIncrementX = 0;  nExternalIncrementZ = -1;
					break;

				default: System.Diagnostics.Debug.Assert( false );
					break;
			}
		}

		// Use this function to initialize rendering order information for
		// iterating over a nSizeX by nSizeZ grid of points.
		internal void InitForPoints( RenderOrder order, int nSizeX, int nSizeZ )
		{
			switch( order )
			{
				// Point variants visit every index from 0 to size-1. The bounds are one past the
				// last index in the direction of travel.
				case RenderOrder.FrontRight2BackLeft: nInitialX = nSizeX - 1; nInitialZ = 0;
					nBoundX = -1;          nBoundZ = nSizeZ;
					nIncrementX = -1;      nIncrementZ =  0;
					nExternalIncrementX =  0; nExternalIncrementZ = 1;
					break;

				case RenderOrder.BackLeft2FrontRight: nInitialX = 0;           nInitialZ = nSizeZ - 1;
					nBoundX = nSizeX;      nBoundZ = -1;
					nIncrementX =  1;      nIncrementZ = 0;
					nExternalIncrementX = 0;  nExternalIncrementZ = -1;
					break;

				case RenderOrder.FrontLeft2BackRight: nInitialX = 0;           nInitialZ = 0;
					nBoundX = nSizeX;      nBoundZ = nSizeZ;
					nIncrementX =  1;      nIncrementZ = 0;
					nExternalIncrementX = 0;  nExternalIncrementZ = 1;
					break;

				case RenderOrder.BackRight2FrontLeft: nInitialX = nSizeX - 1; nInitialZ = nSizeZ - 1;
					nBoundX = -1;          nBoundZ = -1;
					nIncrementX = -1;      nIncrementZ = 0;
					nExternalIncrementX = 0;  nExternalIncrementZ = -1;
					break;

				default: System.Diagnostics.Debug.Assert( false );
					break;
			}
		}

		// Use this function to get the indices of the next quad in the
		// iteration order specified by the InitForxxx functions.
		internal void GetNextQuadIndices( ref int x, ref int z )
		{
			// X is the inner loop in every order, since nIncrementZ is always 0. When x reaches
			// its bound it wraps to the start and z moves one row. After the last row, z equals
			// nBoundZ, and callers use that as the end condition.
			x += nIncrementX;
			z += nIncrementZ;

			if( x == nBoundX )
			{
				x  = nInitialX;
				z += nExternalIncrementZ;
			}
			else if( z == nBoundZ )
			{
				z  = nInitialZ;
				x += nExternalIncrementX;
			}
		}
	}
}
