using UnityEngine;

public class LevelKontroler : MonoBehaviour
{
	public KontrolaProtokaKrozEkrane kontrolaProtoka;

	/// <summary>
	/// Dugme za testiranje: podize level za jedan samo kada je to ukljuceno sa Android strane.
	/// </summary>
	public void PovecajLevelTestiranje()
	{
		if (!Konstante.omoguciLevelUpNaDugme)
		{
			return;
		}
		int level = PlayerPrefs.GetInt("TrenutniLevel", 1) + 1;
		PlayerPrefs.SetInt("TrenutniLevel", level);
		Konstante.magazineLevel = level;
		kontrolaProtoka.LevelUpDijalog();
	}
}
