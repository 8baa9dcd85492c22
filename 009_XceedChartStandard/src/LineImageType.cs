/*
 * Three internal line-image kinds, numbered 0 to 2.
 */
namespace Xceed.Chart.Standard
{
  internal enum LineImageType
  {
    litWidhts = 0,
    litPatterns = 1,
    litEditor = 2
  }
}
