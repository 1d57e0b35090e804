using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Novcici i dijamanti igraca: cuvaju se u PlayerPrefs i prikazuju na svojim natpisima.
/// </summary>
public class CoinsKontroler : MonoBehaviour
{
	public Text koiniText;
	public Text dijamantiText;

	void Start()
	{
		koiniText.text = PlayerPrefs.GetInt("brojKoina").ToString();
		dijamantiText.text = PlayerPrefs.GetInt("brojDijamanata").ToString();
	}

	public void PovecajBrojKoina(int broj)
	{
		koiniText.text = Povecaj("brojKoina", broj);
	}

	public void PovecajBrojDijamanata(int broj)
	{
		dijamantiText.text = Povecaj("brojDijamanata", broj);
	}

	string Povecaj(string kljuc, int broj)
	{
		int novo = PlayerPrefs.GetInt(kljuc) + broj;
		PlayerPrefs.SetInt(kljuc, novo);
		return novo.ToString();
	}
}
