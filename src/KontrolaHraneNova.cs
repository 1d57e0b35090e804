using UnityEngine;

/// <summary>
/// Hrana na tanjirima u kuhinji. Koliko je ostalo od svake hrane cuva se u PlayerPrefs
/// ("BrojHrane" + ime hrane, 3 na pocetku).
/// </summary>
public class KontrolaHraneNova : MonoBehaviour
{
	public GameObject[] hrane;
	public GameObject[] prazniTanjiri;
	public Transform red;
	public float korak = 0.75f;

	void Start()
	{
		for (int i = 0; i < hrane.Length; i++)
		{
			PrikaziTanjir(i);
		}
	}

	/// <summary>
	/// Dok te hrane ima, na tanjiru se pojavljuje sledeca; kada je nestane, tanjir ostaje prazan.
	/// </summary>
	public void PojeoHranu(string ime)
	{
		for (int i = 0; i < hrane.Length; i++)
		{
			if (hrane[i].name == ime)
			{
				PlayerPrefs.SetInt("BrojHrane" + ime, PlayerPrefs.GetInt("BrojHrane" + ime, 3) - 1);
				PrikaziTanjir(i);
				hrane[i].transform.GetChild(1).gameObject.SetActive(true);
			}
		}
	}

	/// <summary>
	/// Jos jedna hrana sa tanjira i (za odgledan video); ako je tanjir bio prazan, hrana je opet na njemu.
	/// </summary>
	public void DodajHranu(int i)
	{
		PlayerPrefs.SetInt("BrojHrane" + hrane[i].name, PlayerPrefs.GetInt("BrojHrane" + hrane[i].name, 3) + 1);
		PrikaziTanjir(i);
	}

	void PrikaziTanjir(int i)
	{
		bool ima = PlayerPrefs.GetInt("BrojHrane" + hrane[i].name, 3) > 0;
		hrane[i].SetActive(ima);
		prazniTanjiri[i].SetActive(!ima);
	}

	public void StrelicaLevo()
	{
		red.localPosition = red.localPosition + new Vector3(korak, 0, 0);
	}

	public void StrelicaDesno()
	{
		red.localPosition = red.localPosition - new Vector3(korak, 0, 0);
	}
}
