using UnityEngine;

/// <summary>
/// Energija kuhinje i cistoca tela i zuba (0-100) u PlayerPrefs. Svako citanje i promena osvezava
/// zastavice gladanJe, prljavJe i prljaviZubi koje sobe citaju.
/// </summary>
public class KontrolaEnergija : MonoBehaviour
{
	public GameObject[] efektiKuhinje;

	// Zastavice od sacuvanih vrednosti vec na pocetku, pre prvog ulaska u sobu.
	void Awake()
	{
		VratiEnergijuKuhinja();
		VratiEnergijuKupatilo();
	}

	public int VratiEnergijuKuhinja()
	{
		return Promeni("EnergijaKuhinja", 0);
	}

	/// <summary>
	/// Kupatilo je cisto koliko su u proseku cisti telo i zubi.
	/// </summary>
	public int VratiEnergijuKupatilo()
	{
		return (Promeni("CistocaTela", 0) + Promeni("CistocaZuba", 0)) / 2;
	}

	public void DodajEnergijuKuhinja(int vrednost)
	{
		Promeni("EnergijaKuhinja", vrednost);
	}

	public void SmanjiEnergijuCistoce(int vrednost)
	{
		Promeni("CistocaTela", -vrednost);
	}

	public void SmanjiEnergijuCistoceZuba(int vrednost)
	{
		Promeni("CistocaZuba", -vrednost);
	}

	public void UgasiSveEfekteKadIzadjeIzKuhinje()
	{
		for (int i = 0; i < efektiKuhinje.Length; i++)
		{
			efektiKuhinje[i].SetActive(false);
		}
	}

	int Promeni(string kljuc, int za)
	{
		int vrednost = Mathf.Clamp(PlayerPrefs.GetInt(kljuc, 50) + za, 0, 100);
		PlayerPrefs.SetInt(kljuc, vrednost);
		if (kljuc == "EnergijaKuhinja")
		{
			Konstante.gladanJe = vrednost < 50;
		}
		else if (kljuc == "CistocaTela")
		{
			Konstante.prljavJe = vrednost < 50;
		}
		else
		{
			Konstante.prljaviZubi = vrednost < 50;
		}
		return vrednost;
	}
}
