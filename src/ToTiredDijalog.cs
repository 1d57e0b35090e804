/*
 * Wakes the pet with sleep energy set to 100, then closes every dialog.
 */
using UnityEngine;

public class ToTiredDijalog : MonoBehaviour
{
	public SpavacaSoba spavacaSoba;
	public KontrolaProtokaKrozEkrane kontrolaProtoka;

	public void OdgledaoVideoToTired()
	{
		spavacaSoba.SkipovaoSpavanjeNaDugme(100);
		kontrolaProtoka.UgasiSveDijaloge();
	}
}
