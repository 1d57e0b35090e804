using UnityEngine;

public class LevelUpEkran : MonoBehaviour
{
	public CoinsKontroler coinsKontroler;
	public int koiniPoLevelu = 100;

	/// <summary>
	/// Posle videa se nagrada za level isplacuje jos jednom.
	/// </summary>
	public void OdgledaoVideoZaLevelUp()
	{
		coinsKontroler.PovecajBrojKoina(koiniPoLevelu * PlayerPrefs.GetInt("TrenutniLevel", 1));
	}
}
