/*
 * Internal layout choices hidden from editors: two horizontal modes numbered 0 and 1, then a
 * vertical mode numbered 2.
 */
namespace Xceed.Chart.Standard
{
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  internal enum LayoutStrategy
  {
    lsHorizontalOverflow = 0,
    lsHorizontalMaxCol = 1,
    lsVertical         = 2
  }
}
