// Stand-in for the Tesseract .NET wrapper: a small replacement that hands on to Debian's
// libtesseract5 through its C API. Like the wrapper, the engine's constructor throws when the
// engine cannot start.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace Tesseract
{
    public enum EngineMode
    {
        TesseractOnly = 0
    }

    static class Native
    {
        const string Lib = "libtesseract.so.5";
        [DllImport(Lib)] internal static extern IntPtr TessBaseAPICreate();
        [DllImport(Lib)] internal static extern void TessBaseAPIDelete(IntPtr api);
        [DllImport(Lib)] internal static extern int TessBaseAPIInit2(IntPtr api, string datapath, string language, int oem);
        [DllImport(Lib)] internal static extern int TessBaseAPISetVariable(IntPtr api, string name, string value);
        [DllImport(Lib)] internal static extern void TessBaseAPISetImage(IntPtr api, byte[] data, int width, int height, int bytesPerPixel, int bytesPerLine);
        [DllImport(Lib)] internal static extern int TessBaseAPIRecognize(IntPtr api, IntPtr monitor);
        [DllImport(Lib)] internal static extern IntPtr TessBaseAPIGetUTF8Text(IntPtr api);
        [DllImport(Lib)] internal static extern int TessBaseAPIMeanTextConf(IntPtr api);
        [DllImport(Lib)] internal static extern void TessDeleteText(IntPtr text);
        [DllImport(Lib)] internal static extern void TessBaseAPIClear(IntPtr api);
    }

    /// <summary>An image as 32-bit pixels, ready for the engine.</summary>
    public class Pix
    {
        internal byte[] Data;
        internal int Width;
        internal int Height;
    }

    public class BitmapToPixConverter
    {
        public Pix Convert(Bitmap img)
        {
            var rect = new Rectangle(0, 0, img.Width, img.Height);
            using (var copy = img.Clone(rect, PixelFormat.Format32bppArgb))
            {
                BitmapData bits = copy.LockBits(rect, ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                try
                {
                    var pix = new Pix { Width = img.Width, Height = img.Height, Data = new byte[img.Width * img.Height * 4] };
                    for (int y = 0; y < img.Height; y++)
                    {
                        // BGRA in memory; the engine reads RGBA.
                        byte[] row = new byte[img.Width * 4];
                        Marshal.Copy(bits.Scan0 + y * bits.Stride, row, 0, row.Length);
                        for (int x = 0; x < row.Length; x += 4)
                        {
                            pix.Data[y * row.Length + x] = row[x + 2];
                            pix.Data[y * row.Length + x + 1] = row[x + 1];
                            pix.Data[y * row.Length + x + 2] = row[x];
                            pix.Data[y * row.Length + x + 3] = row[x + 3];
                        }
                    }
                    return pix;
                }
                finally
                {
                    copy.UnlockBits(bits);
                }
            }
        }
    }

    public class TesseractEngine : IDisposable
    {
        private IntPtr handle;

        public TesseractEngine(string datapath, string language, EngineMode engineMode)
        {
            handle = Native.TessBaseAPICreate();
            if (Native.TessBaseAPIInit2(handle, datapath, language, (int)engineMode) != 0)
            {
                Dispose();
                throw new TesseractException("Failed to initialise tesseract engine.");
            }
        }

        public bool SetVariable(string name, string value)
        {
            return Native.TessBaseAPISetVariable(handle, name, value) != 0;
        }

        public bool SetVariable(string name, int value)
        {
            return SetVariable(name, value.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        public Page Process(Pix image)
        {
            Native.TessBaseAPISetImage(handle, image.Data, image.Width, image.Height, 4, image.Width * 4);
            if (Native.TessBaseAPIRecognize(handle, IntPtr.Zero) != 0)
                throw new InvalidOperationException("Recognition failed.");
            return new Page(handle);
        }

        public void Dispose()
        {
            if (handle != IntPtr.Zero)
                Native.TessBaseAPIDelete(handle);
            handle = IntPtr.Zero;
        }
    }

    public class Page : IDisposable
    {
        private IntPtr handle;

        internal Page(IntPtr api)
        {
            handle = api;
        }

        public string GetText()
        {
            IntPtr text = Native.TessBaseAPIGetUTF8Text(handle);
            if (text == IntPtr.Zero)
                return "";
            int length = 0;
            while (Marshal.ReadByte(text, length) != 0)
                length++;
            byte[] bytes = new byte[length];
            Marshal.Copy(text, bytes, 0, length);
            Native.TessDeleteText(text);
            return System.Text.Encoding.UTF8.GetString(bytes);
        }

        public float GetMeanConfidence()
        {
            return Native.TessBaseAPIMeanTextConf(handle) / 100f;
        }

        public void Dispose()
        {
            Native.TessBaseAPIClear(handle);
        }
    }

    public class TesseractException : Exception
    {
        public TesseractException(string message) : base(message)
        {
        }
    }
}
