using UnityEngine;

public class LevelKontroler : MonoBehaviour
{
	public KontrolaProtokaKrozEkrane kontrolaProtoka;

	/// <summary>
	/// Sacuvani level je level magazina od pocetka glavne scene, pre nego sto garderoba prebroji nove stvari.
	/// </summary>
	void Awake()
	{
		Konstante.magazineLevel = PlayerPrefs.GetInt("TrenutniLevel", 1);
	}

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
