using UnityEngine;

/// <summary>
/// Dijalozi po indeksu. Zastavice u Konstante govore sobama da je neki dijalog otvoren.
/// </summary>
public class KontrolaDijaloga : MonoBehaviour
{
	public GameObject[] dijalozi;
	public KontrolaAnimacija animacije;

	public void PrikaziDijalog(int dijalog)
	{
		dijalozi[dijalog].SetActive(true);
		Konstante.dialogActive = true;
	}

	public void PrikaziDijalogPrekoDijaloga(int dijalog)
	{
		dijalozi[dijalog].SetActive(true);
		Konstante.dialogOverDialogActive = true;
	}

	public bool ProveriDaliJeDijalogAktivan(int dijalog)
	{
		return dijalozi[dijalog].activeSelf;
	}

	/// <summary>
	/// Zatvara sve dijaloge i vraca ljubimca u idle.
	/// </summary>
	public void UgasiDijaloge()
	{
		UgasiDijalogeBezPustanjaAnimacije();
		animacije.PustiIdle("zatvoreniDijalozi");
	}

	public void UgasiDijalogeBezPustanjaAnimacije()
	{
		for (int i = 0; i < dijalozi.Length; i++)
		{
			dijalozi[i].SetActive(false);
		}
		Konstante.dialogActive = false;
		Konstante.dialogOverDialogActive = false;
	}
}
