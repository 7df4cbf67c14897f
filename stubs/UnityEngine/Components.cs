// Stand-in for the Unity 4 engine: cameras, sound, animation, renderers, textures and materials.
// Sound, animation and visibility changes print what happens, as a player would see and hear it.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		/// <summary>
		/// Any Camera found counts here, whereas Unity's Camera.main is the first enabled camera
		/// tagged MainCamera.
		/// </summary>
		public static Camera main { get { return FindObjectOfType<Camera>(); } }
	}

	public class AudioSource : Behaviour
	{
		bool playing;
		float started, pausedAt;
		/// <summary>
		/// With no clip, a sound here plays until Pause or Stop, and its time grows without end. In
		/// Unity, a sound that isn't looping stops at the clip's end and isPlaying turns false.
		/// </summary>
		public bool isPlaying { get { return playing; } }
		public float time { get { return playing ? Time.time - started : pausedAt; } }

		/// <summary>Play resumes a paused sound where it stopped, as in Unity 4.</summary>
		public void Play()
		{
			started = Time.time - pausedAt;
			playing = true;
			Console.WriteLine("sound " + name + ": play at " + pausedAt.ToString("0.00"));
		}
		public void Pause()
		{
			pausedAt = time;
			playing = false;
			Console.WriteLine("sound " + name + ": pause at " + pausedAt.ToString("0.00"));
		}
		public void Stop()
		{
			playing = false;
			pausedAt = 0;
			Console.WriteLine("sound " + name + ": stop");
		}
	}

	public class AnimationClip : Object { }

	public class AnimationState
	{
		public string name;
		public float time;
		public bool enabled;
	}

	public class Animation : Behaviour
	{
		readonly List<AnimationState> states = new List<AnimationState>();
		public AnimationState this[string name] { get { return states.FirstOrDefault(s => s.name == name); } }

		public void AddClip(AnimationClip clip, string newName) { states.Add(new AnimationState { name = newName }); }

		/// <summary>Plays the default (first) clip from its current time.</summary>
		public bool Play()
		{
			if (states.Count == 0) return false;
			states[0].enabled = true;
			Console.WriteLine("animation " + name + ": play " + states[0].name + " at " + states[0].time.ToString("0.00"));
			return true;
		}
		/// <summary>Stops every clip and rewinds it.</summary>
		public void Stop()
		{
			foreach (AnimationState s in states) { s.enabled = false; s.time = 0; }
			Console.WriteLine("animation " + name + ": stop");
		}
		internal void Advance(float dt)
		{
			foreach (AnimationState s in states) if (s.enabled) s.time += dt;
		}
	}

	public class Renderer : Component
	{
		bool mEnabled = true;
		public bool enabled
		{
			get { return mEnabled; }
			set
			{
				if (value != mEnabled) Console.WriteLine("renderer " + name + ": " + (value ? "shown" : "hidden"));
				mEnabled = value;
			}
		}
	}
	public class MeshRenderer : Renderer { }
	public class MeshFilter : Component { }
	public class Collider : Component { public bool enabled = true; }
	public class BoxCollider : Collider { }

	public class GUIElement : Behaviour { }
	public class GUITexture : GUIElement
	{
		public Rect pixelInset;
		public Texture texture;
	}

	public class Texture : Object
	{
		public int width { get; set; }
		public int height { get; set; }
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
		/// <summary>
		/// The format and mipmap arguments are ignored here; in Unity they set the pixel format and
		/// whether mip levels are made.
		/// </summary>
		public Texture2D(int width, int height, TextureFormat format, bool mipmap) : this(width, height) { }

		/// <summary>The stand-in renders nothing, so the screen read back is blank.</summary>
		public void ReadPixels(Rect source, int destX, int destY) { }
		public void Apply() { }

		/// <summary>A real PNG of the texture's size: RGB, all black.</summary>
		public byte[] EncodeToPNG()
		{
			MemoryStream raw = new MemoryStream();
			using (ZLibStream z = new ZLibStream(raw, CompressionLevel.Optimal, true))
			{
				byte[] row = new byte[1 + 3 * width];
				for (int y = 0; y < height; y++) z.Write(row, 0, row.Length);
			}
			MemoryStream png = new MemoryStream();
			png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
			byte[] header = new byte[13];
			BigEndian(header, 0, width);
			BigEndian(header, 4, height);
			header[8] = 8; header[9] = 2;
			Chunk(png, "IHDR", header);
			Chunk(png, "IDAT", raw.ToArray());
			Chunk(png, "IEND", new byte[0]);
			return png.ToArray();
		}

		static void BigEndian(byte[] b, int at, int v)
		{
			b[at] = (byte)(v >> 24); b[at + 1] = (byte)(v >> 16); b[at + 2] = (byte)(v >> 8); b[at + 3] = (byte)v;
		}

		static void Chunk(Stream s, string type, byte[] data)
		{
			byte[] buf = new byte[4 + data.Length];
			System.Text.Encoding.ASCII.GetBytes(type, 0, 4, buf, 0);
			Array.Copy(data, 0, buf, 4, data.Length);
			uint crc = 0xFFFFFFFF;
			foreach (byte b in buf)
			{
				crc ^= b;
				for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
			}
			byte[] n = new byte[4];
			BigEndian(n, 0, data.Length);
			s.Write(n, 0, 4);
			s.Write(buf, 0, buf.Length);
			BigEndian(n, 0, (int)~crc);
			s.Write(n, 0, 4);
		}
	}

	public class Material : Object
	{
		Texture mTexture;
		public Texture mainTexture
		{
			get { return mTexture; }
			set { mTexture = value; Console.WriteLine("material " + name + ": texture " + (value == null ? "none" : value.name)); }
		}
	}
}
