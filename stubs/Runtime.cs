// Stand-in for Unity's runtime classes (Application, Input, Screen, PlayerPrefs, Debug, WaitForSeconds,
// RequireComponent, KeyCode, RuntimePlatform): what the game's scripts call. Log lines go to standard output.
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace UnityEngine
{
	public enum KeyCode
	{
		Escape = 27
	}

	public enum RuntimePlatform
	{
		LinuxPlayer,
		Android
	}

	public static class Application
	{
		internal static int levelToLoad = -1;

		public static int loadedLevel { get; internal set; }

		public static RuntimePlatform platform { get; internal set; }

		public static string persistentDataPath { get { return Path.Combine (Path.GetTempPath (), "petdoctor"); } }

		public static void LoadLevel (int index)
		{
			levelToLoad = index;
		}

		public static void OpenURL (string url)
		{
			Debug.Log ("OpenURL " + url);
		}

		public static void Quit ()
		{
			PlayerLoop.quit = true;
		}

		/// <summary>
		/// Writes a blank PNG of the fixed screen size into persistentDataPath instead of capturing
		/// the rendered frame as Unity does.
		/// </summary>
		public static void CaptureScreenshot (string filename)
		{
			Directory.CreateDirectory (persistentDataPath);
			File.WriteAllBytes (Path.Combine (persistentDataPath, filename), BlankPng (Screen.width, Screen.height));
		}

		static byte[] BlankPng (int width, int height)
		{
			MemoryStream pixels = new MemoryStream ();
			using (ZLibStream z = new ZLibStream (pixels, CompressionLevel.Optimal, true))
				for (int row = 0; row < height; row++)
					z.Write (new byte[1 + width * 3]);
			byte[] header = new byte[13];
			BinaryPrimitives.WriteInt32BigEndian (header, width);
			BinaryPrimitives.WriteInt32BigEndian (header.AsSpan (4), height);
			header [8] = 8;
			header [9] = 2;
			MemoryStream png = new MemoryStream ();
			png.Write (new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
			Chunk (png, "IHDR", header);
			Chunk (png, "IDAT", pixels.ToArray ());
			Chunk (png, "IEND", new byte[0]);
			return png.ToArray ();
		}

		static void Chunk (Stream png, string type, byte[] data)
		{
			byte[] body = new byte[4 + data.Length];
			Encoding.ASCII.GetBytes (type).CopyTo (body, 0);
			data.CopyTo (body, 4);
			byte[] number = new byte[4];
			BinaryPrimitives.WriteInt32BigEndian (number, data.Length);
			png.Write (number);
			png.Write (body);
			BinaryPrimitives.WriteUInt32BigEndian (number, Crc (body));
			png.Write (number);
		}

		static uint Crc (byte[] data)
		{
			uint crc = 0xFFFFFFFF;
			foreach (byte b in data) {
				crc ^= b;
				for (int bit = 0; bit < 8; bit++)
					crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
			}
			return ~crc;
		}
	}

	public static class Input
	{
		internal static HashSet<KeyCode> held = new HashSet<KeyCode> ();

		public static Vector3 mousePosition { get; internal set; }

		public static bool GetKey (KeyCode key)
		{
			return held.Contains (key);
		}
	}

	public static class Screen
	{
		public static bool showCursor { get; set; } = true;

		/// <summary>
		/// The screen size is fixed at 800 by 480, where Unity reports the real display size.
		/// </summary>
		public static int width { get { return 800; } }

		public static int height { get { return 480; } }
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Values live only in memory and are cleared by PlayerLoop.Reset, unlike Unity, which
		/// keeps them between runs.
		/// </summary>
		internal static Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static void SetInt (string key, int value)
		{
			ints [key] = value;
		}

		public static int GetInt (string key)
		{
			return ints.TryGetValue (key, out int value) ? value : 0;
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class RequireComponent : Attribute
	{
		internal Type type;

		public RequireComponent (Type requiredComponent)
		{
			type = requiredComponent;
		}
	}
}
