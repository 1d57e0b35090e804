using UnityEngine;
using System.Collections;

/// <summary>
/// Zvuci po indeksu: zvuci interfejsa (klikovi, 0-28) i ostali zvuci (animacije ljubimca, 0-114).
/// </summary>
public class KontrolaZvuka : MonoBehaviour
{
	public static KontrolaZvuka kontrolaZvuka;

	public AudioSource[] zvuciInterfejs;
	public AudioSource[] zvuci;

	int odlozeniZvuk;
	float kasnjenje;

	void Awake()
	{
		kontrolaZvuka = this;
	}

	public void PustiZvukInterface(int zvuk)
	{
		zvuciInterfejs[zvuk].Play();
	}

	/// <summary>
	/// Zvuk se pusta posle kasnjenja iz korutine, pa StopirajKorituniu moze da ga otkaze.
	/// </summary>
	public void PustiZvukSaKasnjenjemFunkcija(int zvuk, float vreme)
	{
		odlozeniZvuk = zvuk;
		kasnjenje = vreme;
		StopCoroutine("PustiZvukSaKasnjenjem");
		StartCoroutine("PustiZvukSaKasnjenjem");
	}

	IEnumerator PustiZvukSaKasnjenjem()
	{
		yield return new WaitForSeconds(kasnjenje);
		zvuci[odlozeniZvuk].Play();
	}

	public void StopirajKorituniu()
	{
		StopCoroutine("PustiZvukSaKasnjenjem");
	}

	public void ZaustaviJedanZvuk(int zvuk)
	{
		zvuci[zvuk].Stop();
	}

	public void ZaustaviZvukeZaAnimacije()
	{
		for (int i = 0; i < zvuci.Length; i++)
		{
			zvuci[i].Stop();
		}
	}

	public void ZaustaviSveZvuke()
	{
		ZaustaviZvukeZaAnimacije();
		for (int i = 0; i < zvuciInterfejs.Length; i++)
		{
			zvuciInterfejs[i].Stop();
		}
	}
}
