/*
 * Each value is a 16-bit mask: Solid sets all sixteen bits, and Dash sets only the upper eight.
 */
namespace Xceed.Chart.Standard
{
  //
  // LinePattern
  //
  public enum LinePattern
  {
    Solid = 0xffff,
    Dot = 0x3333,
    Dash = 0xff00,
    DashDot = 0xff18,
    DashDotDot = 0xff66
  }
}
