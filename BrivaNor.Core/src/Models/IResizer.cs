using ResizerAbstractions;

namespace RepeatsApp.Models
{
    /// <summary>
    /// Resizer implementation for PLatform independence.
    /// </summary>
    public interface IResizer
    {
        /// <summary>
        /// Resizes the image.
        /// </summary>
        /// <returns>The image.</returns>
        /// <param name="imageData">Image data.</param>
        /// <param name="size">Size.</param>
        byte[] ResizeImage(byte[] imageData, ImageSize size, ImageOrientation orientation);
    }

}
