/*
 * Numbers the four image corners 0 to 3, with the top corners before the bottom ones.
 */
namespace Xceed.Chart.Standard
{
    internal enum ImageCornerType
    {
        LeftTop = 0,
        RightTop = 1,
        LeftBottom = 2,
        RightBottom = 3
    }

}
