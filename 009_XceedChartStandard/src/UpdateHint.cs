/*
 * Bit values: 3 combines 1 and 2, and UpdateAll, 7, combines all three single bits.
 */
namespace Xceed.Chart.Standard
{
  public enum UpdateHint
  {
    VisualUpdate          = 0x00000001,
    StateUpdate           = 0x00000002,
    VisuaAndStateUpdate   = 0x00000003,
    SelectionCacheUpdate  = 0x00000004,
    UpdateAll             = 0x00000007
  }
}
