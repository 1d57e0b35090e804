/*
 * Tests the DressCharacter wardrobe by booting the main scene through Igra.GlavnaScena, optionally
 * with saved PlayerPrefs lines given as key=value. Each test then drives the wardrobe with direct
 * calls or host "send" commands. Results are read back from which children of Odeca are active,
 * texture names and colours on the avatar's materials, per-element flags, and saved PlayerPrefs
 * keys such as characterActiveN, characterSeenN, boughtCharacterN and colorActiveCharacterCxEy.
 * Tests that need persistence call NoviStart, which closes the game and feeds the saved file into
 * the next boot. Every test ends by asserting that Pokretac.Greske is empty, so any error logged
 * during the run fails it.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Tip = Konstante.DayType;

public class GarderobaTest
{
	/// <summary>
	/// Looks the component up on every access, so after GlavnaScena reboots it returns the new
	/// scene's instance instead of one from the previous run.
	/// </summary>
	static DressCharacter D { get { return Igra.Nadji<DressCharacter>("DressCharacter"); } }

	/// <summary>
	/// Indexes by position in the elements array, not by sortEl order. The returned element is a
	/// reference: KoraciIduRedosledomUKrugAKategorija2PreskaceNulu and
	/// ProdavnicaProcenjujeTrenutniElement set fields on it and the wardrobe sees those changes.
	/// </summary>
	static DressCharacter.Element E(int kategorija, int element)
	{
		return D.catArray[kategorija].elements[element];
	}

	/// <summary>
	/// Returns "-" when the material has no main texture, so an assertion can compare a plain
	/// string either way.
	/// </summary>
	static string Tekstura(Material materijal)
	{
		return materijal.mainTexture == null ? "-" : materijal.mainTexture.name;
	}

	// delovi koji su upaljeni pod Ljubimac/Odeca
	static string Obuceno()
	{
		// Children are read in hierarchy order and by activeSelf, so with Haljina and Sandale
		// switched on the result is "Haljina Sandale".
		Transform odeca = GameObject.Find("Odeca").transform;
		return string.Join(" ", Enumerable.Range(0, odeca.childCount).Select(i => odeca.GetChild(i).gameObject).Where(o => o.activeSelf).Select(o => o.name));
	}

	static string[] NoviStart()
	{
		// Sacuvano shuts the game down before reading the file, so this ends the current run.
		// Lines are trimmed and blank ones dropped so the array can go straight to GlavnaScena.
		return Igra.Sacuvano().Split('\n').Select(l => l.Trim()).Where(l => l != "").ToArray();
	}

	[Fact]
	public void UkljucivanjeOblaciSacuvanoIPokazujeZnacku()
	{
		// characterActiveN picks the worn element of category N, and each characterSeenN digit
		// marks one element as seen. With every category fully seen, the badge is expected to be
		// hidden.
		Igra.GlavnaScena("characterActive0=1", "characterActive1=2", "characterActive2=3", "characterSeen0=111", "characterSeen1=111", "characterSeen2=1111", "characterSeen3=1111", "characterSeen4=111", "characterSeen5=111");
		DressCharacter d = D;

		Assert.Equal("PrincezaHaljina", Obuceno());
		Assert.Equal("Zelene", Tekstura(d.eyesMat));
		Assert.Equal("Crna", Tekstura(d.avatarMatGlava));
		Assert.Equal("CrnaTelo", Tekstura(d.avatarMatTelo));
		Assert.False(Igra.Aktivan("DressUpBadge"));

		// kasnije ukljucivanje: kostim skinut u sacuvanom, dve frizure nevidjene
		d.gameObject.SetActive(false);
		PlayerPrefs.SetInt("characterActive2", 0);
		PlayerPrefs.SetString("characterSeen5", "1");
		d.gameObject.SetActive(true);
		Assert.Equal("Haljina Sandale", Obuceno());
		Assert.Equal("2", Igra.Nadji<Text>("BrojNovih").text);
		Assert.Empty(Pokretac.Greske);
	}

	[Fact]
	public void UcitavanjeVidjenihSamoDodajeAKupljenihPrepisuje()
	{
		// Element 2 of category 0 starts both seen and bought from the "011" strings, while
		// element 0 is not bought.
		Igra.GlavnaScena("characterSeen0=011", "boughtCharacter0=011");
		DressCharacter d = D;
		Assert.True(E(0, 2).seen);
		Assert.True(E(0, 2).bought);
		Assert.False(E(0, 0).bought);

		d.gameObject.SetActive(false);
		// After "000" is reloaded, seen stays true but bought is cleared: loading seen only adds
		// flags, while loading bought overwrites them.
		PlayerPrefs.SetString("characterSeen0", "000");
		PlayerPrefs.SetString("boughtCharacter0", "000");
		d.gameObject.SetActive(true);
		Assert.True(E(0, 2).seen);
		Assert.False(E(0, 2).bought);

		d.gameObject.SetActive(false);
		// A one-digit string for a three-element category is expected to leave elements 1 and 2
		// unseen, even though the earlier "000" reload did not clear them.
		PlayerPrefs.SetString("characterSeen0", "1");
		d.gameObject.SetActive(true);
		Assert.False(E(0, 1).seen);
		Assert.False(E(0, 2).seen);
		Assert.Empty(Pokretac.Greske);
	}

	[Fact]
	public void PregledPokazujeElementPoTipuKategorije()
	{
		Igra.GlavnaScena();
		DressCharacter d = D;
		// The outfit elements share this material: viewing element 2 puts the Trenerka texture and
		// its colour on element 1's matHaljina.
		Material haljina = E(3, 1).matHaljina;

		// ViewNextElement moves category 3 from the starting element 1 to element 2. The element
		// becomes current and seen, and the category becomes the current one.
		Igra.Do("send KontrolaProtokaKrozEkrane UpaliDressUpSobu", "send DressCharacter ViewNextElement 3");
		Assert.Equal("Trenerka", Obuceno());
		Assert.Equal("Trenerka", Tekstura(haljina));
		Assert.Equal(Color.blue, haljina.color);
		Assert.Equal("Patike", Tekstura(E(3, 2).matCipele));
		Assert.Equal(3, d.getCurrentCategoryIndex());
		Assert.Equal(2, d.getCurrentElementIndex(3));
		Assert.True(E(3, 2).seen);

		// Viewing a fur element swaps the texture on all three head materials and the body
		// material together.
		Igra.Do("send DressCharacter ViewNextElement 1");
		Assert.Equal("Haljina Sandale", Obuceno());
		Assert.Equal("Siva", Tekstura(d.avatarMatGlava));
		Assert.Equal("Siva", Tekstura(d.avatarMatGlava2));
		Assert.Equal("Siva", Tekstura(d.avatarMatGlava3));
		Assert.Equal("SivaTelo", Tekstura(d.avatarMatTelo));

		// oci: krzno se vraca na sacuvano; nivo 2 nije dostignut pa ostaje nevidjen
		d.ViewElement(0, 2);
		Assert.Equal("Braon", Tekstura(d.eyesMat));
		Assert.Equal("Bela", Tekstura(d.avatarMatGlava));
		Assert.False(E(0, 2).seen);

		// Previewing one category shows only that category's piece over the saved look: the
		// accessory preview drops the hair preview, and the costume preview replaces the whole
		// outfit.
		d.ViewElement(5, 1);
		Assert.Equal("Haljina Sandale Repic", Obuceno());
		Assert.Equal("Repic", Tekstura(E(5, 1).matFrizura));
		d.ViewElement(4, 1);
		Assert.Equal("Haljina Sandale SuncaneNaocare", Obuceno());
		d.ViewElement(2, 1);
		Assert.Equal("GusarKapa GusarOdelo", Obuceno());

		// The host's screen command dumps material state to Izlaz. The test checks the eyes and
		// dress materials there after the previews.
		Igra.Do("screen");
		Assert.Contains("Materijal OciMaterijal: Plave", Igra.Izlaz.ToString());
		Assert.Contains("Materijal HaljinaMaterijal: Gusar", Igra.Izlaz.ToString());
		Assert.Empty(Pokretac.Greske);
	}

	/// <summary>
	/// Sends the step command broj times for one category and records the current element index
	/// after each step. For example, category 3 starting at element 1 with four elements gives 2,
	/// 3, 0, 1.
	/// </summary>
	static int[] Koraci(string metoda, int kategorija, int broj)
	{
		return Enumerable.Range(0, broj).Select(i =>
		{
			Igra.Do("send DressCharacter " + metoda + " " + kategorija);
			return D.getCurrentElementIndex(kategorija);
		}).ToArray();
	}

	[Fact]
	public void KoraciIduRedosledomUKrugAKategorija2PreskaceNulu()
	{
		Igra.GlavnaScena();
		Assert.Equal(new[] { 2, 3, 0, 1 }, Koraci("ViewNextElement", 3, 4));
		// Category 0 has three elements, so stepping back from 0 wraps to 2. Category 2 cycles
		// over 1..3 and skips element 0 in both directions.
		Assert.Equal(new[] { 2, 1, 0, 2 }, Koraci("ViewPrevElement", 0, 4));
		Assert.Equal(new[] { 1, 2, 3, 1 }, Koraci("ViewNextElement", 2, 4));
		Assert.Equal(new[] { 3, 2, 1, 3 }, Koraci("ViewPrevElement", 2, 4));

		// redosled po sortEl, ne po mestu u nizu
		E(4, 1).sortEl = 2;
		E(4, 2).sortEl = 1;
		Assert.Equal(new[] { 2, 1, 0 }, Koraci("ViewNextElement", 4, 3));
		Assert.Empty(Pokretac.Greske);
	}

	[Fact]
	public void IzborSeCuvaIPosleNovogStartaLjubimacGaNosi()
	{
		Igra.GlavnaScena();
		// Saving the costume category writes characterActive2=1. It also writes 0 for outfit,
		// accessory and hair and clears their active flags, so a costume is worn alone.
		Igra.Do("send KontrolaProtokaKrozEkrane UpaliDressUpSobu", "send DressCharacter ViewNextElement 2", "send DressCharacter SetActiveDataForCategory 2");
		Assert.Equal(1, PlayerPrefs.GetInt("characterActive2"));
		foreach (int kategorija in new[] { 3, 4, 5 })
		{
			Assert.Equal(0, PlayerPrefs.GetInt("characterActive" + kategorija, -1));
			Assert.DoesNotContain(Enumerable.Range(0, D.catArray[kategorija].elements.Length), i => E(kategorija, i).active);
		}

		Igra.GlavnaScena(NoviStart());
		Assert.Equal("GusarKapa GusarOdelo", Obuceno());

		// outfit skida kostim (ekran garderobe gasi rezim kostima); cuva se i njegova boja
		D.ViewElement(3, 2);
		D.PodesiCostumesSelectedBool(false);
		Igra.Do("send DressCharacter SetActiveDataForCategory 3");
		Assert.Equal(0, PlayerPrefs.GetInt("characterActive2", -1));
		Assert.Equal(2, PlayerPrefs.GetInt("characterActive3"));
		Assert.Equal(0, PlayerPrefs.GetInt("colorActiveCharacterC3E2", -1));
		Assert.Equal("Trenerka", Obuceno());
		Assert.True(E(3, 2).active);

		Igra.GlavnaScena(NoviStart());
		Assert.Equal("Trenerka", Obuceno());
		Assert.Empty(Pokretac.Greske);
	}

	[Fact]
	public void BojaSamoNaOutfituIzPaleteIndeksSeCuva()
	{
		Igra.GlavnaScena();
		DressCharacter d = D;
		Material haljina = E(3, 1).matHaljina;
		// Colourable outfits offer the whole palette list.
		Assert.Equal(d.palette.list, d.getColorsForElement(3, 1));

		// kostim se ne boji ni kada je obojiv
		E(2, 1).colorable = true;
		d.ColorElement(2, 1, 1);
		Assert.Equal(Color.white, haljina.color);
		d.ColorElement(3, 1, 1);
		Assert.Equal(Color.red, haljina.color);
		// Colouring outfit element 0 is expected to reset the shared material to white.
		d.ColorElement(3, 0, 1);
		Assert.Equal(Color.white, haljina.color);

		// The index is stored under colorActiveCharacterC3E1, and the next view of that element
		// applies palette entry 4.
		d.setCurrentColorIndex(3, 1, 4);
		Assert.Equal(4, PlayerPrefs.GetInt("colorActiveCharacterC3E1"));
		d.ViewElement(3, 1);
		Assert.Equal(d.palette.list[4], haljina.color);
		Assert.Empty(Pokretac.Greske);
	}

	// zakljucan, izabiv, premium, dnevni bonus, instalacija, video, kamenje, kupiv, kupiv za dijamante
	static string Stanje(int kategorija, int element)
	{
		DressCharacter d = D;
		d.ViewElement(kategorija, element);
		bool[] stanja = { d.IsCurrentElementLocked(), d.IsCurrentElementSelect(), d.IsCurrentElementPremium(), d.IsCurrentElementForDialyBonus(), d.IsCurrentElementForInstallGame(), d.IsCurrentElementForVideo(), d.IsCurrentElementForStones(), d.IsCurrentElementBuyable(), d.IsCurrentElementBuyableForDiamonds() };
		return new string(stanja.Select(s => s ? '1' : '0').ToArray());
	}

	[Fact]
	public void ProdavnicaProcenjujeTrenutniElement()
	{
		Igra.GlavnaScena();
		// A fresh, unbought element is buyable. Once bought it is selectable. Marked premium it is
		// neither, until Konstante.fullGame is set. Igra resets these static fields on the next
		// boot.
		Assert.Equal("000000010", Stanje(0, 1));
		E(0, 1).bought = true;
		Assert.Equal("010000000", Stanje(0, 1));
		E(0, 1).premium = true;
		Assert.Equal("000000000", Stanje(0, 1));
		Konstante.fullGame = true;
		Assert.Equal("010000000", Stanje(0, 1));

		// Element 0,2 is locked by level. Marking it premium clears the locked bit, and
		// magazineLevel 2 makes it buyable for diamonds.
		Assert.Equal("100000000", Stanje(0, 2));
		E(0, 2).premium = true;
		Assert.Equal("000000000", Stanje(0, 2));
		E(0, 2).premium = false;
		Konstante.magazineLevel = 2;
		Assert.Equal("000000001", Stanje(0, 2));

		// Expected states: element 1,2 is a video item; 3,3 is selectable and premium; 5,2 is
		// selectable with the daily-bonus bit. Changing tipOtklj on 5,1 switches it to
		// install-game or stones, both buyable.
		Assert.Equal("000001000", Stanje(1, 2));
		Assert.Equal("011000000", Stanje(3, 3));
		Assert.Equal("010100000", Stanje(5, 2));
		E(5, 1).tipOtklj = Tip.InstallGame1;
		Assert.Equal("000010010", Stanje(5, 1));
		E(5, 1).tipOtklj = Tip.ColecctDiva;
		Assert.Equal("000000110", Stanje(5, 1));
		E(1, 2).bought = true;
		Assert.Equal("010000000", Stanje(1, 2));
		Assert.Empty(Pokretac.Greske);
	}

	[Fact]
	public void SacuvaniNivoOtkljucavaSvojeStvariPosleNovogStarta()
	{
		// With TrenutniLevel=5 saved, the boot is expected to count 13 unseen items and make
		// element 0,2 buyable for diamonds.
		Igra.GlavnaScena("PrviPut=sad", "TrenutniLevel=5");
		Assert.Equal("13", Igra.Nadji<Text>("BrojNovih").text);
		Assert.Equal("000000001", Stanje(0, 2));
		Assert.Empty(Pokretac.Greske);
	}

	[Fact]
	public void PocetneStvariSeBirajuNaPrvomIPosleNovogStarta()
	{
		// Rows of category and element for the starter items. The outer loop checks them once on
		// the first boot and once after a NoviStart reboot.
		int[,] pocetne = { { 0, 0 }, { 1, 0 }, { 2, 0 }, { 3, 0 }, { 3, 1 }, { 4, 0 }, { 5, 0 } };
		Igra.GlavnaScena();
		for (int start = 0; start < 2; start++)
		{
			for (int i = 0; i < pocetne.GetLength(0); i++)
			{
				Assert.Equal("010000000", Stanje(pocetne[i, 0], pocetne[i, 1]));
			}
			Igra.GlavnaScena(NoviStart());
		}
		Assert.Empty(Pokretac.Greske);
	}

	[Fact]
	public void ProdavnicaDajeCenuNivoDugmeIImeBezPrelomaReda()
	{
		Igra.GlavnaScena();
		DressCharacter d = D;
		// Outfit 3,2 costs 200, unlocks at level 1 and is not selected; its English name comes
		// back without a line break. ReturnButtonType gives 1 for the video item, 2 for the
		// level-locked eyes and 0 for the premium outfit.
		d.ViewElement(3, 2);
		Assert.Equal(200, d.getCurrentElementPrice());
		Assert.Equal(1, d.getCurrentElementUnlockLvl());
		Assert.Equal("Tracksuit", d.GetCurrentElementName());
		Assert.False(d.IsCurrentElementSelected());
		Assert.Equal(Tip.None, d.tipKovcega());
		d.ViewElement(3, 1);
		Assert.True(d.IsCurrentElementSelected());
		Assert.Equal("Summer dress", d.GetCurrentElementName());
		Assert.Equal("Brown eyes", d.GetElementName(0, 2));
		Assert.Equal(1, d.ReturnButtonType(1, 2));
		Assert.Equal(2, d.ReturnButtonType(0, 2));
		Assert.Equal(0, d.ReturnButtonType(3, 3));
		Assert.Equal(20, d.ReturnPriceForItem(0, 2));

		// jezik bez fajla za odecu: engleska imena
		PlayerPrefs.SetString("jezik", "Arapski");
		Assert.Equal("Summer dress", d.GetCurrentElementName());
		Assert.Empty(Pokretac.Greske);
	}

	[Fact]
	public void KupovinaIOtkljucavanjeCuvajuSeZaNoviStart()
	{
		Igra.GlavnaScena();
		DressCharacter d = D;
		// Buying sets all four flags on the element and clears active on the previous outfit. It
		// saves the outfit index, writes 0 for the costume, and stores one bought digit per
		// element, so "0010" marks element 2.
		d.BuyItem(3, 2);
		Assert.True(E(3, 2).active && E(3, 2).current && E(3, 2).seen && E(3, 2).bought);
		Assert.False(E(3, 1).active);
		Assert.Equal(2, PlayerPrefs.GetInt("characterActive3"));
		Assert.Equal(0, PlayerPrefs.GetInt("characterActive2", -1));
		Assert.Equal("0010", PlayerPrefs.GetString("boughtCharacter3"));

		Igra.Do("send DressCharacter ViewNextElement 0", "send DressCharacter SetCurrentElementBought");
		Assert.Equal("010", PlayerPrefs.GetString("boughtCharacter0"));
		// Day5 is expected to unlock hair element 2 only, giving "001".
		d.SetItemsUnlocked(Tip.Day5);
		Assert.Equal("001", PlayerPrefs.GetString("boughtCharacter5"));

		Igra.Do("send DressCharacter UnlockAllItems");
		Assert.Equal("111", PlayerPrefs.GetString("boughtCharacter4"));
		// LockAllItems clears bought in memory only for items that were not really bought, and
		// leaves the saved "111" untouched. SetOnEnd then rewrites the strings from memory as
		// "100".
		Igra.Do("send DressCharacter LockAllItems");
		Assert.True(E(3, 2).bought);
		Assert.False(E(0, 1).bought);
		Assert.Equal("111", PlayerPrefs.GetString("boughtCharacter0"));
		Igra.Do("send DressCharacter SetOnEnd");
		Assert.Equal("100", PlayerPrefs.GetString("boughtCharacter0"));

		Igra.GlavnaScena(NoviStart());
		Assert.Equal("Trenerka", Obuceno());
		Assert.True(E(3, 2).bought);
		Assert.False(E(0, 1).bought);
		Assert.Empty(Pokretac.Greske);
	}

	[Fact]
	public void NoviINevidjeniElementiIZnacka()
	{
		// An empty seen string for category 3 leaves all its elements unseen, and "1000" marks
		// only element 0 as bought.
		Igra.GlavnaScena("characterSeen3=", "boughtCharacter3=1000");
		DressCharacter d = D;
		// nivo 0 se broji samo kupljen: BezOdece jeste, Haljina nije (ali je vidjena pri oblacenju)
		E(3, 0).unlockAtLvl = 0;
		E(3, 1).unlockAtLvl = 0;
		Assert.Equal(new[] { 1, 2, 2, 3, 1, 2 }, d.GetCategoryIndecesAndElementsNumberForUnseenElements());
		Assert.Equal("11", Igra.Nadji<Text>("BrojNovih").text);
		// After LockAllItems, only elements 2 and 3 of category 3 count as unseen.
		Igra.Do("send DressCharacter LockAllItems");
		Assert.Equal(new[] { 2, 3 }, d.getUnseenElements(3));

		// Each ViewNextUnseenElement wears the next unseen element. Element 3 stays in the unseen
		// list after being viewed, and refreshing the badge drops it from 11 to 9.
		Igra.Do("send DressCharacter ViewNextUnseenElement 3");
		Assert.Equal("Trenerka", Obuceno());
		Assert.Equal(new[] { 3 }, d.getUnseenElements(3));
		// kovceg ostaje nevidjen dok se ne dobije
		Igra.Do("send DressCharacter ViewNextUnseenElement 3", "send DressCharacter SetNewElementsBadgeMainInterface");
		Assert.Equal("Majica", Obuceno());
		Assert.Equal(new[] { 3 }, d.getUnseenElements(3));
		Assert.Equal("9", Igra.Nadji<Text>("BrojNovih").text);

		// Elements flagged boolNew form their own list. Viewing the next new one shows it and
		// removes it from the list.
		E(4, 1).boolNew = true;
		E(4, 2).boolNew = true;
		Assert.Equal(new[] { 1, 2 }, d.getNewElements(4));
		Igra.Do("send DressCharacter ViewNextNewElement 4");
		Assert.Equal("Haljina Sandale SuncaneNaocare", Obuceno());
		Assert.Equal(new[] { 2 }, d.getNewElements(4));
		Assert.Empty(Pokretac.Greske);
	}

	[Fact]
	public void FotoSobaOblaciZadatoMinusJedanOstavljaMinusStoSkidaFrizuru()
	{
		Igra.GlavnaScena();
		DressCharacter d = D;
		Igra.Do("send KontrolaProtokaKrozEkrane UpaliPhotoSesionSobu");
		// One argument per category: eyes, fur, costume, outfit, accessory, hair. Here the costume
		// is -1 and the pet gets brown eyes, grey fur, Trenerka, sunglasses and Repic.
		d.PodesiGarderobuZaFotoSobu(2, 1, -1, 2, 1, 1);
		Assert.Equal("Trenerka SuncaneNaocare Repic", Obuceno());
		Assert.Equal("Braon", Tekstura(d.eyesMat));
		Assert.Equal("SivaTelo", Tekstura(d.avatarMatTelo));

		// With every argument at -1, eyes, fur, outfit and hair keep their values while the
		// accessory disappears.
		d.PodesiGarderobuZaFotoSobu(-1, -1, -1, -1, -1, -1);
		Assert.Equal("Trenerka Repic", Obuceno());
		Assert.Equal("Braon", Tekstura(d.eyesMat));
		Assert.Equal("Siva", Tekstura(d.avatarMatGlava));

		// A costume index puts the costume on over the outfit, and -100 for hair removes Repic.
		d.PodesiGarderobuZaFotoSobu(-1, -1, 1, -1, -1, -100);
		Assert.Equal("GusarKapa GusarOdelo Trenerka", Obuceno());
		Assert.Equal("Gusar", Tekstura(E(2, 1).matHaljina));

		d.PodesiGarderobuZaFotoSobu(-1, -1, -1, 3, -1, 2);
		Assert.Equal("Majica Punda", Obuceno());
		Assert.Equal("Black and white gear hair", Tekstura(E(5, 2).matFrizura));

		// Swimsuit and head towel are separate toggles: true adds their objects and false removes
		// them.
		Igra.Do("send DressCharacter PodesiKupaciKostim true", "send DressCharacter UpaliPeskirNaGlavi true");
		Assert.Equal("Majica Punda KupaciKostim Peskir", Obuceno());
		Igra.Do("send DressCharacter PodesiKupaciKostim false", "send DressCharacter UpaliPeskirNaGlavi false");
		Assert.Equal("Majica Punda", Obuceno());

		// rezim kostima: pregled outfita ne skida kostim
		d.ViewElement(2, 1);
		d.ViewElement(3, 2);
		Assert.Equal("Trenerka", Obuceno());
		d.ViewElement(2, 1);
		Igra.Do("send DressCharacter PodesiCostumesSelectedBool true");
		d.ViewElement(3, 2);
		Assert.Equal("GusarKapa GusarOdelo Trenerka", Obuceno());
		Assert.Empty(Pokretac.Greske);
	}

	[Fact]
	public void VideoUDressUpuOtkljucavaIOblaciAUFotoSobiKupuje()
	{
		Igra.GlavnaScena();
		DressCharacter d = D;
		// van dress up sobe video ne daje nista
		Igra.Do("send DressCharacter ViewNextElement 1", "send DressCharacter ViewNextElement 1", "send Komunikacija PustiVideoReklame dressup", "wait 0.1");
		Assert.False(E(1, 2).bought);

		// In the dress-up room the "dressup" reward buys, wears and saves the viewed element. The
		// short wait lets the reward be applied.
		Igra.Do("send KontrolaProtokaKrozEkrane UpaliDressUpSobu", "send Komunikacija PustiVideoReklame dressup", "wait 0.1");
		Assert.True(E(1, 2).bought && E(1, 2).active);
		Assert.Equal("Crna", Tekstura(d.avatarMatGlava));
		Assert.Equal(2, PlayerPrefs.GetInt("characterActive1"));
		Assert.Equal("001", PlayerPrefs.GetString("boughtCharacter1"));

		d.ViewElement(2, 3);
		Igra.Do("send Komunikacija PustiVideoReklame dressup", "wait 0.1");
		Assert.Equal("PrincezaHaljina", Obuceno());
		Assert.True(E(2, 3).active);
		Assert.Equal(3, PlayerPrefs.GetInt("characterActive2"));

		// In the photo room the "odeca" reward buys the viewed outfit and saves characterActive2
		// as 0, taking off the costume.
		Igra.Do("send KontrolaProtokaKrozEkrane UpaliPhotoSesionSobu");
		d.ViewElement(3, 2);
		Igra.Do("send Komunikacija PustiVideoReklame odeca", "wait 0.1");
		Assert.True(E(3, 2).bought && E(3, 2).active);
		Assert.Equal(2, PlayerPrefs.GetInt("characterActive3"));
		Assert.Equal(0, PlayerPrefs.GetInt("characterActive2"));
		Assert.Empty(Pokretac.Greske);
	}

	[Fact]
	public void OkretanjeModelaPrevlacenjemIzPraznogProstora()
	{
		Igra.GlavnaScena();
		Transform model = GameObject.Find("Ljubimac").transform;
		// Rotation is 1 degree per pixel with the sign inverted: a 90-pixel drag left gives 90
		// degrees, and 30 pixels right takes it back to 60.
		Igra.Do("send KontrolaProtokaKrozEkrane UpaliDressUpSobu", "drag 540,500 450,500");
		Assert.Equal(90, model.eulerAngles.y, 3);
		Igra.Do("drag 540,500 570,500");
		Assert.Equal(60, model.eulerAngles.y, 3);
		// A 9-pixel drag is expected to leave the angle unchanged, as is a drag that starts on
		// NazadDugme.
		Igra.Do("drag 540,500 549,500");
		Assert.Equal(60, model.eulerAngles.y, 3);
		Igra.Do("drag NazadDugme 300,500");
		Assert.Equal(60, model.eulerAngles.y, 3);
		Assert.Empty(Pokretac.Greske);
	}
}
