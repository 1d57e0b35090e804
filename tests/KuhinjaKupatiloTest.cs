/*
 * Tests the kitchen and bathroom rooms through the game host. Rooms are switched with
 * KontrolaProtokaKrozEkrane commands, then driven with taps, drags and timed waits. Checks cover
 * the pet Animator's trenutnoStanje and parameters, which AudioSources are playing, which objects
 * are active, and saved PlayerPrefs. Many tests pass through the living room and back because the
 * entry reactions and hints are worked out when a room is entered. Objekat reaches objects that
 * GameObject.Find skips, so activeSelf can be read on hidden ones. Each test ends by asserting no
 * errors were logged.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class KuhinjaKupatiloTest
{
	/// <summary>
	/// Going to Dnevna and back into a room reruns that room's entry logic.
	/// </summary>
	const string Kuhinja = "send KontrolaProtokaKrozEkrane UpaliSobuKuhinju", Kupatilo = "send KontrolaProtokaKrozEkrane UpaliSobuKupatilo", Dnevna = "send KontrolaProtokaKrozEkrane UpaliSobuDnevnu";

	/// <summary>
	/// Looked up on each access so a reboot returns the new scene's pet.
	/// </summary>
	static Animator Ljubimac { get { return Igra.Nadji<Animator>("Ljubimac"); } }

	/// <summary>
	/// Searches Pokretac.SviObjekti so inactive objects are found too, as needed to assert that
	/// EfekatHrana is inactive. First throws if no object has the name.
	/// </summary>
	static GameObject Objekat(string ime)
	{
		return Pokretac.SviObjekti().First(o => o.name == ime);
	}

	static bool Svira(string zvuk)
	{
		return Objekat(zvuk).GetComponent<AudioSource>().isPlaying;
	}

	[Fact]
	public void UlazakUSobuZaustavljaZvukeOznacavaDugmePokazujeDekorIPostavljaLjubimca()
	{
		// The saved kitchen decor index 2 is the only decor expected to be shown. The new-decor
		// marker shows in the kitchen but not in the bathroom, whose decor is saved as seen
		// ("111").
		Igra.GlavnaScena("aktivanDekorKuhinja=2", "videnDekorKupatilo=111");
		KontrolaZvuka.kontrolaZvuka.PustiZvukInterface(5);
		// Entering a room is expected to stop the interface sound that was started, and to switch
		// on the first child of that room's button as a marker.
		Igra.Do(Kuhinja);

		Assert.False(Svira("ZvukInterfejs5"));
		Assert.True(Objekat("KuhinjaSobaDugme").transform.GetChild(0).gameObject.activeSelf);
		Assert.True(Igra.Aktivan("DekorKuhinja2"));
		Assert.False(Igra.Aktivan("DekorKuhinja0"));
		Assert.True(Igra.Aktivan("NoviDekorKuhinja"));
		Assert.Equal("Idle", Ljubimac.trenutnoStanje);

		Igra.Do(Kupatilo);
		Assert.False(Objekat("KuhinjaSobaDugme").transform.GetChild(0).gameObject.activeSelf);
		Assert.True(Igra.Nadji<Transform>("KupatiloSobaDugme").GetChild(0).gameObject.activeSelf);
		Assert.True(Igra.Aktivan("DekorKupatilo0"));
		Assert.False(Igra.Aktivan("NoviDekorKupatilo"));
		Assert.Equal(-0.2f, Ljubimac.transform.localPosition.y, 3);
		Assert.Empty(Pokretac.Greske);
	}

	[Fact]
	public void UlaznaReakcijaIdeOdecaPaDekorPaPunaEnergijaPaIdle()
	{
		// All three values at 100 count as full. The outfit and decor flags take priority over the
		// full reaction and are consumed one per entry, so three entries give the three states in
		// order.
		Igra.GlavnaScena("EnergijaKuhinja=100", "CistocaTela=100", "CistocaZuba=100");
		Konstante.promenioOutFit = true;
		Konstante.promenioDecorSobe = true;
		string[] ocekivano = { "PromenioOutFit", "PromenioDekor", "SvePuno" };
		foreach (string stanje in ocekivano)
		{
			Igra.Do(Dnevna, Kuhinja);
			Assert.Equal(stanje, Ljubimac.trenutnoStanje);
		}
		Assert.False(Konstante.promenioOutFit || Konstante.promenioDecorSobe);
		Igra.Do(Kupatilo);
		Assert.Equal("SvePuno", Ljubimac.trenutnoStanje);
		// At 98 teeth cleanliness is no longer full, so the bathroom entry falls back to Idle.
		PlayerPrefs.SetInt("CistocaZuba", 98);
		Igra.Do(Dnevna, Kupatilo);
		Assert.Equal("Idle", Ljubimac.trenutnoStanje);
		Assert.Empty(Pokretac.Greske);
	}

	[Fact]
	public void UputstvoUKupatiluPrvoNaLavaboPaNaKadu()
	{
		// Prljavi zubi iz sacuvanih vrednosti vaze i kada ulaz ne cita energiju (promenjena odeca).
		Igra.GlavnaScena("CistocaZuba=20", "CistocaTela=20");
		Konstante.promenioOutFit = true;
		Igra.Do(Kupatilo);
		Assert.True(Igra.Aktivan("RukaNaLavabo"));
		Assert.False(Igra.Aktivan("RukaNaKadu"));

		PlayerPrefs.SetInt("CistocaZuba", 80);
		Igra.Do(Dnevna, Kupatilo);
		Assert.False(Igra.Aktivan("RukaNaLavabo"));
		Assert.True(Igra.Aktivan("RukaNaKadu"));

		PlayerPrefs.SetInt("CistocaTela", 80);
		Igra.Do(Dnevna, Kupatilo);
		Assert.False(Igra.Aktivan("RukaNaLavabo") || Igra.Aktivan("RukaNaKadu"));
		Assert.Empty(Pokretac.Greske);
	}

	[Fact]
	public void HranjenjeDizeEnergijuSpustaCistocuIPustaZagrizZvakanjeGutanje()
	{
		Igra.GlavnaScena("BrojHraneHranaMeals4=1");
		// Dropping food on the mouth plays the bite, turns on the food effect, keeps the item with
		// its child 1 shown and returns it to its plate spot. The pet then chews after 0.7 s,
		// swallows 1 s later and is idle 0.5 s after that.
		Igra.Do(Kuhinja, "drag HranaFruits3 PozicijaUsta");

		Assert.Equal("Zagrize", Ljubimac.trenutnoStanje);
		Assert.True(Igra.Aktivan("EfekatHrana"));
		Assert.True(Igra.Aktivan("HranaFruits3"));
		Assert.True(Objekat("HranaFruits3").transform.GetChild(1).gameObject.activeSelf);
		Assert.Equal(new Vector3(99.2f, -3.5f, 0).ToString(), Objekat("HranaFruits3").transform.position.ToString());
		Igra.Do("wait 0.7");
		Assert.Equal("Zvace", Ljubimac.trenutnoStanje);
		Igra.Do("wait 1");
		Assert.Equal("Proguta", Ljubimac.trenutnoStanje);
		Igra.Do("wait 0.5");
		Assert.Equal("Idle", Ljubimac.trenutnoStanje);

		// poslednja hrana te vrste: ostaje prazan tanjir
		Igra.Do("drag HranaMeals4 PozicijaUsta");
		Assert.False(Igra.Aktivan("HranaMeals4"));
		Assert.True(Igra.Aktivan("TanjirMealsPrazno"));

		// Per the next test, Fruits3 gives 12 energy and Meals4 gives 15, and each food takes 3
		// from teeth and 1 from body. The saved 77, 44 and 48 therefore match starting values of
		// 50.
		string prefs = Igra.Sacuvano();
		foreach (string red in new[] { "EnergijaKuhinja=77", "CistocaZuba=44", "CistocaTela=48", "BrojHraneHranaFruits3=2", "BrojHraneHranaMeals4=0" })
		{
			Assert.Contains(red, prefs);
		}
		Assert.Empty(Pokretac.Greske);
	}

	[Fact]
	public void ImeHraneDajeKolonuIBrojAPosionNeMenjaNista()
	{
		Igra.GlavnaScena("EnergijaKuhinja=0", "CistocaZuba=90", "CistocaTela=90");
		Igra.Do(Kuhinja);
		string[] hrane = { "HranaDrinks1", "HranaFast2", "HranaFruits3", "HranaMeals4", "HranaSweet5", "HranaVeggies6" };
		// Energy per food is 3 × (digit in the name + 1), so Meals4 gives 15 and the total after
		// all six is 81. Teeth go from 90 to 72 (6 × 3).
		int[] energija = { 6, 9, 12, 15, 18, 21 };
		int ukupno = 0;
		for (int i = 0; i < hrane.Length; i++)
		{
			Igra.Do("drag " + hrane[i] + " PozicijaUsta");
			ukupno += energija[i];
			Assert.Equal(ukupno, PlayerPrefs.GetInt("EnergijaKuhinja"));
		}
		Assert.Equal(72, PlayerPrefs.GetInt("CistocaZuba"));
		// A potion still plays the bite and its saved count ends at 2, but energy and teeth stay
		// the same. Body cleanliness is 84, the 6 points lost to the six foods.
		Igra.Do("drag HranaPotions1 PozicijaUsta");
		Assert.Equal("Zagrize", Ljubimac.trenutnoStanje);
		Assert.Equal(2, PlayerPrefs.GetInt("BrojHraneHranaPotions1"));
		Assert.Equal(ukupno, PlayerPrefs.GetInt("EnergijaKuhinja"));
		Assert.Equal(72, PlayerPrefs.GetInt("CistocaZuba"));
		Assert.Equal(84, PlayerPrefs.GetInt("CistocaTela"));
		Assert.Empty(Pokretac.Greske);
	}

	[Fact]
	public void SitLjubimacOdbijaAHranaDalekoOdUstaSeVraca()
	{
		Igra.GlavnaScena("EnergijaKuhinja=100");
		Igra.Do(Kuhinja);
		Vector3 pocetak = Objekat("HranaFruits3").transform.position;
		// At full energy the pet refuses with animation 400. The food goes back to where it
		// started, no effect plays, sound 114 starts after 0.3 s, and Idle returns about 1.1 s in.
		Igra.Do("drag HranaFruits3 PozicijaUsta");
		Assert.Equal(400, Ljubimac.GetInteger("BrojAnimacije"));
		Assert.Equal("PrekinuoHranu", Ljubimac.trenutnoStanje);
		Assert.Equal(pocetak.ToString(), Objekat("HranaFruits3").transform.position.ToString());
		Assert.True(Objekat("HranaFruits3").transform.GetChild(1).gameObject.activeSelf);
		Assert.False(Igra.Aktivan("EfekatHrana"));
		Igra.Do("wait 0.3");
		Assert.True(Svira("Zvuk114"));
		Igra.Do("wait 0.8");
		Assert.Equal("Idle", Ljubimac.trenutnoStanje);

		PlayerPrefs.SetInt("EnergijaKuhinja", 50);
		// Dropping food far from the mouth counts as a refusal too: it goes back to its plate
		// spot, energy stays 50, and no food count is saved.
		Igra.Do("drag HranaMeals4 540,1000");
		Assert.Equal("PrekinuoHranu", Ljubimac.trenutnoStanje);
		Assert.True(Objekat("HranaMeals4").transform.GetChild(1).gameObject.activeSelf);
		Assert.Equal(new Vector3(100, -3.5f, 0).ToString(), Objekat("HranaMeals4").transform.position.ToString());
		string prefs = Igra.Sacuvano();
		Assert.Contains("EnergijaKuhinja=50", prefs);
		Assert.DoesNotContain("BrojHrane", prefs);
		Assert.Empty(Pokretac.Greske);
	}

	[Fact]
	public void StreliceTanjiraPomerajuRedIOkrecuGlavu()
	{
		Igra.GlavnaScena();
		// The left arrow plays interface sound 2, sends idiLevo to all seven plate animators,
		// moves the row to x 0.75 and plays head animation 200. The head turns past 1 within 0.1 s
		// and goes back to idle after 1 s.
		Igra.Do(Kuhinja, "tap StrelicaLevoDugme");
		Assert.True(Svira("ZvukInterfejs2"));
		Assert.All(Enumerable.Range(0, 7), i => Assert.Contains(Igra.Nadji<Animator>("Tanjir" + i).Parametri, p => p.Key == "idiLevo"));
		Assert.Equal(0.75f, Objekat("Tanjiri").transform.localPosition.x, 3);
		Assert.Equal(200, Ljubimac.GetInteger("BrojAnimacije"));
		Igra.Do("wait 0.1");
		Assert.True(Ljubimac.GetFloat("PozicijaGlaveVodoravno") > 1);
		Igra.Do("wait 1");
		Assert.Equal(0, Ljubimac.GetInteger("BrojAnimacije"));
		Assert.Contains("PustiIdle: pratiTanjire", Igra.Izlaz.ToString());

		// When hungry, the right arrow uses animation 300 instead and turns the head the other
		// way.
		Konstante.gladanJe = true;
		Igra.Do("tap StrelicaDesnoDugme");
		Assert.Contains(Igra.Nadji<Animator>("Tanjir0").Parametri, p => p.Key == "idiDesno");
		Assert.Equal(0, Objekat("Tanjiri").transform.localPosition.x, 3);
		Assert.Equal(300, Ljubimac.GetInteger("BrojAnimacije"));
		Igra.Do("wait 0.1");
		Assert.True(Ljubimac.GetFloat("PozicijaGlaveVodoravno") < -1);
		Assert.Empty(Pokretac.Greske);
	}

	[Fact]
	public void TanjiriPoSacuvanomBrojuFrizidernNaJednojVrstiAVideoVracaHranuTeVrste()
	{
		string[] prazne = { "HranaDrinks1", "HranaFast2", "HranaFruits3", "HranaMeals4", "HranaVeggies6" };
		// Every food type except potions is saved with count 0 and Sweet5 with 1. Empty types show
		// their empty plate and hide the food; potions have no key and still show.
		Igra.GlavnaScena(prazne.Select(ime => "BrojHrane" + ime + "=0").Append("BrojHraneHranaSweet5=1").ToArray());
		Igra.Do(Kuhinja);
		Assert.True(Igra.Aktivan("TanjirFastPrazno") && !Igra.Aktivan("HranaFast2") && Igra.Aktivan("HranaPotions1"));
		Igra.Nadji<Animator>("FriziderDugme").SetBool("treperiDugme", true);
		// Tapping the fridge stops the button's blinking and opens the fridge shop, swapping the
		// 2D kitchen for the 3D one.
		Igra.Do("tap FriziderDugme");
		Assert.False(Objekat("FriziderDugme").GetComponent<Animator>().GetBool("treperiDugme"));
		Assert.True(Igra.Aktivan("9ShopFrizideriSviEkran"));
		Assert.True(Igra.Aktivan("1.Kuhinja 3D"));
		Assert.False(Igra.Aktivan("1.Kuhinja"));

		// Eating the last Sweet5 and tapping its empty plate opens the fridge on a single food
		// type. The "hrana" video reward then restores that type to 1, shows its food and hides
		// its empty plate.
		Igra.Do(Kuhinja, "drag HranaSweet5 PozicijaUsta", "tap TanjirSweetPrazno");
		Assert.True(Igra.Aktivan("9ShopFrizideriSviEkran"));
		FoodShop frizider = Objekat("9ShopFrizideriSviEkran").GetComponent<FoodShop>();
		Assert.Single(frizider.tipoviHrane, t => t.activeSelf);
		int vrsta = System.Array.FindIndex(frizider.tipoviHrane, t => t.activeSelf);
		Igra.Do("send Komunikacija PustiVideoReklame hrana", Kuhinja);
		GameObject jelo = frizider.kontrolaHrane.hrane[vrsta];
		Assert.True(Igra.Aktivan(jelo.name) && !frizider.kontrolaHrane.prazniTanjiri[vrsta].activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("BrojHrane" + jelo.name));
		Assert.Empty(Pokretac.Greske);
	}

	[Fact]
	public void DugmiciSobaRadeSvojeISaZvukomSvojeVrste()
	{
		Igra.GlavnaScena();
		// soba, dugme, sta je posle upaljeno
		string[] slucajevi = {
			"Kuhinju DnevnaSobaDugme 0.Dnevna Soba", "Kuhinju KupatiloSobaDugme 2.Kupatilo", "Kuhinju SpavacaSobaDugme 3SobaSpavaca",
			"Kuhinju NovaSobaDugme 14.Photo Sesija Soba", "Kuhinju LevelDugme 5.Settings", "Kuhinju CoinsHolderDugme 6.Shop",
			"Kuhinju SpecialOfferDugmeSoba 30.SpecialOffer", "Kuhinju DressUpDugme 10ChangeDressUp", "Kuhinju DecorDugme 5.Decor Kuhinja",
			"Kuhinju MisijeNotifikacija 14.Misije", "Kupatilo MiniGamesDugme 4.MiniGames", "Kupatilo KuhinjaSobaDugme 1.Kuhinja",
			"Kupatilo PranjeZubaDugme 13.Pranje Zuba", "Kupatilo ShopCoinsDugme 6.Shop", "Kupatilo DecorDugme 6.Decor Kupatilo",
			"Kupatilo SettingsDugme 5.Settings", "Kupatilo DiamondsDugmeSoba 6.Shop",
		};
		foreach (string slucaj in slucajevi)
		{
			// Each case is room, button and expected object. The split stops at three parts so
			// object names with spaces stay whole. Dialogs are closed first so they don't block
			// the tap, and the wait lets delayed opens finish.
			string[] d = slucaj.Split(' ', 3);
			Igra.Do("send KontrolaDijaloga UgasiDijaloge", "send KontrolaProtokaKrozEkrane UpaliSobu" + d[0], "tap " + d[1], "wait 0.1");
			Assert.True(Igra.Aktivan(d[2]), slucaj);
		}
		Assert.True(Konstante.pokreceSpecialOfferSaDugmeta);

		// kupatilo: prvo gasi druge zvuke; kupanje samo dok je prljav
		Igra.Do("send KontrolaDijaloga UgasiDijaloge", Kupatilo);
		KontrolaZvuka.kontrolaZvuka.PustiZvukInterface(7);
		Igra.Do("tap KupanjeDugme", "tap dog1Dugme");
		Assert.True(Igra.Aktivan("2.Kupatilo"));
		Assert.False(Svira("ZvukInterfejs7"));
		Assert.True(Svira("ZvukInterfejs0"));
		Assert.Contains("OpenURL: https://play.google.com/store/apps/details?id=com.example.petgamethree", Igra.Izlaz.ToString());
		Konstante.prljavJe = true;
		Igra.Do("tap KupanjeDugme");
		Assert.True(Igra.Aktivan("9.Kupanje"));
		Igra.Do(Kupatilo, "tap VideoDugme");
		Assert.Contains("Android: PustiVideoReklame(dugme)", Igra.Izlaz.ToString());

		// dok je dijalog otvoren: nista, ni zvuk
		Igra.Do(Kuhinja, "send KontrolaProtokaKrozEkrane UpaliQuitDijalog");
		KontrolaZvuka.kontrolaZvuka.ZaustaviSveZvuke();
		Igra.Do("tap DressUpDugme", "tap emmaDugme");
		Assert.True(Igra.Aktivan("1.Kuhinja"));
		Assert.DoesNotContain("petgameone", Igra.Izlaz.ToString());
		Assert.False(Svira("ZvukInterfejs0"));

		Igra.Do("send KontrolaDijaloga UgasiDijaloge", "tap SminkanjeDugme", "wait 0.1");
		Assert.Equal(4, Pokretac.TrenutnaScena);
		Assert.Empty(Pokretac.Greske);
	}

	[Fact]
	public void PritisakIPustanjeNaRazlicitimObjektima()
	{
		Igra.GlavnaScena();
		// Pressing one button and releasing on another opens nothing, clears the pressed flag and
		// plays no sound. In the kitchen, a drag from head to stomach leaves the pet idle.
		Igra.Do(Kuhinja, "drag DressUpDugme DecorDugme");
		Assert.True(Igra.Aktivan("1.Kuhinja"));
		Assert.False(Igra.Nadji<Animator>("DressUpDugme").GetBool("dugmePritisnuto"));
		Assert.False(Svira("ZvukInterfejs0"));
		Igra.Do("drag GlavaKol StomakKol");
		Assert.Equal("Idle", Ljubimac.trenutnoStanje);

		Igra.Do(Kupatilo, "drag SettingsDugme 540,600");
		Assert.False(Igra.Aktivan("5.Settings"));
		Assert.False(Igra.Nadji<Animator>("SettingsDugme").GetBool("dugmePritisnuto"));
		// u kupatilu se racuna deo tela na kome je pritisak poceo
		Igra.Do("drag GlavaKol StomakKol");
		Assert.Equal("KlikNaGlavu", Ljubimac.trenutnoStanje);
		Assert.Empty(Pokretac.Greske);
	}

	[Fact]
	public void TapoviNaLjubimcaKaduILavabo()
	{
		Igra.GlavnaScena();
		Igra.Do(Kuhinja);
		// Each case is the collider tapped and the state expected. Arms are mirrored, and in the
		// kitchen the tail gives LevaRuka while the bathroom has its own Rep state.
		foreach (string tap in new[] { "GlavaKol KlikNaGlavu", "StomakKol KlikNaStomak", "LevaRukaKol DesnaRuka", "DesnaRukaKol LevaRuka", "RepKol LevaRuka" })
		{
			Igra.Do("tap " + tap.Split(' ')[0]);
			Assert.Equal(tap.Split(' ')[1], Ljubimac.trenutnoStanje);
		}
		Igra.Do("wait 1.1");
		Assert.Equal("Idle", Ljubimac.trenutnoStanje);

		Igra.Do(Kupatilo);
		foreach (string tap in new[] { "LevaNogaKol DesnaNoga", "DesnaNogaKol LevaNoga", "RepKol Rep" })
		{
			Igra.Do("tap " + tap.Split(' ')[0]);
			Assert.Equal(tap.Split(' ')[1], Ljubimac.trenutnoStanje);
		}
		// In the bathroom, tapping the tub opens bathing with sound 0 and tapping the sink opens
		// tooth brushing.
		Igra.Do("tap Kada");
		Assert.True(Igra.Aktivan("9.Kupanje"));
		Assert.True(Svira("ZvukInterfejs0"));
		Igra.Do(Kupatilo, "tap Lavabo");
		Assert.True(Igra.Aktivan("13.Pranje Zuba"));
		Assert.Empty(Pokretac.Greske);
	}

	[Fact]
	public void GlavaPratiPrstTekPosle03SekundiPoStanjuLjubimcaIPustanjemIdeUIdle()
	{
		// gladan iz sacuvane energije, a kuhinja nije ni posecena
		Igra.GlavnaScena("EnergijaKuhinja=30");
		// A 0.25 s hold is too short for the head to follow.
		Igra.Do(Kupatilo, "hold 540,600 0.25");
		Assert.DoesNotContain("PratioGlavom", Igra.Izlaz.ToString());
		int[] broj = { 400, 300, 200 };
		for (int i = 0; i < broj.Length; i++)
		{
			// Hunger from the saved energy is kept only on the first pass, and boredom is set only
			// on the second. The three passes expect animations 400, 300 and 200.
			Konstante.gladanJe = i == 0 && Konstante.gladanJe;
			Konstante.smorenJe = i == 1;
			Pokretac.Mis(new Vector3(540, 600, 0), true, false);
			Domacin.Frejmovi(0.4f);
			Assert.Equal(broj[i], Ljubimac.GetInteger("BrojAnimacije"));
			// (540,600) je (100, -1.875) u HUD svetu, usta su na (100, 1.8)
			Assert.Equal((-1.875f - 1.8f) / 1.5f, Ljubimac.GetFloat("PozicijaGlaveUspravno"), 3);
			// Releasing sets the animation back to 0 and logs the idle reason.
			Pokretac.Mis(new Vector3(540, 600, 0), false, true);
			Pokretac.Frejm();
			Assert.Equal(0, Ljubimac.GetInteger("BrojAnimacije"));
		}
		Assert.Contains("PustiIdle: PratioGlavom", Igra.Izlaz.ToString());
		Assert.Empty(Pokretac.Greske);
	}

	[Fact]
	public void NazadZatvaraReklamuIliOtvaraQuitDijalog()
	{
		Igra.GlavnaScena();
		// While an ad is shown, back asks the native side to close it and opens no quit dialog.
		// Once the ad is reported hidden, back opens the quit dialog.
		Igra.Do(Kuhinja, "send Komunikacija Prikazan_Chartboost prikazan", "back");
		Assert.Contains("Android: SkloniChartboost(sss)", Igra.Izlaz.ToString());
		Assert.False(Igra.Aktivan("12.Quit"));
		Igra.Do("send Komunikacija Prikazan_Chartboost sklonjen", "back");
		Assert.True(Igra.Aktivan("12.Quit"));
		// Back with settings open, or while a level-up runs, opens no quit dialog.
		Igra.Do("send KontrolaDijaloga UgasiDijaloge", "send KontrolaProtokaKrozEkrane UpaliSettings", "back");
		Assert.False(Igra.Aktivan("12.Quit"));

		Igra.Do("send KontrolaDijaloga UgasiDijaloge", Kupatilo);
		Konstante.poceoLevelUp = true;
		Igra.Do("back");
		Assert.False(Igra.Aktivan("12.Quit"));
		Konstante.poceoLevelUp = false;
		Igra.Do("back");
		Assert.True(Igra.Aktivan("12.Quit"));
		Assert.Empty(Pokretac.Greske);
	}

	[Fact]
	public void IzlazakIzKuhinjeGasiEfekteCuvaIVracaHranu()
	{
		Igra.GlavnaScena();
		Igra.Do(Kuhinja, "drag HranaFruits3 PozicijaUsta");
		Assert.True(Igra.Aktivan("EfekatHrana"));
		Vector3 pocetak = Objekat("HranaDrinks1").transform.position;
		// Presses on Drinks1 and moves it without releasing, so it is mid-drag when the room
		// changes.
		Pokretac.Mis(Igra.Nadji<Camera>("HudCamera").WorldToScreenPoint(pocetak), true, false);
		Pokretac.Frejm();
		Pokretac.Mis(new Vector3(540, 1000, 0), false, false);
		Pokretac.Frejm();
		Igra.Do(Kupatilo);

		Assert.False(Objekat("EfekatHrana").activeSelf);
		Assert.Equal(pocetak.ToString(), Objekat("HranaDrinks1").transform.position.ToString());
		// The file is read while the game still runs, so the value must have been saved on leaving
		// the kitchen: 50 + 12 from Fruits3 = 62.
		Assert.Contains("EnergijaKuhinja=62", File.ReadAllText(Path.Combine(Igra.Folder, "PlayerPrefs.txt")));
		Assert.Empty(Pokretac.Greske);
	}

	[Fact]
	public void SlikanjeSklanjaDugmiceSnimaSlikuIOtvaraShare()
	{
		Igra.GlavnaScena();
		// The shot plays interface sound 4 and hides the room's first UI child on the next frame.
		// After 0.1 s the buttons are back, one Slika*.png is written to the data folder, the
		// gallery refresh is logged and the share dialog opens.
		Igra.Do(Kuhinja, "tap ScreenshotDugme");
		Assert.True(Svira("ZvukInterfejs4"));
		Pokretac.Frejm();
		Assert.False(Objekat("1.Kuhinja").transform.GetChild(0).gameObject.activeSelf);
		Igra.Do("wait 0.1");

		Assert.True(Igra.Aktivan("ScreenshotDugme"));
		Assert.False(Igra.Nadji<Animator>("ScreenshotDugme").GetBool("dugmePritisnuto"));
		string slika = Directory.GetFiles(Igra.Folder, "Slika*.png").Single();
		Assert.Contains("Android: OsveziGaleriju(" + slika + ")", Igra.Izlaz.ToString());
		Assert.True(Igra.Aktivan("13.ShareSlike"));
		Assert.Empty(Pokretac.Greske);
	}
}
