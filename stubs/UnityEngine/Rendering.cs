// Stand-in for the game engine's rendering and immediate-mode GUI (UnityEngine, Unity 4 API).
// Nothing is drawn: a camera's render fills its target with the background colour, textures keep
// their pixels and encode to real PNG files, and GUI buttons answer the host's presses.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public Color backgroundColor;
		public RenderTexture targetTexture;
		public float aspect = 800 / 480f;
		public float fov = 60;

		public void Render()
		{
			if (targetTexture != null)
				targetTexture.fill = backgroundColor;
		}
	}

	public class Material : Object
	{
		internal readonly Dictionary<string, object> properties = new Dictionary<string, object>();

		/// <summary>A material of a shader that has these properties.</summary>
		public Material(params string[] propertyNames)
		{
			foreach (var p in propertyNames)
				properties[p] = null;
		}

		public Material(Material source)
		{
			name = source.name;
			foreach (var p in source.properties)
				properties[p.Key] = p.Value;
		}

		public bool HasProperty(string property) => properties.ContainsKey(property);
		public void SetTexture(string property, Texture texture) => properties[property] = texture;
		public void SetColor(string property, Color color) => properties[property] = color;
		public Color GetColor(string property) => properties.TryGetValue(property, out var c) && c is Color color ? color : new Color(1, 1, 1);
		public float GetFloat(string property) => properties.TryGetValue(property, out var f) && f is float value ? value : 0;
	}

	public class Renderer : Component
	{
		public Material sharedMaterial;
		Material instance;

		/// <summary>The renderer's own copy of the shared material.</summary>
		public Material material
		{
			get => instance ??= new Material(sharedMaterial);
			set => instance = value;
		}

		/// <summary>
		/// Only the center is set, at the transform's position, with no extent; Unity's bounds
		/// enclose the rendered mesh in world space.
		/// </summary>
		public Bounds bounds => new Bounds { center = transform.position };
	}

	public class Animator : Behaviour { }

	public class Texture : Object
	{
		public int width, height;
	}

	public class RenderTexture : Texture
	{
		internal Color fill;
		public static RenderTexture active;

		public RenderTexture(int width, int height, int depth)
		{
			this.width = width;
			this.height = height;
		}

		public RenderTexture(int width, int height, int depth, RenderTextureFormat format) : this(width, height, depth) { }

		public bool Create() => true;
	}

	public class Texture2D : Texture
	{
		Color[] pixels;

		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
			pixels = new Color[width * height];
		}

		public Texture2D(int width, int height, TextureFormat format, bool mipmap) : this(width, height) { }

		public Texture2D(int width, int height, TextureFormat format, bool mipmap, bool linear) : this(width, height) { }

		/// <summary>Copies from RenderTexture.active.</summary>
		public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps)
		{
			// With no active render texture this writes transparent black, whereas Unity reads
			// from the screen.
			Color fill = RenderTexture.active != null ? RenderTexture.active.fill : new Color(0, 0, 0, 0);
			for (int y = destY; y < Math.Min(height, destY + (int)source.height); y++)
				for (int x = destX; x < Math.Min(width, destX + (int)source.width); x++)
					pixels[y * width + x] = fill;
		}

		public void Apply() { }

		public byte[] EncodeToPNG()
		{
			var raw = new MemoryStream();
			for (int y = height - 1; y >= 0; y--)
			{
				raw.WriteByte(0);
				for (int x = 0; x < width; x++)
				{
					Color c = pixels[y * width + x];
					foreach (float v in new[] { c.r, c.g, c.b, c.a })
						raw.WriteByte((byte)Math.Round(Mathf.Clamp01(v) * 255));
				}
			}
			var data = new MemoryStream();
			using (var z = new ZLibStream(data, CompressionLevel.Optimal, true))
				raw.WriteTo(z);
			var png = new MemoryStream();
			png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
			Chunk(png, "IHDR", BigEndian(width).Concat(BigEndian(height)).Concat(new byte[] { 8, 6, 0, 0, 0 }).ToArray());
			Chunk(png, "IDAT", data.ToArray());
			Chunk(png, "IEND", new byte[0]);
			return png.ToArray();
		}

		/// <summary>Takes the size from the PNG's header.</summary>
		public bool LoadImage(byte[] data)
		{
			if (data == null || data.Length < 24)
				return false;
			// Only width and height are read, from bytes 16 to 23, and every pixel is left
			// transparent black; Unity decodes the image data, PNG or JPG.
			width = (data[16] << 24) | (data[17] << 16) | (data[18] << 8) | data[19];
			height = (data[20] << 24) | (data[21] << 16) | (data[22] << 8) | data[23];
			pixels = new Color[width * height];
			return true;
		}

		static byte[] BigEndian(int v) => new[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v };

		static void Chunk(Stream png, string type, byte[] data)
		{
			byte[] head = System.Text.Encoding.ASCII.GetBytes(type);
			png.Write(BigEndian(data.Length));
			png.Write(head);
			png.Write(data);
			uint crc = 0xFFFFFFFF;
			foreach (byte b in head.Concat(data))
			{
				crc ^= b;
				for (int k = 0; k < 8; k++)
					crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
			}
			png.Write(BigEndian((int)~crc));
		}
	}

	public class GUIText : Behaviour
	{
		public string text;
	}

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
		public Texture texture;
		public bool HitTest(Vector2 position) => pixelInset.Contains(position);
	}

	public class GUIStyle { }

	public static class GUI
	{
		public static Matrix4x4 matrix;
		internal static readonly HashSet<string> pressed = new HashSet<string>();
		internal static readonly Dictionary<int, string> typed = new Dictionary<int, string>();
		static int textFields;

		/// <summary>True on the frame the host presses the button with this text.</summary>
		public static bool Button(Rect position, string text) => pressed.Contains(text);

		/// <summary>What the host typed into the n-th text field of the frame, else the text given.</summary>
		public static string TextField(Rect position, string text) => typed.TryGetValue(++textFields, out var t) ? t : text;

		public static void DrawTexture(Rect position, Texture image) { }

		internal static void EndFrame()
		{
			pressed.Clear();
			typed.Clear();
			textFields = 0;
		}

		/// <summary>The host presses a button for the next frame.</summary>
		public static void Press(string text) => pressed.Add(text);

		public static void Type(int field, string text) => typed[field] = text;
	}

	public static class GUIUtility
	{
		/// <summary>
		/// Does nothing in this stub; Unity rotates GUI.matrix around the pivot.
		/// </summary>
		public static void RotateAroundPivot(float angle, Vector2 pivot) { }
	}
}
