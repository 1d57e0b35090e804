using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as the host does, in a fresh data folder, with the game's static state as in a
/// new process; commands are the host's own.
/// </summary>
public static class Igra
{
	public static StringWriter Izlaz;
	public static string Folder;
	static Dictionary<FieldInfo, object> pocetno;

	/// <summary>
	/// Boots scene 0; the lines are PlayerPrefs.txt written beforehand (key=value).
	/// </summary>
	public static void Pokreni(params string[] prefs)
	{
		Folder = Path.Combine(Path.GetTempPath(), "igra-testovi-" + Environment.ProcessId);
		if (Directory.Exists(Folder))
		{
			Directory.Delete(Folder, true);
		}
		Directory.CreateDirectory(Folder);
		File.WriteAllLines(Path.Combine(Folder, "PlayerPrefs.txt"), prefs);
		Izlaz = new StringWriter();
		Console.SetOut(Izlaz);
		Application.persistentDataPath = Folder;
		if (pocetno == null)
		{
			pocetno = new Dictionary<FieldInfo, object>();
			foreach (Type tip in typeof(Konstante).Assembly.GetTypes().Where(t => !t.ContainsGenericParameters))
			{
				RuntimeHelpers.RunClassConstructor(tip.TypeHandle);
				foreach (FieldInfo polje in tip.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Where(f => !f.IsLiteral && !f.IsInitOnly))
				{
					pocetno[polje] = polje.GetValue(null);
				}
			}
		}
		foreach (KeyValuePair<FieldInfo, object> polje in pocetno)
		{
			polje.Key.SetValue(null, polje.Value);
		}
		Domacin.Pokreni(Folder);
	}

	/// <summary>
	/// Boots and runs until the main scene stands.
	/// </summary>
	public static void GlavnaScena(params string[] prefs)
	{
		Pokreni(prefs);
		Do("wait 4");
		Assert.True(Pokretac.TrenutnaScena == 2, Izlaz.ToString());
	}

	public static void Do(params string[] komande)
	{
		foreach (string komanda in komande)
		{
			Domacin.Izvrsi(komanda);
		}
	}

	public static T Nadji<T>(string ime)
	{
		return GameObject.Find(ime).GetComponent<T>();
	}

	public static bool Aktivan(string ime)
	{
		return GameObject.Find(ime) != null;
	}

	/// <summary>
	/// PlayerPrefs.txt after the game was closed.
	/// </summary>
	public static string Sacuvano()
	{
		Domacin.Zavrsi();
		return File.ReadAllText(Path.Combine(Folder, "PlayerPrefs.txt"));
	}
}
