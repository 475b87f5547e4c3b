// Stand-in for the Unity build of ZXing's BarcodeReader: Decode(Color32[], width, height) takes Unity's
// pixel rows (bottom row first), turns them top row first into RGBA bytes and hands them to ZXing.Net's
// BarcodeReaderGeneric (package ZXing.Net); it returns ZXing.Net's Result, or null when nothing is found.
// ZXing.Net 0.16.11 for .NET has only the generic BarcodeReader<T>, so this name is free.
using UnityEngine;

namespace ZXing
{
    public class BarcodeReader : BarcodeReaderGeneric
    {
        public Result Decode(Color32[] pixels, int width, int height)
        {
            if (pixels == null || width <= 0 || height <= 0 || pixels.Length < width * height) return null;
            var bytes = new byte[width * height * 4];
            for (int y = 0; y < height; y++)
            {
                int src = (height - 1 - y) * width, dst = y * width * 4;
                for (int x = 0; x < width; x++, dst += 4)
                {
                    Color32 c = pixels[src + x];
                    bytes[dst] = c.r;
                    bytes[dst + 1] = c.g;
                    bytes[dst + 2] = c.b;
                    bytes[dst + 3] = c.a;
                }
            }
            return Decode(bytes, width, height, RGBLuminanceSource.BitmapFormat.RGBA32);
        }
    }
}
