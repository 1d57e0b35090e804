/*
 * xUnit tests that drive the game through the Igra helper and check which screens it shows. Each
 * test starts either the launcher (Igra.Pokreni) or the main scene (Igra.GlavnaScena), optionally
 * seeding PlayerPrefs with "key=value" strings. It then sends messages to named objects, mostly
 * KontrolaProtokaKrozEkrane, and advances simulated time with "wait" and "pause". The checks cover
 * the active numbered root objects, the static Konstante flags, PlayerPrefs and UI texts.
 * Konstante flags are set after the start call and before the first wait, so the start logic reads
 * them. Nearly every test ends by requiring Pokretac.Greske to be empty.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TokEkranaTest
{
	/// <summary>
	/// Active rooms, screens and dialogs (root objects whose names start with their index), in scene order.
	/// </summary>
	static string Prikaz()
	{
		// Keeps only roots whose first character is a digit, so helpers such as ZajednickoZaSobe
		// are left out and are checked separately with Igra.Aktivan. For example, the living room
		// gives "0.Dnevna Soba 3D|0.Dnevna Soba".
		return string.Join("|", Pokretac.Koreni().Where(o => o.activeSelf && char.IsDigit(o.name[0])).Select(o => o.name));
	}

	static void Posalji(params string[] metode)
	{
		// All commands go into one Do call, so they run in the given order. Arguments follow after
		// a space: "UpaliBubble 1" becomes "send KontrolaProtokaKrozEkrane UpaliBubble 1".
		Igra.Do(metode.Select(m => "send KontrolaProtokaKrozEkrane " + m).ToArray());
	}

	static string Vreme(double danaRanije)
	{
		// Produces the local time shifted back by the given number of days, written as
		// DateTime.ToBinary in decimal. The tests store this form in time prefs such as
		// StaroVremeIzlaz. Vreme(1.25) is 30 hours ago and Vreme(0) is now.
		return DateTime.Now.AddDays(-danaRanije).ToBinary().ToString();
	}

	static bool Svira(string zvuk)
	{
		return Igra.Nadji<AudioSource>(zvuk).isPlaying;
	}

	static string Tekst(string ime)
	{
		return Igra.Nadji<Text>(ime).text;
	}

	/// <summary>
	/// Room constants pair the 3D object with its UI object, in the same form Prikaz returns.
	/// </summary>
	const string DnevnaSoba = "0.Dnevna Soba 3D|0.Dnevna Soba";
	const string Kuhinja = "1.Kuhinja 3D|1.Kuhinja";
	/// <summary>
	/// Computed once, when the class initializes: a daily-task time 30 hours back, which the tests
	/// use to make the daily rewards dialog due.
	/// </summary>
	static readonly string DnevnaNagradaDospela = "StaroVremeDnevniZadatak=" + Vreme(1.25);
	const string NijePrviPut = "PrvuiPutPodesiVreme=sss";

	[Fact]
	public void StartPoNotifikacijiPaliTrazenuSobu()
	{
		Igra.Pokreni();
		// The notification message arrives one second after start and picks the kitchen. By the
		// third second the start has shown it with the shared room HUD and cleared
		// upaliKuhinjuSobuIzNotif.
		Igra.Do("wait 1", "send Komunikacija PodesiKojuSobuUpaliti kuhinjaSoba", "wait 3");

		Assert.Equal(Kuhinja, Prikaz());
		Assert.True(Igra.Aktivan("ZajednickoZaSobe"));
		Assert.False(Konstante.upaliKuhinjuSobuIzNotif);
		Assert.Empty(Pokretac.Greske);
	}

	[Fact]
	public void StartBiraSpavacuMiniIgreIliDressUp()
	{
		// With the pet left sleeping and the daily reward due, the main scene opens in the
		// bedroom, with the daily rewards dialog on top.
		Igra.GlavnaScena(NijePrviPut, "PrviPut=sad", "OstavljenDaSpava=da", "PrviPutSetujVreme=sss", "kojiDanUsao=0", DnevnaNagradaDospela);
		Assert.Equal("3.Spavaca Soba 3D|3SobaSpavaca|15.DnevneNagrade", Prikaz());
		Assert.True(Konstante.spavaAvatar);

		Igra.Pokreni();
		// Set after Pokreni so the start reads it; the start clears it again once it has chosen
		// the mini games.
		Konstante.izMiniIgrica = true;
		Igra.Do("wait 4");
		Assert.Equal("4.MiniGames", Prikaz());
		Assert.False(Konstante.izMiniIgrica);

		// after makeup or manicure: dress-up, and no prompt of the chain
		foreach (bool sminkanje in new[] { true, false })
		{
			Igra.Pokreni();
			// Exactly one of the two dress-up flags is set in each pass, and both passes must end
			// in dress-up.
			Konstante.sminkanjeIzDressUp = sminkanje;
			Konstante.manikirIzDressUp = !sminkanje;
			Konstante.prikaziSpecial = true;
			Igra.Do("wait 4");
			Assert.Equal("10.DressUp 3D|10ChangeDressUp", Prikaz());
			Assert.False(Konstante.sminkanjeIzDressUp || Konstante.manikirIzDressUp);
		}
		Assert.Empty(Pokretac.Greske);
	}

	[Fact]
	public void StartPokazujeSamoPrvuPorukuPoRedu()
	{
		// Start prompts in priority order; a start shows only one of them.
		string[] poruke = { "15.DnevneNagrade", "6.Shop", "31.FacebookLogIn", "17.Rate", "30.SpecialOffer", "4.RewardDijalog", "11.Volume" };
		// k: the prompts before k are not due; the last case is the special offer right after the tutorial
		foreach ((int k, bool tutorijal) in new[] { (0, false), (1, false), (2, false), (3, false), (4, false), (5, false), (6, false), (4, true) })
		{
			// The tutorial case keeps the prefs of k = 4, but the special offer is withheld, so
			// the absence reward at index 5 shows instead.
			int prikazana = tutorijal ? 5 : k;
			// Only k = 0 has the daily reward due. Exit time is 8 days back for k <= 5, which
			// earns the absence reward, and now for k = 6. Sesija is seeded as 3 for k = 3, 2 for
			// k <= 2, and 1 otherwise.
			Igra.Pokreni(NijePrviPut, "PrviPutSetujVreme=sss", "kojiDanUsao=0", k == 0 ? DnevnaNagradaDospela : "",
				"Sesija=" + (k == 3 ? 3 : k <= 2 ? 2 : 1), "StaroVremeIzlaz=" + Vreme(k <= 5 ? 8 : 0));
			// The shop flag holds for k <= 1 and the special offer for k <= 4. Together with
			// Facebook being on for k <= 2, each k unlocks exactly prompt k.
			Konstante.upaliShopIzManikira = k <= 1;
			Konstante.prikaziSpecial = k <= 4;
			Konstante.posleTutorijaFlag = tutorijal;
			Konstante.imaUpdate = true;
			Igra.Do("wait 1", k <= 2 ? "send Komunikacija PodesiZaTestiranje upaliFacebook" : "", "send Komunikacija UpaliIgru pali", "wait 0.2");

			// Requires exactly one prompt from the list to be active, and it must be the expected
			// one.
			Assert.Equal(new[] { poruke[prikazana] }, poruke.Where(Igra.Aktivan));
			// imaUpdate is set in every case, so the update dialog appears alongside whichever
			// prompt is shown.
			Assert.True(Igra.Aktivan("20.UpdateDostupan"));
			// The 200-coin absence reward raises 3000 to 3200 only when the reward dialog is the
			// prompt shown.
			Assert.Equal(prikazana == 5 ? 3200 : 3000, PlayerPrefs.GetInt("brojKoina"));
			// the Facebook buttons are hidden while Facebook is off (the shop hides the rooms)
			Assert.Equal(k == 0 || k == 2, Igra.Aktivan("VisitFriendsDugme"));
			// Stored sessions read back as 2 becoming 3 and 1 becoming 2, but as 3 becoming 5 in
			// the rate case (k = 3).
			Assert.Equal(k == 3 ? 5 : k <= 2 ? 3 : 2, PlayerPrefs.GetInt("Sesija"));
			Assert.Equal(k == 6, PlayerPrefs.HasKey("PrikazaoVolumeDijalog"));
			Assert.Empty(Pokretac.Greske);
		}
	}

	[Fact]
	public void SobePaleSvojeObjekte()
	{
		Igra.GlavnaScena();
		// Each entry gives the method, the expected numbered roots and whether the shared HUD is
		// on. The entries run in sequence, each replacing the previous room; the level-up room has
		// only a 3D object.
		foreach ((string metoda, string sobe, bool zajednicko) in new[] {
			("UpaliSobuKuhinju", Kuhinja, true), ("UpaliSobuKupatilo", "2.Kupatilo 3D|2.Kupatilo", true),
			("UpaliSobuSpavacu", "3.Spavaca Soba 3D|3SobaSpavaca", true), ("UpaliPhotoSesionSobu", "14.Photo Sesija 3D|14.Photo Sesija Soba", true),
			("UpaliDecorSobuDnevnu", "4.Decor Dnevna 3D|4.Decor Dnevna", false), ("UpaliDecorSobuKuhinju", "5.Decor Kuhinja 3D|5.Decor Kuhinja", false),
			("UpaliDecorSobuKupatilo", "6.Decor Kupatilo 3D|6.Decor Kupatilo", false), ("UpaliDecorSobuSpavacu", "7.Decor Spavaca 3D|7.Decor Spavaca", false),
			("UpaliDressUpSobu", "10.DressUp 3D|10ChangeDressUp", false), ("UpaliPranjeZubaSobu", "13.Pranje Zuba 3D|13.Pranje Zuba", false),
			("UpaliKupanjeSobu", "9.Kupanje 3D|9.Kupanje", false), ("UpaliSobuGdePisa", "8.Soba Gde Pise 3D|8.Soba Gde Pise", false),
			("UpaliSobuDnevnuZaLevelUp", "11.Dnevna LevelUp 3D", false), ("UpaliSobuDnevnu", DnevnaSoba, true) })
		{
			Posalji(metoda);
			Assert.Equal(sobe, Prikaz());
			Assert.Equal(zajednicko, Igra.Aktivan("ZajednickoZaSobe"));
		}
		// Entering the bathroom puts the pet at local y = -0.2 and shows Oznaka.
		Posalji("UpaliSobuKupatilo");
		Assert.Equal(new Vector3(0, -0.2f, 0), GameObject.Find("Ljubimac").transform.localPosition);
		Assert.True(Igra.Aktivan("Oznaka"));
		Assert.Empty(Pokretac.Greske);
	}

	[Fact]
	public void NazadVracaUSobuIzKojeJeIgracDosao()
	{
		Igra.GlavnaScena();
		// Each path starts from the kitchen (the first one enters it), so going back must land in
		// the kitchen with its HUD every time.
		foreach (string[] put in new[] {
			new[] { "UpaliSobuKuhinju", "UpaliDecorSobuKuhinju" }, new[] { "UpaliDressUpSobu" }, new[] { "UpaliSobuDnevnuZaLevelUp" }, new[] { "UpaliFrizider" } })
		{
			Posalji(put);
			Posalji("UpaliPrethodnuSobu");
			Assert.Equal(Kuhinja, Prikaz());
			Assert.True(Igra.Aktivan("ZajednickoZaSobe"));
		}
		// Back from the decor living room returns to the photo session room, not to the living
		// room.
		Posalji("UpaliPhotoSesionSobu", "UpaliDecorSobuDnevnu", "UpaliPrethodnuSobu");
		Assert.Equal("14.Photo Sesija 3D|14.Photo Sesija Soba", Prikaz());
		Assert.True(Igra.Aktivan("ZajednickoZaSobe"));
		// The sleep HUD call after tooth brushing leaves the previous room at 14 (photo session),
		// and going back does not leave tooth brushing or turn the HUD on.
		Posalji("UpaliPranjeZubaSobu", "UpaliZajednickoZaSobeZbogSpavanja", "UpaliPrethodnuSobu");
		Assert.Equal("13.Pranje Zuba 3D|13.Pranje Zuba", Prikaz());
		Assert.False(Igra.Aktivan("ZajednickoZaSobe"));
		Assert.Equal(14, Konstante.prethodnaSoba);
		Assert.Empty(Pokretac.Greske);
	}

	[Fact]
	public void EkraniPrekoCelogEkranaIDrugeScene()
	{
		Igra.GlavnaScena();
		// Every full-screen screen hides all rooms and the shared HUD.
		foreach ((string metoda, string ekran) in new[] {
			("UpaliSaveGameEkran", "17.SaveGame"), ("UpaliLoadGameEkran", "18.LoadGame"), ("UpaliHowToPlay", "1.HowToPlay"),
			("UpaliCredits", "11.Credits"), ("UpaliMiniGames", "4.MiniGames"), ("UpaliFacebookEkranPrikazModela", "16.FacebookModel"),
			("UpaliMisijeEkran", "14.Misije"), ("UpaliShopZaCoins", "6.Shop") })
		{
			Posalji(metoda);
			Assert.Equal(ekran, Prikaz());
			Assert.False(Igra.Aktivan("ZajednickoZaSobe"));
		}
		// The coin shop opened last in the loop leaves only the coins flag on; the diamond and
		// premium variants switch the two flags as checked below.
		Assert.True(Konstante.coinsShop && !Konstante.diamondsShop);
		Posalji("UpaliShopZaDijamante");
		Assert.True(!Konstante.coinsShop && Konstante.diamondsShop);
		Posalji("UpaliShopZaPremium");
		Assert.True(!Konstante.coinsShop && !Konstante.diamondsShop);
		// The fridge screen keeps the kitchen 3D object but replaces the kitchen UI.
		Posalji("UpaliSobuKuhinju", "UpaliFrizider");
		Assert.Equal("1.Kuhinja 3D|9ShopFrizideriSviEkran", Prikaz());

		// Switching to makeup logs an analytics event and loads scene 4; Pokretac reports that
		// scene as not being part of the project, and both messages land in Igra.Izlaz.
		Posalji("UpaliSminkanjeScenu");
		Assert.Equal(4, Pokretac.TrenutnaScena);
		Assert.Contains("Android: LogujFlurryDogadjaj(usao_u_makeup_salon)", Igra.Izlaz.ToString());
		Assert.Contains("Scena 4 nije deo ovog projekta", Igra.Izlaz.ToString());
		Assert.Empty(Pokretac.Greske);
	}

	[Fact]
	public void DijaloziSeOtvarajuIZatvaraju()
	{
		Igra.GlavnaScena();
		// Settings opens over the kitchen, sets dialogActive and plays the interface sound. While
		// it is open, a tap on a room button changes nothing.
		Posalji("UpaliSobuKuhinju", "UpaliSettings");
		Assert.Equal(Kuhinja + "|5.Settings", Prikaz());
		Assert.True(Konstante.dialogActive && Svira("ZvukInterfejs28"));
		Igra.Do("tap KupatiloSobaDugme");
		Assert.Equal(Kuhinja + "|5.Settings", Prikaz());

		// The 35 becomes the "+35" text of a dialog opened over the open dialog.
		Posalji("CompleteThisDijalog 35");
		Assert.Equal(Kuhinja + "|5.Settings|14.CompleteThis", Prikaz());
		Assert.Equal("+35", Tekst("CompleteVrednost"));
		Assert.True(Konstante.dialogOverDialogActive);

		Animator ljubimac = Igra.Nadji<Animator>("Ljubimac");
		Igra.Do("send AnimationKontroler KlikNaGlavu");
		// The closing variant without animation leaves the pet in KlikNaGlavu. The plain
		// UgasiSveDijaloge below returns it to Idle and lets taps work again.
		Posalji("UgasiSveDijalogeBezPustanjeAnimcije");
		Assert.Equal(Kuhinja, Prikaz());
		Assert.Equal("KlikNaGlavu", ljubimac.trenutnoStanje);
		Assert.False(Konstante.dialogActive || Konstante.dialogOverDialogActive);

		Igra.Do("send AnimationKontroler KlikNaGlavu");
		Posalji("UpaliToTiredDijalog", "UpaliPrikazMagazinaDijalog", "UgasiSveDijaloge");
		Assert.Equal(Kuhinja, Prikaz());
		Assert.Equal("Idle", ljubimac.trenutnoStanje);
		Assert.False(Konstante.dialogActive || Konstante.dialogOverDialogActive);
		Igra.Do("tap KupatiloSobaDugme");
		Assert.Equal("2.Kupatilo 3D|2.Kupatilo", Prikaz());
		Assert.Empty(Pokretac.Greske);
	}

	[Fact]
	public void NotifikacijaPosleSekundeITocakSeResetuje()
	{
		Igra.GlavnaScena();
		Posalji("UpaliPermisujuNotifikacijeDijalog");
		// The permission dialog appears between 0.8 and 1.1 seconds after the request.
		Igra.Do("wait 0.8");
		Assert.False(Igra.Aktivan("27.Notifikacije"));
		Igra.Do("wait 0.3");
		Assert.True(Igra.Aktivan("27.Notifikacije") && Konstante.dialogOverDialogActive);

		// Reopening the wheel resets the rotation and rewrites every field, even if it was changed
		// by hand. Field 0 becomes coins "+25" and field 1 becomes diamonds "+5".
		Igra.Do("send Komunikacija PustiVideoReklame tocakSrece", "wait 0.1");
		Assert.True(Igra.Aktivan("16.TocakSrece"));
		PodesavanjePoljaNaTocku[] polja = Igra.Nadji<tocakSreceEkran>("16.TocakSrece").polja;
		GameObject.Find("Tocak").transform.localEulerAngles = new Vector3(0, 0, 135);
		polja[0].DijamantPolje.SetActive(true);
		polja[1].diamondDobitakText.text = "";
		Igra.Do("send Komunikacija PustiVideoReklame tocakSrece", "wait 0.1");
		Assert.Equal(Vector3.zero, GameObject.Find("Tocak").transform.localEulerAngles);
		Assert.Equal("+25", polja[0].coinDobitakText.text);
		Assert.True(polja[0].CoinPolje.activeSelf && !polja[0].DijamantPolje.activeSelf);
		Assert.Equal("+5", polja[1].diamondDobitakText.text);
		Assert.True(!polja[1].CoinPolje.activeSelf && polja[1].DijamantPolje.activeSelf);
		Assert.Empty(Pokretac.Greske);

		// Once NotifDijalogPrikazan is stored, the request shows nothing, even after 1.5 seconds.
		Igra.GlavnaScena("NotifDijalogPrikazan=sss");
		Posalji("UpaliPermisujuNotifikacijeDijalog");
		Igra.Do("wait 1.5");
		Assert.False(Igra.Aktivan("27.Notifikacije"));
	}

	[Fact]
	public void OblaciciDnevniBonusIAnimacijaDugmeta()
	{
		Igra.GlavnaScena();
		KontrolaProtokaKrozEkrane protok = Igra.Nadji<KontrolaProtokaKrozEkrane>("KontrolaProtokaKrozEkrane");
		Assert.False(protok.DaLiJeAktivanNekiBubble());
		Posalji("UpaliBubble 1");
		Assert.True(Igra.Aktivan("Bubble1") && protok.DaLiJeAktivanNekiBubble());
		// Opening a bedroom bubble hides Bubble1. The bedroom's bubbles then go away when the room
		// is left, as the next check shows.
		Posalji("UpaliSobuSpavacu", "UpaliBubbleZaSpavacu 0");
		Assert.True(!Igra.Aktivan("Bubble1") && Igra.Aktivan("BubbleSpavaca0") && protok.DaLiJeAktivanNekiBubble());
		// oblacici spavace sobe odlaze sa njenim HUD-om
		Posalji("UpaliSobuKuhinju");
		Assert.False(Igra.Aktivan("BubbleSpavaca0") || protok.DaLiJeAktivanNekiBubble());
		Posalji("UpaliBubble 3");
		Assert.True(Igra.Aktivan("Bubble3"));
		Posalji("UgasiSveBubblove", "UpaliSobuDnevnu");
		Assert.False(protok.DaLiJeAktivanNekiBubble());

		Assert.False(protok.DaLiJeAktivanDailyBonus());
		Posalji("UpaliDnevneNagradeDijalog");
		Assert.True(protok.DaLiJeAktivanDailyBonus());

		// PrikaziSkloniDugme writes its argument to the stanjeDugmeta bool of the Animacija
		// animator.
		Igra.Do("send SpecialOfferDugme PrikaziSkloniDugme true");
		Assert.True(Igra.Nadji<Animator>("Animacija").GetBool("stanjeDugmeta"));
		Igra.Do("send SpecialOfferDugme PrikaziSkloniDugme false");
		Assert.False(Igra.Nadji<Animator>("Animacija").GetBool("stanjeDugmeta"));
		Assert.Empty(Pokretac.Greske);
	}

	[Fact]
	public void PovratakPokazujeDnevneNagradeIliSpecialOffer()
	{
		Igra.GlavnaScena();
		Konstante.prikaziSpecial = true;
		// A 60-second pause brings nothing back, while 130 seconds shows the special offer over
		// the living room.
		Igra.Do("pause 60", "wait 0.2");
		Assert.Equal(DnevnaSoba, Prikaz());
		Igra.Do("pause 130", "wait 0.2");
		Assert.Equal(DnevnaSoba + "|30.SpecialOffer", Prikaz());

		Posalji("UgasiSveDijaloge");
		// When the daily reward is due after a pause, the daily rewards dialog shows instead of
		// the special offer.
		PlayerPrefs.SetString("StaroVremeDnevniZadatak", Vreme(1.25));
		Igra.Do("pause 130", "wait 0.2");
		Assert.Equal(DnevnaSoba + "|15.DnevneNagrade", Prikaz());
		Assert.Empty(Pokretac.Greske);
	}

	[Fact]
	public void SpecialOfferPosleOdsustvaSamoKadSme()
	{
		Igra.GlavnaScena();
		Konstante.prikaziSpecial = true;
		Posalji("UpaliSettings");
		// An open dialog blocks the offer; OnemoguciResume blocks it as well, until
		// VratiDaMoguNotif restores it.
		Igra.Do("pause 130", "wait 0.2");
		Assert.Equal(DnevnaSoba + "|5.Settings", Prikaz());

		Posalji("UgasiSveDijaloge");
		Igra.Do("send Komunikacija OnemoguciResume", "pause 130", "wait 0.2");
		Assert.Equal(DnevnaSoba, Prikaz());
		Igra.Do("send Komunikacija VratiDaMoguNotif", "pause 130", "wait 0.2");
		Assert.Equal(DnevnaSoba + "|30.SpecialOffer", Prikaz());

		// bought through the store: the reward in diamonds, the offer buttons hidden, no offer again
		Posalji("UgasiSveDijaloge");
		// Makes the simulated store purchase succeed, so InAppKupovina completes.
		AndroidJavaObject.ProdavnicaPlaca = true;
		Igra.Do("send Komunikacija InAppKupovina SpecialOfferDijamanti", "wait 0.1");
		Assert.Equal(DnevnaSoba + "|4.RewardDijalog", Prikaz());
		Assert.Equal("+2000", Tekst("RewardTekst"));
		Assert.True(Igra.Aktivan("IkonicaDijamant") && !Igra.Aktivan("IkonicaKoin") && !Igra.Aktivan("SpecialOfferDugme"));
		// The 2000-diamond reward raises the starting 150 to 2150, and the offer is not shown
		// again after later pauses.
		Assert.Equal("2150", Tekst("BrojDijamanata"));
		Posalji("UgasiSveDijaloge");
		Igra.Do("send Komunikacija VratiDaMoguNotif", "pause 130", "wait 0.2");
		Assert.Equal(DnevnaSoba, Prikaz());
		Assert.Empty(Pokretac.Greske);
	}

	[Fact]
	public void BonusZaOdsustvoSePlacaJednom()
	{
		// An absence of 6.9 days pays nothing; 8 days pays 200 coins (3000 to 3200), with the coin
		// icon shown.
		Igra.GlavnaScena(NijePrviPut, "StaroVremeIzlaz=" + Vreme(6.9));
		Assert.False(Igra.Aktivan("4.RewardDijalog"));
		Assert.Equal(3000, PlayerPrefs.GetInt("brojKoina"));

		Igra.GlavnaScena(NijePrviPut, "StaroVremeIzlaz=" + Vreme(8));
		Assert.Equal(DnevnaSoba + "|4.RewardDijalog", Prikaz());
		Assert.Equal("+200", Tekst("RewardTekst"));
		Assert.True(Igra.Aktivan("IkonicaKoin") && !Igra.Aktivan("IkonicaDijamant"));
		Assert.Equal("3200", Tekst("BrojKoina"));
		Assert.Empty(Pokretac.Greske);

		// the quit stores the exit time, so the next start pays nothing
		string[] sacuvano = Igra.Sacuvano().Split('\n').Select(red => red.Trim()).ToArray();
		// Restarting with the trimmed saved prefs uses the stored exit time, so no reward dialog
		// appears and the coins stay at 3200.
		Igra.GlavnaScena(sacuvano);
		Assert.Equal(DnevnaSoba, Prikaz());
		Assert.Equal(3200, PlayerPrefs.GetInt("brojKoina"));
	}

	[Fact]
	public void LevelUpDugmeRadiSamoUTestiranju()
	{
		Igra.GlavnaScena();
		Posalji("UpaliSobuKuhinju");
		// Without the testing switch, the level-up button changes neither the screen nor the
		// level. After PodesiZaTestiranje levelUpNaDugme, it raises the level from 1 to 2 and sets
		// magazineLevel to 2.
		Igra.Do("tap LevelUpNaDugme");
		Assert.Equal(Kuhinja, Prikaz());
		Assert.Equal(1, PlayerPrefs.GetInt("TrenutniLevel"));

		Igra.Do("send Komunikacija PodesiZaTestiranje levelUpNaDugme", "tap LevelUpNaDugme");
		Assert.Equal(Kuhinja + "|33.LevelUpDijalog", Prikaz());
		Assert.Equal(2, PlayerPrefs.GetInt("TrenutniLevel"));
		Assert.Equal(2, Konstante.magazineLevel);
		Assert.Empty(Pokretac.Greske);
	}

	[Fact]
	public void ZvuciINovac()
	{
		// Energy 100 makes the kitchen pet full, so it refuses the food.
		Igra.GlavnaScena("EnergijaKuhinja=100");
		Posalji("UpaliSobuKuhinju");
		// a full pet refuses the food: its sound comes 0.2 s later
		Igra.Do("hold HranaFruits3 0.05");
		Assert.False(Svira("Zvuk114"));
		Igra.Do("wait 0.2");
		Assert.True(Svira("Zvuk114"));
		// Opening a dialog stops the refusal sound and plays the interface sound; credits then
		// stops that one.
		Posalji("UpaliNotEnoughCoinsDijalog", "UpaliFrizider");
		Assert.True(!Svira("Zvuk114") && Svira("ZvukInterfejs28"));
		Posalji("UpaliCredits");
		Assert.False(Svira("ZvukInterfejs28"));

		// a new press cancels the delayed sound
		Posalji("UpaliSobuKuhinju");
		Igra.Do("hold HranaFruits3 0.05");
		// Lowering energy to 50 makes the second food accepted, and its press cancels the pending
		// refusal sound of the first one.
		PlayerPrefs.SetInt("EnergijaKuhinja", 50);
		Igra.Do("hold HranaFast2 0.05", "wait 0.3");
		Assert.False(Svira("Zvuk114"));

		// Coins go 3000 plus 50 and diamonds 150 plus 5, both on screen and in the saved prefs.
		Igra.Do("send CoinsControler PovecajBrojKoina 50", "send CoinsControler PovecajBrojDijamanata 5");
		Assert.Equal("3050", Tekst("BrojKoina"));
		Assert.Equal("155", Tekst("BrojDijamanata"));
		Assert.Empty(Pokretac.Greske);
		string prefs = Igra.Sacuvano();
		Assert.Contains("brojKoina=3050", prefs);
		Assert.Contains("brojDijamanata=155", prefs);
	}
}
