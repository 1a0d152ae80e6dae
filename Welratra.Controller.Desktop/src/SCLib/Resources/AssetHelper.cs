/*
 * Turns an asset key into something a view can show by asking the native resource helper first for
 * a XAML vector image and then for a 1x PNG. A vector hit comes back as a string URI under the
 * sclib-image scheme that carries the escaped XAML text. A PNG hit comes back as a BitmapImage
 * decoded from the native buffer. When neither buffer has data, the key itself is returned, so
 * callers receive one of three kinds of object.
 */
namespace Welratra.Controller.Desktop.SCLib.Resources
{
    using System;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Windows.Media.Imaging;
    using Welratra.SCLib.Interop;

    internal class AssetHelper 
    {
        public const string SCLIB_IMAGE_SCHEME = "sclib-image";

        public static object GetAssetForKey(String assetKey)
        {
            SCIResourceHelper resourceHelper = sclib.getSCIResourceHelper();

            DirectByteBuffer vectorImageBytes = resourceHelper.getVectorImageBytes(assetKey, SCIResourceHelper.VectorImageType.VECTOR_IMAGE_TYPE_XAML);
                if (vectorImageBytes.bufferSize > 0)
                {
                    return SCLIB_IMAGE_SCHEME + "://application/" + Uri.EscapeUriString(Marshal.PtrToStringAnsi(vectorImageBytes.buffer, (int)vectorImageBytes.bufferSize));
                }

            DirectByteBuffer pngImageBytes = resourceHelper.getPNGImageBytes(assetKey, SCIResourceHelper.ImageScaleFactor.IMAGE_SCALE_1X);
                if (pngImageBytes.bufferSize > 0)
                {
                    unsafe
                    {
                        using(var imgStream = new UnmanagedMemoryStream((byte*)pngImageBytes.buffer.ToPointer(), pngImageBytes.bufferSize))
                        {
                            BitmapImage img = new BitmapImage();
                            img.BeginInit();
                            img.CreateOptions = BitmapCreateOptions.PreservePixelFormat;
                            // OnLoad makes EndInit read the whole stream, so the bitmap stays
                            // usable after the stream over native memory is closed and disposed
                            // before returning.
                            img.CacheOption = BitmapCacheOption.OnLoad;
                            img.UriSource = null;
                            img.StreamSource = imgStream;
                            img.EndInit();
                            imgStream.Close();

                            return img;
                        }
                    }
                }


            return assetKey; // fallback
        }
    
    }
}
