// Plain stand-in for Unity's engine (UnityEngine): materials, renderers, textures, the camera and
// terrains. Nothing is drawn here: a screen capture stays blank, though it encodes to a real PNG.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace UnityEngine
{
    public class Material : Object
    {
        readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
        public void SetTextureOffset(string propertyName, Vector2 offset) => offsets[propertyName] = offset;
        public Vector2 GetTextureOffset(string propertyName) => offsets.TryGetValue(propertyName, out var o) ? o : Vector2.zero;
    }

    public class Renderer : Component
    {
        /// <summary>
        /// Every renderer starts with five materials named blank. A Unity renderer has the
        /// materials its asset gives it.
        /// </summary>
        Material[] slots = { Blank(), Blank(), Blank(), Blank(), Blank() };
        public bool enabled = true;

        static Material Blank() => new Material { name = "blank" };

        /// <summary>Hands back a copy, as Unity's does: a change shows once it is assigned back.</summary>
        public Material[] materials
        {
            get => (Material[])slots.Clone();
            set => slots = (Material[])value.Clone();
        }

        public Material material
        {
            get => slots[0];
            set => slots[0] = value;
        }
    }

    public static class RenderSettings
    {
        public static Material skybox;
    }

    public class Texture : Object { }

    public class Texture2D : Texture
    {
        public readonly int width, height;
        public Texture2D(int width, int height) { this.width = width; this.height = height; }

        /// <summary>
        /// This does nothing here, so the texture keeps no pixels. Unity copies the given screen
        /// rectangle into it.
        /// </summary>
        public void ReadPixels(Rect source, int destX, int destY) { }
        public void Apply() { }

        /// <summary>A PNG of the texture's size; its pixels are blank (transparent).</summary>
        public byte[] EncodeToPNG()
        {
            var png = new MemoryStream();
            png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
            var header = new MemoryStream();
            BigEndian(header, width);
            BigEndian(header, height);
            header.Write(new byte[] { 8, 6, 0, 0, 0 });
            Chunk(png, "IHDR", header.ToArray());
            var pixels = new MemoryStream();
            using (var z = new ZLibStream(pixels, CompressionLevel.Optimal, true))
                for (int row = 0; row < height; row++) z.Write(new byte[1 + 4 * width]);
            Chunk(png, "IDAT", pixels.ToArray());
            Chunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }

        static void BigEndian(Stream s, int v) => s.Write(new[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v });

        static void Chunk(Stream s, string type, byte[] data)
        {
            BigEndian(s, data.Length);
            byte[] body = new byte[4 + data.Length];
            Encoding.ASCII.GetBytes(type).CopyTo(body, 0);
            data.CopyTo(body, 4);
            s.Write(body);
            uint crc = 0xFFFFFFFF;
            foreach (byte b in body)
            {
                crc ^= b;
                for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
            }
            BigEndian(s, (int)~crc);
        }
    }

    public class Camera : Behaviour
    {
        /// <summary>The scene's camera tagged "MainCamera", if one is active.</summary>
        public static Camera main => GameObject.FindWithTag("MainCamera")?.GetComponent<Camera>();
    }

    public class SplatPrototype
    {
        public Texture2D texture;
        public Vector2 tileSize;
    }

    public class TerrainData : Object
    {
        public SplatPrototype[] splatPrototypes;
    }

    public class Terrain : Behaviour
    {
        public TerrainData terrainData;

        public static GameObject CreateTerrainGameObject(TerrainData assignTerrain)
        {
            var go = new GameObject("Terrain");
            // Only a Terrain component is added here. Unity's version also adds a TerrainCollider.
            go.AddComponent<Terrain>().terrainData = assignTerrain;
            return go;
        }
    }
}
