using UnityEngine;

/// <summary>
/// Scene 0, as its scene file would: the Komunikacija object with its loader, microphone screen and
/// leaderboards script.
/// </summary>
public static class Scena0
{
	public static void Napravi()
	{
		GameObject komunikacijaObjekat = new GameObject("Komunikacija");
		Komunikacija komunikacija = komunikacijaObjekat.AddComponent<Komunikacija>();
		komunikacija.loader = Scena2.N("Loader", komunikacijaObjekat, 0, 0, false);
		komunikacija.loader.AddComponent<Loader>();
		komunikacija.mikrofonEkran = Scena2.N("MikrofonEkran", komunikacijaObjekat, 0, 0, false);
		komunikacija.gplaySkripta = Scena2.N("GPlaySkripta", komunikacijaObjekat).AddComponent<GPlaySkripta>();
		komunikacija.gplaySkripta.tabele = new[] { "leaderboard_connect", "leaderboard_tower" };
	}
}
