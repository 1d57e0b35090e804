using UnityEngine;

/// <summary>
/// Tocak srece (dijalog 16).
/// </summary>
public class tocakSreceEkran : MonoBehaviour
{
	public Transform tocak;
	public PodesavanjePoljaNaTocku[] polja;

	/// <summary>
	/// Tocak se vraca na pocetak, a svako polje ponovo prikazuje svoj dobitak.
	/// </summary>
	public void ResetujStanjaKadaOpetGledasVideo()
	{
		tocak.localEulerAngles = Vector3.zero;
		for (int i = 0; i < polja.Length; i++)
		{
			polja[i].PodesiStanjeCoinPolja(polja[i].DobijaNovcice);
			polja[i].PodesiStanjeDiamondPolja(polja[i].DobijaDijamante);
			if (polja[i].DobijaNovcice)
			{
				polja[i].PodesiVrednostCoin(polja[i].dobitakZaPolje);
			}
			else
			{
				polja[i].PodesiVrednostDiamond(polja[i].dobitakZaPolje);
			}
		}
	}
}
