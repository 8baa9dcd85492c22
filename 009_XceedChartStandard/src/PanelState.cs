/*
 * Internal panel states where psTrackSelected, 3, is the bitwise union of psSelected, 1, and
 * psTrack, 2.
 */
namespace Xceed.Chart.Standard
{
  //
  // PanelState
  //
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  internal enum PanelState
  {
    psNormal        = 0,
    psSelected      = 1,
    psTrack         = 2,
    psTrackSelected = 3
  }
}
