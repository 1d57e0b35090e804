// Stand-in for the Unity engine (data): PlayerPrefs in a text file, Resources from disk, assets, PNG encoding, screenshots.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace UnityEngine
{
	/// <summary>
	/// Kept in &lt;persistentDataPath&gt;/PlayerPrefs.txt, one key=value a line; read at first use, written by Save.
	/// </summary>
	public static class PlayerPrefs
	{
		static SortedDictionary<string, string> vrednosti;

		static string Fajl()
		{
			return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");
		}

		static SortedDictionary<string, string> Vrednosti()
		{
			if (vrednosti == null)
			{
				vrednosti = new SortedDictionary<string, string>(StringComparer.Ordinal);
				if (File.Exists(Fajl()))
				{
					foreach (string linija in File.ReadAllLines(Fajl()))
					{
						int i = linija.IndexOf('=');
						if (i > 0)
							vrednosti[linija.Substring(0, i)] = linija.Substring(i + 1);
					}
				}
			}
			return vrednosti;
		}

		internal static void Zaboravi()
		{
			vrednosti = null;
		}

		public static int GetInt(string key)
		{
			return GetInt(key, 0);
		}

		/// <summary>
		/// Reads any stored text that parses as an integer, so a value saved with SetString counts
		/// too, whereas Unity keeps ints and strings apart and would give the default.
		/// </summary>
		public static int GetInt(string key, int defaultValue)
		{
			string tekst;
			int broj;
			if (Vrednosti().TryGetValue(key, out tekst) && int.TryParse(tekst, NumberStyles.Integer, CultureInfo.InvariantCulture, out broj))
				return broj;
			return defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			Vrednosti()[key] = value.ToString(CultureInfo.InvariantCulture);
		}

		public static string GetString(string key)
		{
			return GetString(key, "");
		}

		public static string GetString(string key, string defaultValue)
		{
			string tekst;
			return Vrednosti().TryGetValue(key, out tekst) ? tekst : defaultValue;
		}

		public static void SetString(string key, string value)
		{
			Vrednosti()[key] = value;
		}

		public static bool HasKey(string key)
		{
			return Vrednosti().ContainsKey(key);
		}

		public static void DeleteKey(string key)
		{
			Vrednosti().Remove(key);
		}

		public static void Save()
		{
			StringBuilder sb = new StringBuilder();
			foreach (KeyValuePair<string, string> par in Vrednosti())
				sb.Append(par.Key).Append('=').Append(par.Value).Append('\n');
			Directory.CreateDirectory(Application.persistentDataPath);
			File.WriteAllText(Fajl(), sb.ToString());
		}
	}

	/// <summary>
	/// Reads &lt;app folder&gt;/Resources/&lt;path&gt;.xml/.txt as TextAsset and .png as Texture2D; null when there is no file.
	/// </summary>
	public static class Resources
	{
		public static Object Load(string path)
		{
			string osnova = Path.Combine(AppContext.BaseDirectory, "Resources", path);
			foreach (string nastavak in new[] { ".xml", ".txt" })
			{
				if (File.Exists(osnova + nastavak))
				{
					TextAsset tekst = new TextAsset();
					tekst.text = File.ReadAllText(osnova + nastavak);
					tekst.name = Path.GetFileName(path);
					return tekst;
				}
			}
			if (File.Exists(osnova + ".png"))
			{
				byte[] zaglavlje = new byte[24];
				using (FileStream f = File.OpenRead(osnova + ".png"))
					f.ReadExactly(zaglavlje, 0, 24);
				// Only the size is taken, read big-endian from header bytes 16 to 23 of the PNG;
				// no pixels are loaded, unlike Unity.
				Texture2D slika = new Texture2D(CitajBroj(zaglavlje, 16), CitajBroj(zaglavlje, 20));
				slika.name = Path.GetFileName(path);
				return slika;
			}
			return null;
		}

		/// <summary>
		/// Does nothing, while Unity unloads assets that are no longer referenced.
		/// </summary>
		public static void UnloadUnusedAssets()
		{
		}

		static int CitajBroj(byte[] b, int i)
		{
			return (b[i] << 24) | (b[i + 1] << 16) | (b[i + 2] << 8) | b[i + 3];
		}
	}

	public class TextAsset : Object
	{
		public string text { get; internal set; }

		public override string ToString()
		{
			return text;
		}
	}

	public enum TextureFormat { RGB24, RGBA32, ARGB32 }

	public class Texture : Object
	{
		public int width { get; internal set; }
		public int height { get; internal set; }
	}

	public class Texture2D : Texture
	{
		TextureFormat format;

		public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true)
		{
		}

		public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain)
		{
			this.width = width;
			this.height = height;
			format = textureFormat;
		}

		/// <summary>
		/// A valid PNG of the texture's size, every pixel 0 (RGB for RGB24, else RGBA).
		/// </summary>
		public byte[] EncodeToPNG()
		{
			int kanali = format == TextureFormat.RGB24 ? 3 : 4;
			MemoryStream png = new MemoryStream();
			png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });

			byte[] ihdr = new byte[13];
			UpisiBroj(ihdr, 0, width);
			UpisiBroj(ihdr, 4, height);
			ihdr[8] = 8;
			ihdr[9] = (byte)(kanali == 3 ? 2 : 6);
			Komad(png, "IHDR", ihdr);

			MemoryStream podaci = new MemoryStream();
			using (ZLibStream z = new ZLibStream(podaci, CompressionLevel.Optimal, true))
			{
				byte[] red = new byte[1 + width * kanali];
				for (int i = 0; i < height; i++)
					z.Write(red, 0, red.Length);
			}
			Komad(png, "IDAT", podaci.ToArray());
			Komad(png, "IEND", new byte[0]);
			return png.ToArray();
		}

		static void UpisiBroj(byte[] b, int i, int v)
		{
			b[i] = (byte)(v >> 24);
			b[i + 1] = (byte)(v >> 16);
			b[i + 2] = (byte)(v >> 8);
			b[i + 3] = (byte)v;
		}

		static void Komad(Stream s, string tip, byte[] podaci)
		{
			byte[] telo = new byte[4 + podaci.Length];
			Encoding.ASCII.GetBytes(tip, 0, 4, telo, 0);
			Array.Copy(podaci, 0, telo, 4, podaci.Length);
			byte[] broj = new byte[4];
			UpisiBroj(broj, 0, podaci.Length);
			s.Write(broj);
			s.Write(telo);
			UpisiBroj(broj, 0, (int)Crc(telo));
			s.Write(broj);
		}

		static uint[] tabela;

		static uint Crc(byte[] b)
		{
			if (tabela == null)
			{
				tabela = new uint[256];
				for (uint n = 0; n < 256; n++)
				{
					uint c = n;
					for (int k = 0; k < 8; k++)
						c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1;
					tabela[n] = c;
				}
			}
			uint crc = 0xFFFFFFFF;
			foreach (byte x in b)
				crc = tabela[(crc ^ x) & 0xFF] ^ (crc >> 8);
			return crc ^ 0xFFFFFFFF;
		}
	}

	public class Material : Object
	{
		Dictionary<string, Texture> teksture = new Dictionary<string, Texture>();

		public Texture mainTexture { get; set; }

		public Color color { get; set; } = Color.white;

		public void SetTexture(string name, Texture value)
		{
			if (name == "_MainTex")
				mainTexture = value;
			else
				teksture[name] = value;
		}
	}

	public class Font : Object
	{
	}

	public class Sprite : Object
	{
	}

	public static class ScreenCapture
	{
		/// <summary>
		/// The renderer's stand-in: a blank PNG of the screen's size (a relative path goes under persistentDataPath).
		/// </summary>
		public static void CaptureScreenshot(string filename)
		{
			string putanja = Path.IsPathRooted(filename) ? filename : Path.Combine(Application.persistentDataPath, filename);
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(putanja)));
			// The file is written at once, but Unity writes it at the end of the frame, so there
			// it appears later.
			File.WriteAllBytes(putanja, new Texture2D(Screen.width, Screen.height).EncodeToPNG());
		}
	}
}
