// Replaces the PlayerPrefsX helper: bool arrays kept in PlayerPrefs as one string of '1'/'0'.
using UnityEngine;

public class PlayerPrefsX
{
	public static bool[] GetBoolArray(string key, bool defaultValue, int defaultSize)
	{
		if (!PlayerPrefs.HasKey(key))
		{
			bool[] empty = new bool[defaultSize];
			for (int i = 0; i < defaultSize; i++)
				empty[i] = defaultValue;
			return empty;
		}
		string stored = PlayerPrefs.GetString(key);
		bool[] array = new bool[stored.Length];
		for (int i = 0; i < stored.Length; i++)
			array[i] = stored[i] == '1';
		return array;
	}

	public static void SetBoolArray(string key, bool[] array)
	{
		char[] chars = new char[array.Length];
		for (int i = 0; i < array.Length; i++)
			chars[i] = array[i] ? '1' : '0';
		PlayerPrefs.SetString(key, new string(chars));
	}
}
