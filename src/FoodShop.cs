using UnityEngine;
using System;

/// <summary>
/// Frizider (ekran 9): energija svake hrane i tabovi sa vrstama hrane, od kojih se vidi jedan.
/// </summary>
public class FoodShop : MonoBehaviour
{
	[Serializable]
	public class KolonaHrane
	{
		public int[] energija;
	}

	// Drinks, Fast, Fruits, Meals, Sweet, Veggies
	public KolonaHrane[] kolone;
	public GameObject[] tipoviHrane;
	public KontrolaHraneNova kontrolaHrane;

	public int VratiEnergijuTrenutneHrane(int kolona, int hrana)
	{
		return kolone[kolona].energija[hrana];
	}

	public void UpaliTipHraneRandom(string tip)
	{
		if (tip == "random")
		{
			int izabran = UnityEngine.Random.Range(0, tipoviHrane.Length);
			for (int i = 0; i < tipoviHrane.Length; i++)
			{
				tipoviHrane[i].SetActive(i == izabran);
			}
		}
	}

	/// <summary>
	/// Za odgledan video igrac dobija jos jednu hranu iz kuhinje one vrste ciji je tab upaljen.
	/// </summary>
	public void OdgledaoVideoZaHranu()
	{
		for (int i = 0; i < tipoviHrane.Length; i++)
		{
			if (tipoviHrane[i].activeSelf)
			{
				kontrolaHrane.DodajHranu(i);
			}
		}
	}
}
