using UnityEngine;

/// <summary>
/// Dijalog dnevnih nagrada (15).
/// </summary>
public class DialyRewardEkran : MonoBehaviour
{
	public GameObject dugmePokupiNagradu;
	public GameObject dugmePokupiSveNagrade;

	/// <summary>
	/// Posle poslednjeg dana moze da se pokupi samo ukupna nagrada.
	/// </summary>
	public void OmoguciSakupljanjeNagrade(bool stanje)
	{
		dugmePokupiSveNagrade.SetActive(stanje);
		dugmePokupiNagradu.SetActive(!stanje);
	}

	public void TestToast(string poruka)
	{
		if (Konstante.dnevniBonustest && GameObject.Find("Komunikacija") != null)
		{
			GameObject.Find("Komunikacija").SendMessage("Toastuj", poruka);
		}
	}
}
