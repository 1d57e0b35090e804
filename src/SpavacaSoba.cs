using UnityEngine;

public class SpavacaSoba : MonoBehaviour
{
	public KontrolaAnimacija animacije;

	/// <summary>
	/// Budi ljubimca sa toliko sna ("EnergijaSpavanja").
	/// </summary>
	public void SkipovaoSpavanjeNaDugme(int energija)
	{
		PlayerPrefs.SetInt("EnergijaSpavanja", energija);
		PlayerPrefs.SetString("OstavljenDaSpava", "ne");
		Konstante.spavaAvatar = false;
		animacije.PustiIdle("probudjen");
	}
}
