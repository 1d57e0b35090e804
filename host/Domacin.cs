using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The engine's part of the start: loads scene 0, runs frames at a fixed step and carries out the
/// commands (tap, drag, hold, send, back, pause, wait, screen, quit).
/// </summary>
public static class Domacin
{
	public static void Pokreni(string folder)
	{
		Pokretac.Resetuj();
		Application.persistentDataPath = Path.GetFullPath(folder);
		Directory.CreateDirectory(Application.persistentDataPath);
		Pokretac.Scene[0] = Scena0.Napravi;
		Pokretac.Scene[2] = Scena2.Napravi;
		Pokretac.UcitajScenu(0);
	}

	/// <summary>
	/// The game goes to the background and its PlayerPrefs are saved, as when a phone closes it.
	/// </summary>
	public static void Zavrsi()
	{
		Pokretac.PosaljiPauzu(true);
		PlayerPrefs.Save();
	}

	public static void Frejmovi(float sekunde)
	{
		for (int i = (int)Math.Ceiling(sekunde / Pokretac.Korak - 0.001); i > 0; i--)
		{
			Pokretac.Frejm();
		}
	}

	/// <summary>
	/// Carries out one command line; false for quit.
	/// </summary>
	public static bool Izvrsi(string linija)
	{
		linija = linija.Trim();
		if (linija == "" || linija.StartsWith("#"))
		{
			return true;
		}
		Console.WriteLine("> " + linija);
		string[] delovi = linija.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string ostatak = linija.Substring(delovi[0].Length).Trim();
		try
		{
			Komanda(delovi, ostatak);
		}
		catch (FormatException)
		{
			Console.WriteLine(delovi[0] + ": nije broj u \"" + ostatak + "\"");
		}
		return delovi[0] != "quit";
	}

	static void Komanda(string[] delovi, string ostatak)
	{
		switch (delovi[0])
		{
			case "tap":
				Pritisak(Tacka(ostatak), Tacka(ostatak), 0);
				break;
			case "drag":
				for (int i = 1; i < delovi.Length; i++)
				{
					string od = string.Join(" ", delovi, 1, i), doTacke = string.Join(" ", delovi, i + 1, delovi.Length - i - 1);
					if (Postoji(od) && Postoji(doTacke))
					{
						Pritisak(Tacka(od), Tacka(doTacke), 10);
						return;
					}
				}
				Console.WriteLine("drag: nema tih objekata");
				break;
			case "hold":
				float sekunde = Broj(delovi[delovi.Length - 1]);
				Vector3 tacka = Tacka(string.Join(" ", delovi, 1, delovi.Length - 2));
				Pokretac.Mis(tacka, true, false);
				Pokretac.Frejm();
				Frejmovi(sekunde);
				Pokretac.Mis(tacka, false, true);
				Pokretac.Frejm();
				break;
			case "send":
				Posalji(delovi);
				break;
			case "back":
				Pokretac.Taster(KeyCode.Escape);
				Pokretac.Frejm();
				break;
			case "pause":
				Pokretac.Pauza(Broj(ostatak));
				break;
			case "wait":
				Frejmovi(Broj(ostatak));
				break;
			case "screen":
				Console.Write(Ekran());
				break;
			case "quit":
				break;
			default:
				Console.WriteLine("nepoznata komanda: " + delovi[0]);
				break;
		}
	}

	static float Broj(string tekst)
	{
		return float.Parse(tekst, CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// Press at one point, move over some frames to the other, release a frame later.
	/// </summary>
	static void Pritisak(Vector3 od, Vector3 doTacke, int koraka)
	{
		Pokretac.Mis(od, true, false);
		Pokretac.Frejm();
		for (int i = 1; i <= koraka; i++)
		{
			Pokretac.Mis(od + (doTacke - od) * ((float)i / koraka), false, false);
			Pokretac.Frejm();
		}
		Pokretac.Mis(doTacke, false, true);
		Pokretac.Frejm();
	}

	static bool Postoji(string ime)
	{
		return ime.Length > 0 && (ime.Contains(',') || Objekat(ime) != null);
	}

	/// <summary>
	/// An active object of that name, else any object of it (for a place such as PozicijaUsta).
	/// </summary>
	static GameObject Objekat(string ime)
	{
		return GameObject.Find(ime) ?? Pokretac.SviObjekti().FirstOrDefault(o => o.name == ime);
	}

	/// <summary>
	/// "x,y" is a screen point; a name is the screen point of that object under the camera that sees it.
	/// </summary>
	static Vector3 Tacka(string ime)
	{
		if (ime.Contains(','))
		{
			string[] xy = ime.Split(',');
			return new Vector3(Broj(xy[0]), Broj(xy[1]), 0);
		}
		GameObject objekat = Objekat(ime);
		if (objekat == null)
		{
			Console.WriteLine("nema objekta: " + ime);
			return new Vector3(-1, -1, 0);
		}
		foreach (Camera kamera in Pokretac.SviObjekti().Select(o => o.GetComponent<Camera>()).Where(k => k != null))
		{
			Vector3 tacka = kamera.WorldToScreenPoint(objekat.transform.position);
			if (tacka.x >= 0 && tacka.x <= Screen.width && tacka.y >= 0 && tacka.y <= Screen.height)
			{
				return new Vector3(tacka.x, tacka.y, 0);
			}
		}
		Console.WriteLine("nijedna kamera ne vidi: " + ime);
		return new Vector3(-1, -1, 0);
	}

	/// <summary>
	/// send OBJECT METHOD [ARG ...]: SendMessage with the argument converted to the method's parameter
	/// type; a method with more parameters, or one that returns a value (a query of another script), is
	/// called directly with each argument converted, and its value printed (a list as its items).
	/// Purchases are reported by the store stand-in only.
	/// </summary>
	static void Posalji(string[] delovi)
	{
		for (int i = delovi.Length - 1; i >= 2; i--)
		{
			GameObject objekat = GameObject.Find(string.Join(" ", delovi, 1, i - 1));
			if (objekat == null)
			{
				continue;
			}
			string metoda = delovi[i];
			string[] reci = delovi.Skip(i + 1).ToArray();
			MethodInfo info = objekat.NadjiMetodu(metoda);
			ParameterInfo[] parametri = info == null ? null : info.GetParameters();
			if (metoda == "KupioInApp")
			{
				Console.WriteLine("send: KupioInApp javlja samo prodavnica (the store reports purchases)");
				return;
			}
			if (info != null && parametri.Length == 1 && reci.Length > 1)
			{
				reci = new[] { string.Join(" ", reci) };
			}
			if (info == null || (parametri.Length > 0 && reci.Length != parametri.Length))
			{
				Console.WriteLine("send: " + objekat.name + " nema metodu " + metoda + (info == null ? "" : " sa " + reci.Length + " argumenata"));
				return;
			}
			object[] argumenti = new object[parametri.Length];
			for (int a = 0; a < parametri.Length; a++)
			{
				Type tip = parametri[a].ParameterType;
				try
				{
					argumenti[a] = tip.IsEnum ? Enum.Parse(tip, reci[a]) : Convert.ChangeType(reci[a], tip, CultureInfo.InvariantCulture);
				}
				catch (Exception)
				{
					Console.WriteLine("send: " + metoda + ": \"" + reci[a] + "\" nije " + tip.Name);
					return;
				}
			}
			if (info.ReturnType == typeof(void) && parametri.Length <= 1)
			{
				objekat.SendMessage(metoda, argumenti.Length == 0 ? null : argumenti[0]);
			}
			else
			{
				object vlasnik = typeof(GameObject).GetMethod("GetComponent").MakeGenericMethod(info.DeclaringType).Invoke(objekat, null);
				try
				{
					object vrednost = info.Invoke(vlasnik, argumenti);
					if (info.ReturnType != typeof(void))
					{
						Console.WriteLine("send: " + metoda + " -> " + (vrednost is System.Collections.IEnumerable lista && !(vrednost is string) ? string.Join(", ", lista.Cast<object>()) : vrednost));
					}
				}
				catch (TargetInvocationException e)
				{
					Console.WriteLine("send: " + metoda + ": " + e.InnerException.Message);
				}
			}
			Pokretac.Frejm();
			return;
		}
		Console.WriteLine("send: nema aktivnog objekta");
	}

	/// <summary>
	/// The active objects as an indented tree with their texts, then the sounds playing and the
	/// pet's materials.
	/// </summary>
	public static string Ekran()
	{
		StringBuilder ekran = new StringBuilder();
		foreach (GameObject koren in Pokretac.Koreni())
		{
			Stablo(koren, 0, ekran);
		}
		ekran.Append("Zvuci (volume " + AudioListener.volume + "):");
		foreach (AudioSource zvuk in Pokretac.SviObjekti().Select(o => o.GetComponent<AudioSource>()).Where(z => z != null && z.isPlaying))
		{
			ekran.Append(" " + zvuk.name);
		}
		ekran.AppendLine();
		DressCharacter dress = Pokretac.SviObjekti().Select(o => o.GetComponent<DressCharacter>()).FirstOrDefault(d => d != null);
		if (dress != null)
		{
			foreach (Material materijal in new[] { dress.eyesMat, dress.avatarMatGlava, dress.avatarMatTelo }
				.Concat(dress.catArray.SelectMany(k => Enumerable.Range(0, k.elements.Length).SelectMany(i => new[] { k.elements[i].matHaljina, k.elements[i].matCipele, k.elements[i].matFrizura }))).Where(m => m != null).Distinct())
			{
				ekran.AppendLine("Materijal " + materijal.name + ": " + (materijal.mainTexture != null ? materijal.mainTexture.name : "-") + " " + materijal.color);
			}
		}
		return ekran.ToString();
	}

	static void Stablo(GameObject objekat, int dubina, StringBuilder ekran)
	{
		if (!objekat.activeSelf)
		{
			return;
		}
		ekran.Append(new string(' ', dubina * 2) + objekat.name);
		Text tekst = objekat.GetComponent<Text>();
		if (tekst != null)
		{
			ekran.Append(" \"" + tekst.text + "\"" + (tekst.font != null ? " (" + tekst.font.name + ")" : ""));
		}
		Image slika = objekat.GetComponent<Image>();
		if (slika != null && slika.sprite != null)
		{
			ekran.Append(" [" + slika.sprite.name + "]");
		}
		Animator animator = objekat.GetComponent<Animator>();
		if (animator != null)
		{
			string parametri = string.Join(", ", animator.Parametri.Where(p => !Equals(p.Value, false) && !Equals(p.Value, 0) && !Equals(p.Value, 0f)).Select(p => p.Key + "=" + p.Value));
			if (animator.trenutnoStanje != null || parametri != "")
			{
				ekran.Append(" {" + animator.trenutnoStanje + (parametri != "" ? "; " + parametri : "") + "}");
			}
		}
		if (objekat.transform.localEulerAngles.magnitude > 0)
		{
			ekran.Append(" rot" + objekat.transform.localEulerAngles);
		}
		ekran.AppendLine();
		if (objekat.GetComponent<KontrolaZvuka>() != null)
		{
			return;
		}
		for (int i = 0; i < objekat.transform.childCount; i++)
		{
			Stablo(objekat.transform.GetChild(i).gameObject, dubina + 1, ekran);
		}
	}
}
