/*
 * Numbers the four image edges 0 to 3: left and right first, then top and bottom.
 */
namespace Xceed.Chart.Standard
{
  internal enum ImageEdgeType
  {
    Left   = 0,
    Right  = 1,
    Top    = 2,
    Bottom = 3
  }

}
