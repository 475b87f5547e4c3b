// Stand-in for UnityEngine's asset types: Texture, Texture2D (PNG/JPEG decoding with StbImageSharp), RenderTexture,
// Sprite, Material, Shader, ShaderVariantCollection, AudioClip, Font, Mesh, RectOffset.
using System;
using System.Collections.Generic;
using System.Text;
using StbImageSharp;

namespace UnityEngine
{
    public enum TextureFormat { RGB24, RGBA32, ARGB32 }

    public class Texture : Object
    {
        internal int w, h;
        public virtual int width { get { return w; } set { w = value; } }
        public virtual int height { get { return h; } set { h = value; } }
    }

    public class Texture2D : Texture
    {
        Color32[] pixels;

        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }
        public Texture2D(int width, int height, TextureFormat format, bool mipmap)
        {
            w = width; h = height;
            pixels = new Color32[Math.Max(0, width * height)];
        }

        internal static bool IsImage(byte[] data)
        {
            return data != null && data.Length > 8 &&
                ((data[0] == 0x89 && data[1] == 'P' && data[2] == 'N' && data[3] == 'G') || (data[0] == 0xFF && data[1] == 0xD8 && data[2] == 0xFF));
        }

        /// Decodes a PNG or JPEG into this texture (rows bottom-up, as Unity keeps them). Data that isn't one, or that
        /// the decoder can't read, leaves the texture as it was and gives false.
        public bool LoadImage(byte[] data)
        {
            if (!IsImage(data)) return false;
            ImageResult img;
            try { img = ImageResult.FromMemory(data, ColorComponents.RedGreenBlueAlpha); }
            catch (Exception) { return false; }   // damaged image data
            w = img.Width; h = img.Height;
            pixels = new Color32[w * h];
            byte[] d = img.Data;
            for (int y = 0; y < h; y++)
            {
                int src = (h - 1 - y) * w * 4, dst = y * w;
                for (int x = 0; x < w; x++, src += 4)
                    pixels[dst + x] = new Color32(d[src], d[src + 1], d[src + 2], d[src + 3]);
            }
            return true;
        }
        /// PNG of the pixels (RGBA, 8 bits, no filtering), rows top-down as PNG keeps them.
        public byte[] EncodeToPNG()
        {
            var raw = new System.IO.MemoryStream();
            using (var z = new System.IO.Compression.ZLibStream(raw, System.IO.Compression.CompressionLevel.Fastest, true))
                for (int y = h - 1; y >= 0; y--)
                {
                    z.WriteByte(0);
                    for (int x = 0; x < w; x++) { Color32 c = pixels[y * w + x]; z.WriteByte(c.r); z.WriteByte(c.g); z.WriteByte(c.b); z.WriteByte(c.a); }
                }
            var png = new System.IO.MemoryStream();
            png.Write(new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A }, 0, 8);
            var ihdr = new byte[13];
            BE(ihdr, 0, (uint)w); BE(ihdr, 4, (uint)h); ihdr[8] = 8; ihdr[9] = 6;
            Chunk(png, "IHDR", ihdr);
            Chunk(png, "IDAT", raw.ToArray());
            Chunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }
        static void BE(byte[] b, int at, uint v) { b[at] = (byte)(v >> 24); b[at + 1] = (byte)(v >> 16); b[at + 2] = (byte)(v >> 8); b[at + 3] = (byte)v; }
        static void Chunk(System.IO.Stream s, string type, byte[] data)
        {
            var buf = new byte[data.Length + 12];
            BE(buf, 0, (uint)data.Length);
            Encoding.ASCII.GetBytes(type, 0, 4, buf, 4);
            Array.Copy(data, 0, buf, 8, data.Length);
            uint crc = 0xFFFFFFFF;
            for (int i = 4; i < 8 + data.Length; i++)
            {
                crc ^= buf[i];
                for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
            }
            BE(buf, 8 + data.Length, ~crc);
            s.Write(buf, 0, buf.Length);
        }

        public Color32[] GetPixels32() { return (Color32[])pixels.Clone(); }
        public void SetPixels(Color[] colors) { for (int i = 0; i < pixels.Length && i < colors.Length; i++) pixels[i] = colors[i]; }
        /// <summary>
        /// Does nothing here because the pixels live only in this array and are already visible to
        /// GetPixels32 and EncodeToPNG; Unity uploads the changed pixels to the GPU on Apply.
        /// </summary>
        public void Apply() { }
        /// There is no rendered frame here: the pixels read are blank.
        public void ReadPixels(Rect source, int destX, int destY)
        {
            for (int j = 0; j < (int)source.height; j++)
                for (int i = 0; i < (int)source.width; i++)
                    if (destX + i < w && destY + j < h) pixels[(destY + j) * w + destX + i] = new Color32(0, 0, 0, 255);
        }
    }

    public class RenderTexture : Texture
    {
        public static RenderTexture active { get; set; }
        /// <summary>
        /// The depth argument is ignored and no buffer is made, unlike Unity, which creates a
        /// render target with a depth buffer of that many bits.
        /// </summary>
        public RenderTexture(int width, int height, int depth) { w = width; h = height; }
    }

    public sealed class Sprite : Object
    {
        public Rect rect { get; private set; }
        /// <summary>
        /// Keeps only the rect and the texture's name; the pivot and the texture itself are
        /// dropped, whereas a Unity sprite holds both.
        /// </summary>
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            return new Sprite { rect = rect, name = texture != null ? texture.name : "" };
        }
    }

    public class Shader : Object
    {
        /// <summary>
        /// Empty in this stub; Unity compiles and warms up every loaded shader here.
        /// </summary>
        public static void WarmupAllShaders() { }
    }

    public sealed class ShaderVariantCollection : Object
    {
        /// <summary>
        /// Empty in this stub; Unity prewarms the collection's shader variants.
        /// </summary>
        public void WarmUp() { }
    }

    /// Keeps the texture offsets and scales set on it, by texture name.
    public class Material : Object
    {
        readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
        readonly Dictionary<string, Vector2> scales = new Dictionary<string, Vector2>();
        public Texture mainTexture { get; set; }
        public void SetTextureOffset(string name, Vector2 value) { offsets[name] = value; }
        public Vector2 GetTextureOffset(string name) { return offsets.TryGetValue(name, out Vector2 v) ? v : Vector2.zero; }
        public void SetTextureScale(string name, Vector2 value) { scales[name] = value; }
        public Vector2 GetTextureScale(string name) { return scales.TryGetValue(name, out Vector2 v) ? v : new Vector2(1f, 1f); }
    }

    /// A clip is only recorded here (Microphone): mono, the samples it was recorded with.
    public sealed class AudioClip : Object
    {
        public delegate void PCMReaderCallback(float[] data);
        public delegate void PCMSetPositionCallback(int position);
        readonly float[] data;
        internal AudioClip(float[] data, int frequency) { this.data = data; this.frequency = frequency; }
        public int samples { get { return data.Length; } }
        public int channels { get { return 1; } }
        public int frequency { get; private set; }
        public bool GetData(float[] buffer, int offsetSamples)
        {
            Array.Clear(buffer, 0, buffer.Length);
            Array.Copy(data, offsetSamples, buffer, 0, Math.Max(0, Math.Min(buffer.Length, data.Length - offsetSamples)));
            return true;
        }
    }

    public sealed class Font : Object
    {
        public delegate void FontTextureRebuildCallback();
    }

    public sealed class Mesh : Object
    {
        public Vector2[] uv { get; set; } = new Vector2[0];
    }

    public class RectOffset { }
}
