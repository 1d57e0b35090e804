using UnityEngine;

public class SpecialOfferKontroler : MonoBehaviour
{
	public GameObject[] dugmici;

	/// <summary>
	/// Posle kupljenog special offer-a njegova dugmad se vise ne prikazuju.
	/// </summary>
	public void KupioSpecialOfferUgasiDugme()
	{
		for (int i = 0; i < dugmici.Length; i++)
		{
			dugmici[i].SetActive(false);
		}
	}
}
