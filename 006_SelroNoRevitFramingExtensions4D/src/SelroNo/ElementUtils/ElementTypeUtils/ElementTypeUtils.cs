using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Media.Imaging;
using Autodesk.Revit.DB;

namespace SelroNo.ElementUtils.ElementTypeUtils
{
    public static class ElementTypeUtils
    {
        /// <summary>
        /// The host's preview of the type as a WPF image: at the given size, else at the fallback
        /// size; null when the host has neither.
        /// </summary>
        public static BitmapSource GetPreviewImage(ElementType type, Size size, Size fallbackSize)
        {
            using (Bitmap bitmap = type.GetPreviewImage(size) ?? type.GetPreviewImage(fallbackSize))
            {
                if (bitmap == null) return null;
                using (var stream = new MemoryStream())
                {
                    bitmap.Save(stream, ImageFormat.Png);
                    stream.Position = 0;
                    return BitmapFrame.Create(stream, BitmapCreateOptions.None, BitmapCacheOption.OnLoad);
                }
            }
        }
    }
}
