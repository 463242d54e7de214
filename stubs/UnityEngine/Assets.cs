// Stand-in for the Unity engine (not Unity's code): textures, sprites, text assets and Resources.
// Pictures are decoded and encoded with StbImageSharp / StbImageWriteSharp; Resources reads the
// files under Host.ResourcesPath (src/Resources).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using StbImageSharp;
using StbImageWriteSharp;

namespace UnityEngine
{
    public enum TextureFormat { ARGB32 = 5, RGB24 = 3, RGBA32 = 4 }

    public class Texture : Object
    {
        public virtual int width { get; protected set; }
        public virtual int height { get; protected set; }
    }

    /// <summary>Pixels kept as RGBA bytes, the bottom row first as in Unity.</summary>
    public class Texture2D : Texture
    {
        byte[] pikseli;

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
            pikseli = new byte[width * height * 4];
        }
        public Texture2D(int width, int height, TextureFormat format, bool mipChain) : this(width, height) { }

        public bool LoadImage(byte[] data)
        {
            try
            {
                ImageResult slika = ImageResult.FromMemory(data, StbImageSharp.ColorComponents.RedGreenBlueAlpha);
                width = slika.Width;
                height = slika.Height;
                pikseli = Obrni(slika.Data, width, height);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public byte[] EncodeToPNG()
        {
            using var izlaz = new MemoryStream();
            new ImageWriter().WritePng(Obrni(pikseli, width, height), width, height, StbImageWriteSharp.ColorComponents.RedGreenBlueAlpha, izlaz);
            return izlaz.ToArray();
        }

        public Color[] GetPixels() => GetPixels(0, 0, width, height);
        public Color[] GetPixels(int x, int y, int blockWidth, int blockHeight)
        {
            var boje = new Color[blockWidth * blockHeight];
            for (int j = 0; j < blockHeight; j++)
                for (int i = 0; i < blockWidth; i++)
                {
                    int p = ((y + j) * width + x + i) * 4;
                    boje[j * blockWidth + i] = new Color(pikseli[p] / 255f, pikseli[p + 1] / 255f, pikseli[p + 2] / 255f, pikseli[p + 3] / 255f);
                }
            return boje;
        }

        public void SetPixels(Color[] colors)
        {
            for (int i = 0; i < colors.Length && i < width * height; i++)
            {
                pikseli[i * 4] = Bajt(colors[i].r);
                pikseli[i * 4 + 1] = Bajt(colors[i].g);
                pikseli[i * 4 + 2] = Bajt(colors[i].b);
                pikseli[i * 4 + 3] = Bajt(colors[i].a);
            }
        }

        public void Apply() { }

        static byte Bajt(float f) => (byte)Math.Round(Mathf.Clamp01(f) * 255);

        /// <summary>Turns rows upside down (image files start at the top row, Unity at the bottom).</summary>
        static byte[] Obrni(byte[] izvor, int w, int h)
        {
            var rez = new byte[w * h * 4];
            for (int red = 0; red < h; red++)
                Array.Copy(izvor, red * w * 4, rez, (h - 1 - red) * w * 4, w * 4);
            return rez;
        }
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        public Rect textureRect => rect;
        public float pixelsPerUnit { get; private set; } = 100;

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit = 100) =>
            new Sprite { texture = texture, rect = rect, pixelsPerUnit = pixelsPerUnit, name = texture?.name ?? "" };
    }

    public class TextAsset : Object
    {
        public string text { get; internal set; }
        public override string ToString() => text;
    }

    public static class Resources
    {
        static readonly Dictionary<string, Object> ucitano = new Dictionary<string, Object>();

        public static Object Load(string path) => Load(path, typeof(Object));
        public static T Load<T>(string path) where T : Object => Load(path, typeof(T)) as T;

        public static Object Load(string path, Type systemTypeInstance)
        {
            string kljuc = path + "|" + systemTypeInstance.Name;
            if (ucitano.TryGetValue(kljuc, out Object o)) return o;
            string dir = Path.Combine(Host.ResourcesPath, Path.GetDirectoryName(path) ?? "");
            string fajl = Directory.Exists(dir)
                ? Directory.GetFiles(dir).FirstOrDefault(f => Path.GetFileNameWithoutExtension(f) == Path.GetFileName(path))
                : null;
            o = fajl == null ? null : Napravi(fajl, systemTypeInstance);
            if (o != null) ucitano[kljuc] = o;
            return o;
        }

        public static T[] LoadAll<T>(string path) where T : Object
        {
            string dir = Path.Combine(Host.ResourcesPath, path);
            if (!Directory.Exists(dir)) return new T[0];
            return Directory.GetFiles(dir).OrderBy(f => f)
                .Select(f => Load(Path.Combine(path, Path.GetFileNameWithoutExtension(f)), typeof(T)) as T)
                .Where(o => o != null).ToArray();
        }

        static Object Napravi(string fajl, Type tip)
        {
            string ime = Path.GetFileNameWithoutExtension(fajl);
            string ext = Path.GetExtension(fajl).ToLowerInvariant();
            if (ext == ".png" || ext == ".jpg" || ext == ".jpeg")
            {
                var tex = new Texture2D(2, 2) { name = ime };
                tex.LoadImage(File.ReadAllBytes(fajl));
                if (tip == typeof(Sprite))
                    return Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), new Vector2(0.5f, 0.5f));
                return tip.IsAssignableFrom(typeof(Texture2D)) ? tex : null;
            }
            if (tip.IsAssignableFrom(typeof(TextAsset)))
                return new TextAsset { name = ime, text = File.ReadAllText(fajl) };
            return null;
        }
    }
}
