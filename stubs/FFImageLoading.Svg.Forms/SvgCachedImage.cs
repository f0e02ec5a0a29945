// Stand-in for FFImageLoading.Svg.Forms.SvgCachedImage: the SVG-capable CachedImage; like its
// base it only carries Source and Aspect, the art is blank.
using FFImageLoading.Forms;

namespace FFImageLoading.Svg.Forms
{
    public class SvgCachedImage : CachedImage
    {
    }
}
