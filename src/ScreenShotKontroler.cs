using UnityEngine;
using System;
using System.Collections;

public class ScreenShotKontroler : MonoBehaviour
{
	public GameObject[] dugmici;
	public KontrolaProtokaKrozEkrane kontrolaProtoka;

	/// <summary>
	/// Dugmici se sklanjaju za slikanje, slika se snima, galerija se osvezava i nudi se share.
	/// </summary>
	public void Slikaj()
	{
		StartCoroutine("Slikanje");
	}

	IEnumerator Slikanje()
	{
		// Dugmici se sklanjaju frejm kasnije, da soba stigne da vrati pritisnuto dugme.
		yield return null;
		PrikaziDugmice(false);
		yield return null;
		string putanja = Application.persistentDataPath + "/Slika" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".png";
		ScreenCapture.CaptureScreenshot(putanja);
		yield return null;
		PrikaziDugmice(true);
		if (GameObject.Find("Komunikacija") != null)
		{
			GameObject.Find("Komunikacija").SendMessage("OsveziGaleriju", putanja);
		}
		kontrolaProtoka.ShareSlikeDijalog();
	}

	void PrikaziDugmice(bool stanje)
	{
		for (int i = 0; i < dugmici.Length; i++)
		{
			dugmici[i].SetActive(stanje);
		}
	}
}
