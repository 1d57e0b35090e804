/*
 * Xunit tests that drive the game's Android bridge through Igra. Each test starts from saved
 * preferences given as key=value strings and sends messages by name to scene objects such as
 * Komunikacija, KontrolaProtokaKrozEkrane and LevelKontroler. It then advances game time or
 * simulates background pauses, and checks active objects, Text values, PlayerPrefs, static
 * Konstante flags and "Android:" lines in Igra.Izlaz. Every test ends by asserting that
 * Pokretac.Greske is empty, so an exception thrown by a game callback fails the test even though
 * the engine stub catches it and lets the frame continue.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class AndroidTest
{
	/// <summary>
	/// Returns the whole text collected so far in Igra.Izlaz, so Contains checks match any earlier
	/// output of the test, not only the output of the last command.
	/// </summary>
	static string Log()
	{
		return Igra.Izlaz.ToString();
	}

	static string Tekst(string ime)
	{
		return Igra.Nadji<Text>(ime).text;
	}

	/// <summary>
	/// Startup from empty preferences: scene 0 is still current after 2.9 s and scene 2 after 3.1
	/// s, so the switch to the main scene must fall inside that 0.2 s window.
	/// </summary>
	[Fact]
	public void StartCuvaPocetnoStanjeIPosleTriSekundeUcitavaGlavnuScenu()
	{
		Igra.Pokreni();
		Igra.Do("wait 2.9");
		Assert.Equal(0, Pokretac.TrenutnaScena);
		Igra.Do("wait 0.2");
		Assert.Equal(2, Pokretac.TrenutnaScena);
		Assert.True(Igra.Aktivan("0.Dnevna Soba") && Igra.Aktivan("0.Dnevna Soba 3D"));

		string log = Log();
		foreach (string folder in new[] { "NativeAdImage", "NativeAdImageMiniGames", "NativeAdImageLista" })
		{
			string logo = Path.Combine(Igra.Folder, folder, "logo.png");
			Assert.True(File.ReadAllBytes(logo).Length > 8);
			// The expected call name drops "Image" from the folder name. For example,
			// NativeAdImageMiniGames gives PodesiPutanjeZaNativeAdMiniGames with the full logo
			// path, and that logo file must hold more than 8 bytes.
			Assert.Contains("Android: PodesiPutanjeZa" + folder.Replace("Image", "") + "(" + logo + ")", log);
		}
		Assert.Contains("Android: ProveraVideoReklama(sss)", log);
		Assert.True(Konstante.imaVideoReklame);
		// Checks order only: the start notice must appear in the log before the main-scene notice.
		Assert.True(log.IndexOf("Android: PokrenutUnityZaPaljenjeIgre") < log.IndexOf("Android: UcitanaGlavnaScena(ssss)"));
		Assert.Equal(1, AudioListener.volume);
		Assert.True(Konstante.muzika);
		Assert.True(Konstante.notifDozvojene);

		string prefs = Igra.Sacuvano();
		// These are the defaults saved on a first start. The last two entries end at "=", so only
		// the presence of the key is checked, not its value.
		foreach (string red in new[] { "TrenutniLevel=1", "MuzikaOn=1", "NotificationOn=1", "brojKoina=3000", "brojDijamanata=150", "OstavljenDaSpava=ne", "Sesija=1", "jezik=Engleski", "PrvoPaljenjeIgre=", "datumRodjenja=" })
		{
			Assert.Contains(red, prefs);
		}
		Assert.Empty(Pokretac.Greske);
	}

	/// <summary>
	/// Saved settings win over startup defaults. With music off, the listener stays at volume 0
	/// even through a mute/unmute pair for video ads and a 5 s background pause, and a later
	/// PodesiJezik does not replace the saved language.
	/// </summary>
	[Fact]
	public void StartPostujeSacuvanaPodesavanjaJezikIGranicuSesija()
	{
		Igra.GlavnaScena("PrviPut=sad", "MuzikaOn=0", "NotificationOn=0", "Sesija=4", "Rejtovao=sss", "jezik=Ruski", "brojKoina=5");

		Assert.Equal(0, AudioListener.volume);
		Assert.False(Konstante.notifDozvojene);
		Igra.Do("send Komunikacija UgasiZvukZaVideoReklame x", "send Komunikacija UpaliZvukZaVideoReklame x", "pause 5");
		Assert.Equal(0, AudioListener.volume);
		Igra.Do("send Komunikacija PodesiJezik Nemacki");

		string prefs = Igra.Sacuvano();
		// Sesija stays at 4, coins stay at 5, and no TrenutniLevel key is written, so the
		// first-start defaults of the previous test are not applied to these saved preferences.
		Assert.Contains("Sesija=4", prefs);
		Assert.Contains("jezik=Ruski", prefs);
		Assert.Contains("brojKoina=5", prefs);
		Assert.DoesNotContain("TrenutniLevel", prefs);
		Assert.Empty(Pokretac.Greske);
	}

	/// <summary>
	/// Messages sent during the 1 s splash, before UpaliIgru starts the game, still take effect in
	/// the main scene. The test expects the kitchen room, the microphone screen, 11.Volume with
	/// Sesija=1 saved, and the 100000 coins and 10000 diamonds set by the pare test flag.
	/// </summary>
	[Fact]
	public void PodesavanjaSaAndroidStraneStizuPreIPosleGlavneScene()
	{
		Igra.Pokreni("Sesija=1");
		Igra.Do("wait 1",
			"send Komunikacija PodesiZaTestiranje pare",
			"send Komunikacija PodesiZaTestiranje dnevniBonus",
			"send Komunikacija PodesiKojuSobuUpaliti kuhinjaSoba",
			"send Komunikacija PrikaziMic prikazi",
			"send Komunikacija PodesiJezik Nemacki",
			"send Komunikacija UpaliIgru pali",
			"wait 1");

		Assert.Equal(2, Pokretac.TrenutnaScena);
		Assert.True(Igra.Aktivan("1.Kuhinja"));
		Assert.True(Igra.Aktivan("MikrofonEkran"));
		Assert.True(Igra.Aktivan("11.Volume"));
		Assert.Equal("100000", Tekst("BrojKoina"));
		Assert.Equal("10000", Tekst("BrojDijamanata"));
		// Unlike the previous test, where jezik=Ruski was already saved, Nemacki is stored here.
		Assert.Equal("Nemacki", PlayerPrefs.GetString("jezik"));
		Assert.Contains("ProveriDnevniZadatak Konstante.dnevniBonustest", Log());

		// Without the levelUpNaDugme flag, the test message leaves TrenutniLevel at 1. Once the
		// flag is sent, the same message raises the level to 2 and opens 33.LevelUpDijalog.
		Igra.Do("send LevelKontroler PovecajLevelTestiranje");
		Assert.Equal(1, PlayerPrefs.GetInt("TrenutniLevel"));
		Igra.Do("send Komunikacija PodesiZaTestiranje levelUpNaDugme", "send LevelKontroler PovecajLevelTestiranje");
		Assert.Equal(2, PlayerPrefs.GetInt("TrenutniLevel"));
		Assert.True(Igra.Aktivan("33.LevelUpDijalog"));

		// Pressing back while Chartboost is reported as shown asks the Android side to remove it.
		// Each of the following messages then clears one static flag.
		Igra.Do("send Komunikacija Prikazan_Chartboost prikazan", "back");
		Assert.Contains("Android: SkloniChartboost(sss)", Log());
		Igra.Do("send Komunikacija Prikazan_Chartboost zatvoren", "send Komunikacija PodesiZaTestiranje upaliFacebook", "send Komunikacija ProverioVideoReklame nema");
		Assert.False(Konstante.Chartboost);
		Assert.False(Konstante.ugasiFacebook);
		Assert.False(Konstante.imaVideoReklame);
		Assert.Empty(Pokretac.Greske);
	}

	/// <summary>
	/// PrikazaoMic is already saved, so PrikaziMic does not show the microphone screen a second
	/// time. With no Sesija saved, 11.Volume stays hidden and no jezik key is written.
	/// </summary>
	[Fact]
	public void MikrofonSamoJednomIVolumenNeUPrvojSesiji()
	{
		Igra.Pokreni("PrikazaoMic=aaaa");
		Igra.Do("wait 1", "send Komunikacija PrikaziMic prikazi", "send Komunikacija UpaliIgru pali", "wait 3");

		Assert.Equal(2, Pokretac.TrenutnaScena);
		Assert.False(Igra.Aktivan("MikrofonEkran"));
		Assert.False(Igra.Aktivan("11.Volume"));
		Assert.False(PlayerPrefs.HasKey("jezik"));
		Assert.Empty(Pokretac.Greske);
	}

	/// <summary>
	/// OstavljenDaSpava=da opens the sleeping room. An interstitial turns moguNotifikacije off
	/// until VratiDaMoguNotif, and OnemoguciResume turns it off again.
	/// </summary>
	[Fact]
	public void ReklameInterstitialIVideoSaZvukom()
	{
		Igra.GlavnaScena("PrviPut=sad", "OstavljenDaSpava=da");
		Assert.True(Igra.Aktivan("3SobaSpavaca"));

		Igra.Do("send Komunikacija PrikaziInterstitalReklamu poslePauze");
		Assert.Contains("Android: Reklame(poslePauze)", Log());
		Assert.False(Konstante.moguNotifikacije);
		Igra.Do("send Komunikacija VratiDaMoguNotif");
		Assert.True(Konstante.moguNotifikacije);

		Igra.Do("send Komunikacija UgasiZvukZaVideoReklame x");
		Assert.Equal(0, AudioListener.volume);
		// A skipsleep video wakes the avatar: OstavljenDaSpava becomes ne, spavaAvatar is cleared
		// and a Flurry event is logged. Unmuting afterwards brings the volume back to 1 with music
		// left at its default.
		Igra.Do("send Komunikacija PustiVideoReklame skipsleep");
		Assert.Contains("Android: PustiVideoReklame(skipsleep)", Log());
		Assert.Contains("Android: LogujFlurryDogadjaj(skip_sleep_spavacasoba_uspesno)", Log());
		Assert.Equal("ne", PlayerPrefs.GetString("OstavljenDaSpava"));
		Assert.False(Konstante.spavaAvatar);
		Igra.Do("send Komunikacija UpaliZvukZaVideoReklame x");
		Assert.Equal(1, AudioListener.volume);

		Igra.Do("send Komunikacija OnemoguciResume");
		Assert.Contains("Android: OnemoguciResume(sss)", Log());
		Assert.False(Konstante.moguNotifikacije);
		Assert.Empty(Pokretac.Greske);
	}

	[Fact]
	public void SvakiIzvorVideaStizeDoSvogPrimaoca()
	{
		// TrenutniLevel=3 and zero coins make the level-up reward readable as an exact coin count.
		// The DressCharacter reference is kept so elements can be picked before the dressup and
		// odeca videos.
		Igra.GlavnaScena("PrviPut=sad", "OstavljenDaSpava=da", "TrenutniLevel=3", "brojKoina=0");
		DressCharacter dress = Igra.Nadji<DressCharacter>("DressCharacter");

		// bez otvorenog primaoca nagrada ne stize nigde
		Igra.Do("send Komunikacija PustiVideoReklame hrana", "send Komunikacija PustiVideoReklame levelUP");
		Assert.False(PlayerPrefs.HasKey("BrojHraneHranaDrinks1"));
		Assert.Equal("0", Tekst("BrojKoina"));

		// With the fridge open, the food video stores 4 in BrojHraneHranaDrinks1, a key that was
		// absent just before.
		Igra.Do("send KontrolaProtokaKrozEkrane UpaliFrizider", "send Komunikacija PustiVideoReklame hrana");
		Assert.Equal(4, PlayerPrefs.GetInt("BrojHraneHranaDrinks1"));

		Igra.Do("send KontrolaProtokaKrozEkrane UpaliDressUpSobu");
		// ViewElement selects category 1, element 2, and the dressup video then marks exactly that
		// element as bought. Category 4, element 1 is checked the same way for the photo session
		// room.
		dress.ViewElement(1, 2);
		Igra.Do("send Komunikacija PustiVideoReklame dressup");
		Assert.True(dress.catArray[1].elements[2].bought);

		Igra.Do("send KontrolaProtokaKrozEkrane UpaliPhotoSesionSobu");
		dress.ViewElement(4, 1);
		Igra.Do("send Komunikacija PustiVideoReklame odeca");
		Assert.True(dress.catArray[4].elements[1].bought);

		Igra.Do("send KontrolaProtokaKrozEkrane LevelUpDijalog", "send Komunikacija PustiVideoReklame levelUP");
		// The levelUP video paid nothing while the dialog was closed. With 33.LevelUpDijalog open,
		// it takes the coins from 0 to 300.
		Assert.Equal("300", Tekst("BrojKoina"));

		// OstavljenDaSpava is set again so the totiredDijalog video has a sleeping state to clear.
		// That video closes both its own dialog and the level-up dialog still open from the step
		// above.
		PlayerPrefs.SetString("OstavljenDaSpava", "da");
		Igra.Do("send KontrolaProtokaKrozEkrane UpaliToTiredDijalog", "send Komunikacija PustiVideoReklame totiredDijalog");
		Assert.False(Igra.Aktivan("9.ToTiredDialog"));
		Assert.False(Igra.Aktivan("33.LevelUpDijalog"));
		Assert.Equal("ne", PlayerPrefs.GetString("OstavljenDaSpava"));
		Assert.Contains("Android: LogujFlurryDogadjaj(skip_sleep_dijalog_u_minigames)", Log());

		Igra.Do("send KontrolaProtokaKrozEkrane UpaliShopZaCoins");
		// Each pair is a video source and the Flurry event it must log. Every source must open
		// 16.TocakSrece, so dialogs are closed first, and izvor[0] names the failing source in the
		// assertion message.
		foreach (string[] izvor in new[] { new[] { "shop", "rewarded_video_coins_shop" }, new[] { "tocakSrece", "spin_again_u_luckyspin_ekranu" }, new[] { "kutija", "rewarded_video_kutija" }, new[] { "dugme", "rewarded_video_dugme" } })
		{
			Igra.Do("send KontrolaProtokaKrozEkrane UgasiSveDijaloge", "send Komunikacija PustiVideoReklame " + izvor[0]);
			Assert.True(Igra.Aktivan("16.TocakSrece"), izvor[0]);
			Assert.Contains("Android: LogujFlurryDogadjaj(" + izvor[1] + ")", Log());
		}
		Assert.Empty(Pokretac.Greske);
	}

	/// <summary>
	/// ProdavnicaPlaca is false after reset, so the store stub does not pay. The purchase is logged
	/// and pozvanInApp is set, but coins stay at 3000, no reward dialog opens, interstitials still
	/// show and BlokirajReklame is never saved.
	/// </summary>
	[Fact]
	public void NeplacenaKupovinaNeDajeNista()
	{
		Igra.GlavnaScena();
		Igra.Do("send Komunikacija InAppKupovina PaketKoini1", "wait 0.1", "send Komunikacija KupioInApp PaketKoini1");

		Assert.Contains("Android: KupiConsumableInApp(PaketKoini1)", Log());
		Assert.Contains("Android: prodavnica: kupovina nije placena", Log());
		Assert.True(Komunikacija.pozvanInApp);
		Assert.Equal("3000", Tekst("BrojKoina"));
		Assert.False(Igra.Aktivan("4.RewardDijalog"));
		Igra.Do("send Komunikacija PrikaziInterstitalReklamu x");
		Assert.Contains("Android: Reklame(x)", Log());
		Assert.DoesNotContain("BlokirajReklame", Igra.Sacuvano());
		Assert.Empty(Pokretac.Greske);
	}

	[Fact]
	public void PlacenaKupovinaSvakeVrsteDajeNagraduIBlokiraReklame()
	{
		Igra.GlavnaScena();
		// From here on, the store stub reports each purchase as paid. Coins go 3000 + 2000 = 5000
		// and diamonds 150 + 1400 = 1550, then the special offer from the button adds 20000 coins
		// for 25000.
		AndroidJavaObject.ProdavnicaPlaca = true;

		Igra.Do("send Komunikacija InAppKupovina PaketKoini1");
		Assert.Equal("5000", Tekst("BrojKoina"));
		Assert.Equal("+2000", Tekst("RewardTekst"));
		Assert.True(Igra.Aktivan("IkonicaKoin"));
		Assert.False(Igra.Aktivan("IkonicaDijamant"));

		Igra.Do("send Komunikacija InAppKupovina PaketDijamtni3");
		Assert.Equal("1550", Tekst("BrojDijamanata"));
		Assert.Equal("+1400", Tekst("RewardTekst"));
		Assert.True(Igra.Aktivan("IkonicaDijamant"));
		Assert.False(Igra.Aktivan("IkonicaKoin"));

		Konstante.pokreceSpecialOfferSaDugmeta = true;
		Igra.Do("send Komunikacija InAppKupovina SpecialOfferKoini");
		Assert.Equal("25000", Tekst("BrojKoina"));
		Assert.Contains("Android: LogujFlurryDogadjaj(kupio_specialloffer_sadugmeta)", Log());
		Assert.True(Igra.Aktivan("SpecialOfferDugme"));

		Igra.Do("send Komunikacija PrikaziInterstitalReklamu x");
		// After a paid purchase, interstitial requests are no longer forwarded to Android.
		Assert.DoesNotContain("Android: Reklame(x)", Log());

		// ponuda posle 2 minuta van igre, pa kupljena i vise se ne nudi
		Konstante.prikaziSpecial = true;
		// pause 200 exceeds the two minutes named above, and the extra 0.2 s lets the offer
		// appear. Buying the diamond offer adds 2000 (1550 to 3550) and hides the button, and the
		// same pause afterwards shows no offer.
		Igra.Do("send Komunikacija VratiDaMoguNotif", "send KontrolaProtokaKrozEkrane UgasiSveDijaloge", "pause 200", "wait 0.2");
		Assert.True(Igra.Aktivan("30.SpecialOffer"));
		Igra.Do("send Komunikacija InAppKupovina SpecialOfferDijamanti");
		Assert.Equal("3550", Tekst("BrojDijamanata"));
		Assert.False(Igra.Aktivan("SpecialOfferDugme"));
		Igra.Do("send Komunikacija VratiDaMoguNotif", "send KontrolaProtokaKrozEkrane UgasiSveDijaloge", "pause 200", "wait 0.2");
		Assert.False(Igra.Aktivan("30.SpecialOffer"));
		Assert.Contains("KupioSpecialOfferDijamanti=", Igra.Sacuvano());
		Assert.Empty(Pokretac.Greske);
	}

	[Fact]
	public void DeljenjeIOstaliPoziviAndroidStrane()
	{
		// With jezik=Nemacki, every Android call that carries a language shows Nemacki.
		// RazneFunkcije is also called directly: NemaNetToast clears ImaNet, RateUS clears
		// moguNotifikacije, and Rejtovao must be saved by the end.
		Igra.GlavnaScena("jezik=Nemacki");
		Komunikacija komunikacija = Igra.Nadji<Komunikacija>("Komunikacija");
		Igra.Do("send Komunikacija FaceShareSlike a.png", "send Komunikacija TwitterShareSlike a.png", "send Komunikacija InstagramShareSlike a.png",
			"send Komunikacija DefaultShareSlike a.png", "send Komunikacija PodesiTekstZaShare saloni", "send Komunikacija PodesiTekstZaShare kuca",
			"send Komunikacija OsveziGaleriju a.png", "send Komunikacija Toastuj Zdravo", "send Komunikacija OtkaziNotifikacije",
			"send Komunikacija SkloniChartboost", "send Komunikacija OtvoriNativeAd", "send Komunikacija OtvoriNativeAdMiniGames",
			"send Komunikacija OtvoriNativeAdLista", "send Komunikacija OpenExtern com.druga.igra");
		Konstante.ImaNet = true;
		komunikacija.RazneFunkcije("NemaNetToast", true);
		Assert.False(Konstante.ImaNet);
		komunikacija.RazneFunkcije("RateUS", false);
		Assert.False(Konstante.moguNotifikacije);

		foreach (string red in new[] { "ShareSlikeFB(a.png)", "ShareSlikeTW(a.png, Nemacki)", "ShareSlikeIN(a.png)", "DefaultShareSlike(a.png)",
			"RazneFunkcije(ShareGalery2, Nemacki)", "RazneFunkcije(ShareGalery1, Nemacki)", "OsveziGaleriju(a.png)", "ToastujPoruku(Zdravo)",
			"BrisiSveNotifikacije(sss)", "SkloniChartboost(sss)", "RazneFunkcije(nativeAd, Nemacki)", "RazneFunkcije(nativeAdMiniGames, Nemacki)",
			"RazneFunkcije(nativeAdLista, Nemacki)", "getLaunchIntentForPackage(com.druga.igra)", "RazneFunkcije(NemaNetToast, Nemacki)", "RazneFunkcije(RateUS, Nemacki)" })
		{
			Assert.Contains("Android: " + red, Log());
		}
		Assert.False(komunikacija.IsAppInstalled("com.druga.igra"));
		Assert.Contains("Rejtovao=", Igra.Sacuvano());
		Assert.Empty(Pokretac.Greske);
	}

	/// <summary>
	/// The Social stub keeps only the highest score per board, so reporting 120 and then 80 leaves
	/// 120. The final listing prints boards in ordinal key order, connect before tower, and \r is
	/// stripped so EndsWith holds with either line ending.
	/// </summary>
	[Fact]
	public void LeaderboardiCuvajuNajboljiRezultat()
	{
		Igra.GlavnaScena();
		Igra.Do("send Komunikacija OtvoriLeaderBoard 0");
		Assert.Contains("Leaderboard: jos nema rezultata", Log());
		// Opening a leaderboard alone leaves odigraoMiniIgricu false; it is true only after scores
		// are reported.
		Assert.False(Konstante.odigraoMiniIgricu);

		Igra.Do("send Komunikacija ScoreZaConnect 120", "send Komunikacija ScoreZaConnect 80", "send Komunikacija ScoreZaTower 45", "send Komunikacija OtvoriLeaderBoard 1");
		Assert.True(Konstante.odigraoMiniIgricu);
		Assert.Contains("Leaderboard leaderboard_connect: 80 (najbolji 120)", Log());
		Assert.Contains("Leaderboard leaderboard_tower: 45 (najbolji 45)", Log());
		Assert.EndsWith("Leaderboard leaderboard_connect: 120\nLeaderboard leaderboard_tower: 45\n", Log().Replace("\r", ""));
		Assert.Empty(Pokretac.Greske);
	}

	/// <summary>
	/// SnimiFajloveSaClauda counts the two playerInfo files only after a delay of between 4.8 and
	/// 5.1 s. SnimljeniSuFajloviSaClauda counts at once and sees the third file written in the
	/// meantime.
	/// </summary>
	[Fact]
	public void CloudSnimciSeBrojeIOtvarajuDijaloge()
	{
		Igra.GlavnaScena();
		File.WriteAllText(Path.Combine(Igra.Folder, "playerInfo1.dat"), "");
		File.WriteAllText(Path.Combine(Igra.Folder, "playerInfo2.dat"), "");

		Igra.Do("send Komunikacija SnimiFajloveSaClauda", "wait 4.8");
		Assert.False(PlayerPrefs.HasKey("brojSacuvanihProgresa"));
		Igra.Do("wait 0.3");
		Assert.Equal(2, PlayerPrefs.GetInt("brojSacuvanihProgresa"));

		File.WriteAllText(Path.Combine(Igra.Folder, "playerInfo3.dat"), "");
		Igra.Do("send Komunikacija SnimljeniSuFajloviSaClauda x");
		Assert.Equal(3, PlayerPrefs.GetInt("brojSacuvanihProgresa"));

		Igra.Do("send Komunikacija UspesnoSnimljenoNaClaud x");
		Assert.True(Igra.Aktivan("26.UspesnoClaud"));
		Igra.Do("send Komunikacija GreskaUSnimanju x");
		Assert.True(Igra.Aktivan("24.GreskaClaud"));
		Igra.Do("send Komunikacija NijeDostupanClaud x");
		Assert.True(Igra.Aktivan("25.ProveriNetClaud"));
		Assert.Empty(Pokretac.Greske);
	}

	/// <summary>
	/// Each camera message opens its own permission dialog, and the selfie sequence hides the
	/// bubble opened just before it.
	/// </summary>
	[Fact]
	public void KameraDijaloziISelfie()
	{
		Igra.GlavnaScena();
		Igra.Do("send Komunikacija UpaliPrviKameraPermisijaDijalog x");
		Assert.True(Igra.Aktivan("28.KameraPermisija1"));
		Igra.Do("send Komunikacija UpaliDrugiKameraPermisijaDijalog x");
		Assert.True(Igra.Aktivan("29.KameraPermisija2"));

		Igra.Do("send KontrolaProtokaKrozEkrane UpaliBubble 1");
		Assert.True(Igra.Aktivan("Bubble1"));
		Igra.Do("send Komunikacija PokreniSelfieSekvencu x");
		Assert.False(Igra.Aktivan("Bubble1"));
		Assert.Empty(Pokretac.Greske);
	}

	/// <summary>
	/// A 30 s background pause clears pozvanInApp and restores the volume. ImaNet is still true
	/// right after the pause but false within 1.1 s, and once set true again it turns false within
	/// a further 14 s, so the check keeps repeating while the game runs.
	/// </summary>
	[Fact]
	public void PovratakIzPauzeProveravaNetIVracaZvuk()
	{
		Igra.GlavnaScena();
		Igra.Do("send Komunikacija InAppKupovina PaketKoini1", "send Komunikacija UgasiZvukZaVideoReklame x");
		Konstante.ImaNet = true;
		Assert.True(Komunikacija.pozvanInApp);
		Assert.Equal(0, AudioListener.volume);

		Igra.Do("pause 30");
		Assert.False(Komunikacija.pozvanInApp);
		Assert.Equal(1, AudioListener.volume);
		Assert.True(Konstante.ImaNet);
		Igra.Do("wait 1.1");
		Assert.False(Konstante.ImaNet);
		Konstante.ImaNet = true;
		Igra.Do("wait 14");
		Assert.False(Konstante.ImaNet);
		Assert.Empty(Pokretac.Greske);
	}
}
