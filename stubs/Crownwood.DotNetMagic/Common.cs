// Stands in for the helpers part of the outside UI library the console imports as namespace
// Crownwood.DotNetMagic.Common. A plain stand-in written only from how this repo's code calls it.
using System;
using System.Drawing;
using System.IO;
using System.Reflection;

namespace Crownwood.DotNetMagic.Common
{
    public static class ResourceHelper
    {
        /// <summary>
        /// Loads a bitmap embedded as a manifest resource. The resource is looked for in the loaded
        /// assembly named <paramref name="assemblyName"/> first, then in every loaded assembly. The colour
        /// of the pixel at <paramref name="transparentPixel"/> is made transparent.
        /// </summary>
        public static Bitmap LoadBitmap(string assemblyName, string imageName, Point transparentPixel)
        {
            Assembly[] loaded = AppDomain.CurrentDomain.GetAssemblies();
            Stream stream = null;
            foreach (Assembly a in loaded)
                if (a.GetName().Name == assemblyName && (stream = a.GetManifestResourceStream(imageName)) != null)
                    break;
            if (stream == null)
                foreach (Assembly a in loaded)
                    if (!a.IsDynamic && (stream = a.GetManifestResourceStream(imageName)) != null)
                        break;
            if (stream == null)
                throw new ArgumentException("No embedded image resource named " + imageName, nameof(imageName));

            using (stream)
            using (Image image = Image.FromStream(stream))
            {
                Bitmap bitmap = new Bitmap(image);
                if (transparentPixel.X < bitmap.Width && transparentPixel.Y < bitmap.Height)
                    bitmap.MakeTransparent(bitmap.GetPixel(transparentPixel.X, transparentPixel.Y));
                return bitmap;
            }
        }
    }
}
