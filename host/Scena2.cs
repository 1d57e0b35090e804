/*
 * Builds the main scene in code. N is the base helper: it makes a named object, parents it, places
 * it at z 0 and sets it active or not. Kolajder and Tekst add a box collider or a Text on top of
 * it. Napravi creates the sounds, two cameras, the pet and its animator states, and the flow
 * controller with its helpers. It then lays out the rooms, full-screen panels, dialogs and
 * wardrobe, wiring each component's fields to the objects they need. Two pieces of static state
 * are shared: the coin and diamond sprites that Ikonica reads, and the localization counter that E
 * advances.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Tip = Konstante.DayType;

/// <summary>
/// Scene 2, the main scene, as its scene file would make it: objects, components and inspector values.
/// 3D objects stand in front of the main camera (x around 0), HUD objects in front of the HUD camera
/// (x around 100). Missing art is a blank placeholder.
/// </summary>
public static class Scena2
{
	/// <summary>
	/// Every object in the scene comes from here, so its local position always has z 0; a caller
	/// that needs depth, as the cameras do, moves the object afterwards.
	/// </summary>
	public static GameObject N(string ime, GameObject roditelj = null, float x = 0, float y = 0, bool aktivan = true)
	{
		GameObject objekat = new GameObject(ime);
		if (roditelj != null)
		{
			// Passing false keeps the new object's local transform, so the localPosition below is
			// measured from the parent, not from the world origin.
			objekat.transform.SetParent(roditelj.transform, false);
		}
		objekat.transform.localPosition = new Vector3(x, y, 0);
		objekat.SetActive(aktivan);
		return objekat;
	}

	/// <summary>
	/// The box is centred on the object, with width and height in local units and a fixed depth of
	/// 1.
	/// </summary>
	static GameObject Kolajder(string ime, GameObject roditelj, float x, float y, float sirina, float visina, bool aktivan = true)
	{
		GameObject objekat = N(ime, roditelj, x, y, aktivan);
		objekat.AddComponent<BoxCollider>().size = new Vector3(sirina, visina, 1);
		return objekat;
	}

	static Text Tekst(string ime, GameObject roditelj, string tekst = "")
	{
		Text komponenta = N(ime, roditelj).AddComponent<Text>();
		komponenta.text = tekst;
		return komponenta;
	}

	/// <summary>
	/// Ikonica hands these to every icon it sets up. They are static, so they stay null until
	/// Napravi assigns them, and each run of Napravi replaces them with new sprites.
	/// </summary>
	static Sprite novcic, dijamant;

	public static void Napravi()
	{
		novcic = new Sprite { name = "Novcic" };
		dijamant = new Sprite { name = "Dijamant" };

		// zvuci: interfejs 0-28, ostali 0-114
		KontrolaZvuka zvuk = N("KontrolaZvuka").AddComponent<KontrolaZvuka>();
		// Every source is a child of KontrolaZvuka, and Domacin.Stablo does not descend below an
		// object carrying KontrolaZvuka, so the screen dump lists none of these 144 sources.
		zvuk.zvuciInterfejs = Enumerable.Range(0, 29).Select(i => N("ZvukInterfejs" + i, zvuk.gameObject).AddComponent<AudioSource>()).ToArray();
		zvuk.zvuci = Enumerable.Range(0, 115).Select(i => N("Zvuk" + i, zvuk.gameObject).AddComponent<AudioSource>()).ToArray();

		// Both cameras sit 10 units back on z while everything else stays at z 0. The x gap of 100
		// lets Domacin.Tacka, which takes the first camera that puts a point on screen, resolve a
		// 3D name through MainCamera and a HUD name through HudCamera.
		Camera mainCamera = N("MainCamera", null, 0, 1).AddComponent<Camera>();
		mainCamera.transform.position = new Vector3(0, 1, -10);
		Camera hudCamera = N("HudCamera", null, 100, 0).AddComponent<Camera>();
		hudCamera.transform.position = new Vector3(100, 0, -10);

		// ljubimac sa kolajderima delova tela i odecom
		GameObject ljubimac = N("Ljubimac");
		Animator avatarAnim = ljubimac.AddComponent<Animator>();
		ljubimac.AddComponent<testiranjeAnimacijaNaKlik>();
		// These offsets are relative to the pet at the origin, for example the head box at y 3.2
		// and the tail at (1.3, 0.4), so "tap GlavaKol" lands on a distinct screen point for each
		// body part.
		Kolajder("GlavaKol", ljubimac, 0, 3.2f, 1.6f, 1.4f);
		Kolajder("StomakKol", ljubimac, 0, 1.4f, 1.4f, 1.6f);
		Kolajder("LevaRukaKol", ljubimac, -1.1f, 1.6f, 0.6f, 1);
		Kolajder("DesnaRukaKol", ljubimac, 1.1f, 1.6f, 0.6f, 1);
		Kolajder("LevaNogaKol", ljubimac, -0.45f, 0.1f, 0.6f, 0.8f);
		Kolajder("DesnaNogaKol", ljubimac, 0.45f, 0.1f, 0.6f, 0.8f);
		Kolajder("RepKol", ljubimac, 1.3f, 0.4f, 0.5f, 0.5f);
		GameObject odeca = N("Odeca", ljubimac);

		KontrolaAnimacija animacije = N("AnimationKontroler").AddComponent<KontrolaAnimacija>();
		animacije.anim = avatarAnim;
		// Idle gets a ReturnToNextAnim with default settings, and the reactions in the loop get
		// ReturnToIdlePatch. The eating chain and Spava set pustiSledecuAnim and name their own
		// enum value in zoviFunkciju. SpavaLoop gets no behaviour object.
		avatarAnim.DodajStanje("Idle", 2, new ReturnToNextAnim());
		foreach (string reakcija in new[] { "KlikNaGlavu", "KlikNaStomak", "LevaRuka", "DesnaRuka", "LevaNoga", "DesnaNoga", "Rep", "PromenioOutFit", "PromenioDekor", "SvePuno", "PrekinuoHranu" })
		{
			avatarAnim.DodajStanje(reakcija, 1, new ReturnToIdlePatch());
		}
		avatarAnim.DodajStanje("Zagrize", 0.5f, new ReturnToNextAnim { pustiSledecuAnim = true, zoviFunkciju = ReturnToNextAnim.EnumList.Zagrize });
		avatarAnim.DodajStanje("Zvace", 1, new ReturnToNextAnim { pustiSledecuAnim = true, zoviFunkciju = ReturnToNextAnim.EnumList.Zvace });
		avatarAnim.DodajStanje("Proguta", 0.5f, new ReturnToNextAnim { pustiSledecuAnim = true, zoviFunkciju = ReturnToNextAnim.EnumList.Proguta });
		avatarAnim.DodajStanje("Spava", 1, new ReturnToNextAnim { pustiSledecuAnim = true, zoviFunkciju = ReturnToNextAnim.EnumList.PustiSpavaLoop });
		avatarAnim.DodajStanje("SpavaLoop", 2);

		GameObject protokObjekat = N("KontrolaProtokaKrozEkrane");
		KontrolaProtokaKrozEkrane protok = protokObjekat.AddComponent<KontrolaProtokaKrozEkrane>();
		protok.animacije = animacije;

		// zajednicko za sobe: novcici, dijamanti, oblacici, znacka za nove stvari
		GameObject zajednicko = N("ZajednickoZaSobe", null, 100, 0);
		protok.ZajednickoZaSobe = zajednicko;
		CoinsKontroler coins = N("CoinsControler").AddComponent<CoinsKontroler>();
		protok.coinsKontroler = coins;
		coins.koiniText = Tekst("BrojKoina", zajednicko);
		coins.dijamantiText = Tekst("BrojDijamanata", zajednicko);
		KontrolaBubbles bubbles = N("KontrolaBubbles").AddComponent<KontrolaBubbles>();
		protok.kontrolaBubbles = bubbles;
		bubbles.bubbles = Enumerable.Range(0, 4).Select(i => N("Bubble" + i, zajednicko, 0, 4.2f, false)).ToArray();
		GameObject dressUpBadge = N("DressUpBadge", zajednicko, 2.5f, 3.8f);
		// This is a root object that belongs to no room; both the kitchen and the bathroom receive
		// it as pozicijaUsta.
		Transform pozicijaUsta = N("PozicijaUsta", null, 100, 1.8f).transform;

		LevelKontroler level = N("LevelKontroler").AddComponent<LevelKontroler>();
		level.kontrolaProtoka = protok;
		protok.lvlKontroler = level;
		PodesavanjeModela podModela = N("PodesavanjeModela").AddComponent<PodesavanjeModela>();
		podModela.model = ljubimac.transform;
		podModela.pozicijaKupatilo = new Vector3(0, -0.2f, 0);
		protok.podModela = podModela;
		KontrolaEnergija energije = N("KontrolaEnergija").AddComponent<KontrolaEnergija>();
		DressCharacter dress = Garderoba(ljubimac, odeca, dressUpBadge);
		ScreenShotKontroler slikanje = N("ScreenShotKontroler").AddComponent<ScreenShotKontroler>();
		slikanje.kontrolaProtoka = protok;

		// 3D sobe i HUD sobe 0-14
		string[] imena = { "Dnevna Soba", "Kuhinja", "Kupatilo", "Spavaca Soba", "Decor Dnevna", "Decor Kuhinja", "Decor Kupatilo", "Decor Spavaca", "Soba Gde Pise", "Kupanje", "DressUp", "Dnevna LevelUp", "Soba", "Pranje Zuba", "Photo Sesija" };
		// The 3D rooms are named "index.name 3D", for example "1.Kuhinja 3D". All of them start
		// inactive until the controllers switch one on.
		GameObject[] sobe3d = Enumerable.Range(0, 15).Select(i => N(i + "." + imena[i] + " 3D", null, 0, 0, false)).ToArray();
		string[] imenaHUD = imena.Select((ime, i) => i + "." + ime).ToArray();
		// HUD room names follow "index.name" except at 3, 10 and 14, which take these fixed names;
		// index 1, for example, stays "1.Kuhinja".
		imenaHUD[3] = "3SobaSpavaca";
		imenaHUD[10] = "10ChangeDressUp";
		imenaHUD[14] = "14.Photo Sesija Soba";
		GameObject[] sobeHUD = imenaHUD.Select(ime => N(ime, null, 100, 0, false)).ToArray();
		KontrolaEkrana3D ekrani3d = N("KontrolaEkrana3D").AddComponent<KontrolaEkrana3D>();
		ekrani3d.sobe = sobe3d;
		protok.ekrani3d = ekrani3d;
		// These bubbles live under HUD room 3, so while that room is inactive Domacin.Stablo
		// leaves them out of the dump.
		bubbles.bubblesSpavaca = Enumerable.Range(0, 2).Select(i => N("BubbleSpavaca" + i, sobeHUD[3], 0, 4.2f, false)).ToArray();
		KontrolaEkranaHUD hudEkrani = N("KontrolaEkranaHUD").AddComponent<KontrolaEkranaHUD>();
		hudEkrani.sobe = sobeHUD;
		protok.hudEkrani = hudEkrani;

		// ekrani preko celog ekrana 0-18 (9 = frizider)
		string[] ekrani = { "0.Ekran", "1.HowToPlay", "2.Ekran", "3.Ekran", "4.MiniGames", "5.Ekran", "6.Shop", "7.Ekran", "8.Ekran", "9ShopFrizideriSviEkran", "10.Ekran", "11.Credits", "12.Ekran", "13.Ekran", "14.Misije", "15.Ekran", "16.FacebookModel", "17.SaveGame", "18.LoadGame" };
		KontrolaFullScreenEkrana fullscreen = N("KontrolaFullScreenEkrana").AddComponent<KontrolaFullScreenEkrana>();
		// There are 19 panels. Index 9 is the fridge and receives the FoodShop below.
		fullscreen.ekrani = ekrani.Select(ime => N(ime, null, 100, 0, false)).ToArray();
		protok.fullscreenEkrani = fullscreen;
		FoodShop frizider = fullscreen.ekrani[9].AddComponent<FoodShop>();
		string[] vrsteHrane = { "Drinks", "Fast", "Fruits", "Meals", "Sweet", "Veggies" };
		// Column k and item n have energy 4 + 2n + k. Drinks (k 0) therefore runs 4, 6, … 22, and
		// Veggies (k 5) starts at 9 and ends at 27.
		frizider.kolone = vrsteHrane.Select((ime, k) => new FoodShop.KolonaHrane { energija = Enumerable.Range(0, 10).Select(n => 4 + 2 * n + k).ToArray() }).ToArray();
		// Only the Drinks tab (k 0) starts active.
		frizider.tipoviHrane = vrsteHrane.Select((ime, k) => N("Tab" + ime, frizider.gameObject, 0, 0, k == 0)).ToArray();

		Dijalozi(protok, animacije, coins, dress);

		// sobe
		Dugmici dugmiciDnevna = new Dugmici(sobeHUD[0]);
		GameObject specialOfferDugme = dugmiciDnevna.Dodaj("SpecialOfferDugme");
		specialOfferDugme.AddComponent<kontrolerAnimacijaDugmeta>();
		N("Animacija", specialOfferDugme).AddComponent<Animator>();
		protok.facebooVisitFriendsDugmici = new[] { dugmiciDnevna.Dodaj("VisitFriendsDugme") };

		SpavacaSoba spavaca = sobeHUD[3].AddComponent<SpavacaSoba>();
		spavaca.animacije = animacije;
		// Index 9 in the dialog list is ToTiredDialog, which Dijalozi gives its ToTiredDijalog
		// component.
		protok.dijalozi.dijalozi[9].GetComponent<ToTiredDijalog>().spavacaSoba = spavaca;
		sobeHUD[10].AddComponent<DressUpSoba>().dressCharacter = dress;
		DressUpRotationModel rotacija = sobeHUD[10].AddComponent<DressUpRotationModel>();
		rotacija.HudCamera = hudCamera;
		rotacija.rotationModel = ljubimac.transform;
		new Dugmici(sobeHUD[10]).Dodaj("NazadDugme");
		sobeHUD[14].AddComponent<PhotoSesionSoba>().dressCharacter = dress;

		KuhinjaSoba kuhinja = sobeHUD[1].AddComponent<KuhinjaSoba>();
		KupatiloSoba kupatilo = sobeHUD[2].AddComponent<KupatiloSoba>();
		// The special-offer list starts with the living-room button and collects one more per room
		// from the loop. The facebook array keeps login buttons at 0 and logout buttons at 1.
		List<GameObject> specialOffer = new List<GameObject> { specialOfferDugme };
		List<GameObject>[] facebook = { new List<GameObject>(), new List<GameObject>() };
		string[] zajednickaDugmad = { "LevelDugme", "ScreenshotDugme", "CoinsHolderDugme", "DiamondsHolderDugme", "SpecialOfferDugmeSoba", "DiamondsDugmeSoba", "SettingsDugme", "DressUpDugme", "DecorDugme", "VideoDugme", "SminkanjeDugme", "ManikirDugme", "ShopDugme", "MiniGamesDugme", "LogInFacebookDugme", "LogOutFacebookDugme", "LevelUpNaDugme", "MisijeNotifikacija", "emmaDugme", "dog2Dugme", "dog1Dugme", "ladyDogDugme" };
		string[] sobnaDugmad = { "DnevnaSobaDugme", "KuhinjaSobaDugme", "KupatiloSobaDugme", "SpavacaSobaDugme", "NovaSobaDugme" };
		GameObject[] grupe = new GameObject[2];
		// s picks both the HUD room and its role: 1 is the kitchen and 2 is the bathroom.
		for (int s = 1; s <= 2; s++)
		{
			Dugmici dugmici = new Dugmici(sobeHUD[s]);
			grupe[s - 1] = dugmici.grupa;
			for (int i = 0; i < sobnaDugmad.Length; i++)
			{
				// The room-switch row sits at y -4.5 with x at -2.2, -1.1, 0, 1.1 and 2.2. It is
				// placed directly, so it does not use up Dodaj's column slots.
				GameObject dugme = N(sobnaDugmad[i], dugmici.grupa, -2.2f + 1.1f * i, -4.5f);
				dugme.AddComponent<BoxCollider>().size = new Vector3(0.5f, 0.5f, 1);
				dugme.AddComponent<Animator>();
				// The button whose index equals s stands for the current room: KuhinjaSobaDugme in
				// the kitchen and KupatiloSobaDugme in the bathroom. Only that button gets a
				// DugmeSoba with a hidden Oznaka, handed to that room's script.
				if (i == s)
				{
					DugmeSoba stanje = dugme.AddComponent<DugmeSoba>();
					stanje.oznaka = N("Oznaka", dugme, 0, 0, false);
					if (s == 1) kuhinja.stanjeDugmeta = stanje; else kupatilo.stanjeDugmeta = stanje;
				}
			}
			// Each room gets the 22 shared buttons plus 5 kitchen or 3 bathroom ones. With four
			// per row, the 27th kitchen button (broj 26) lands at x -1.9 and y 4.6 - 0.6 × 6 =
			// 1.0.
			foreach (string ime in zajednickaDugmad.Concat(s == 1 ? new[] { "SlikajSeDugme", "RecordVideosDugme", "FriziderDugme", "StrelicaLevoDugme", "StrelicaDesnoDugme" } : new[] { "PranjeZubaDugme", "ShopCoinsDugme", "KupanjeDugme" }))
			{
				GameObject dugme = dugmici.Dodaj(ime);
				if (ime == "SpecialOfferDugmeSoba") specialOffer.Add(dugme);
				if (ime == "LogInFacebookDugme") facebook[0].Add(dugme);
				if (ime == "LogOutFacebookDugme") facebook[1].Add(dugme);
				if (ime == "FriziderDugme") kuhinja.friziderDugme = dugme;
			}
		}
		protok.facebookLogInDugmici = facebook[0].ToArray();
		protok.facebookLogOutDugmici = facebook[1].ToArray();
		N("SpecialOfferKontroler").AddComponent<SpecialOfferKontroler>().dugmici = specialOffer.ToArray();
		// The screenshot controller receives both rooms' button groups. Only the kitchen group
		// goes to dugmiciZaGasenjePriscreenShootu below.
		slikanje.dugmici = grupe;

		// kuhinja: tanjiri sa hranom, efekti, dekor
		DecorKuhinja dekorKuhinja = N("DecorKuhinja").AddComponent<DecorKuhinja>();
		dekorKuhinja.imeSobe = "Kuhinja";
		dekorKuhinja.dekori = Enumerable.Range(0, 3).Select(i => N("DekorKuhinja" + i, sobe3d[1], 0, 0, i == 0)).ToArray();
		dekorKuhinja.badge = N("NoviDekorKuhinja", sobeHUD[1], 1.9f, 3.8f);
		KontrolaHraneNova hrana = N("KontrolaHraneNova").AddComponent<KontrolaHraneNova>();
		// The plate row hangs under the kitchen HUD room, so it is active only while that room is.
		hrana.red = N("Tanjiri", sobeHUD[1], 0, -3.5f).transform;
		frizider.kontrolaHrane = hrana;
		// The seven foods line up by index with the seven plates and the seven empty-plate names.
		// The empty-plate names are the six food kinds plus Potions, for example
		// "TanjirDrinksPrazno" and "TanjirPotionsPrazno". Plate i sits at x -2.4 + 0.8i, from -2.4
		// to 2.4.
		string[] hrane = { "HranaDrinks1", "HranaFast2", "HranaFruits3", "HranaMeals4", "HranaSweet5", "HranaVeggies6", "HranaPotions1" };
		string[] prazni = vrsteHrane.Concat(new[] { "Potions" }).Select(ime => "Tanjir" + ime + "Prazno").ToArray();
		GameObject[] tanjiri = hrane.Select((ime, i) => N("Tanjir" + i, hrana.red.gameObject, -2.4f + 0.8f * i, 0)).ToArray();
		// Each plate holds an active food collider and, at the same spot and size, an inactive
		// empty-plate collider.
		hrana.hrane = hrane.Select((ime, i) => Kolajder(ime, tanjiri[i], 0, 0, 0.6f, 0.6f)).ToArray();
		foreach (GameObject jelo in hrana.hrane)
		{
			N("Senka", jelo);
			N("Sjaj", jelo);
		}
		hrana.prazniTanjiri = prazni.Select((ime, i) => Kolajder(ime, tanjiri[i], 0, 0, 0.6f, 0.6f, false)).ToArray();
		// Every plate gets its own Animator, so tanjiriAnim keeps the same indices as hrane and
		// prazniTanjiri.
		kuhinja.tanjiriAnim = tanjiri.Select(t => t.AddComponent<Animator>()).ToArray();
		kuhinja.efekatHrana = N("EfekatHrana", sobeHUD[1], 0, 0, false);
		// Index 0 is the same object as kuhinja.efekatHrana, so both scripts switch the one
		// effect.
		energije.efektiKuhinje = new[] { kuhinja.efekatHrana, N("EfekatZvezdice", sobeHUD[1], 0, 2, false) };
		kuhinja.podModela = podModela;
		kuhinja.dugmiciZaGasenjePriscreenShootu = new[] { grupe[0] };
		kuhinja.animacije = animacije;
		kuhinja.HudCamera = hudCamera;
		kuhinja.MainCamera = mainCamera;
		kuhinja.logicDressUp = dress;
		kuhinja.logicKuhinja = dekorKuhinja;
		kuhinja.energije = energije;
		kuhinja.kontrolaHrane = hrana;
		kuhinja.kontrolaProtoka = protok;
		kuhinja.frizideri = frizider;
		kuhinja.screenShootKontroler = slikanje;
		kuhinja.pozicijaUsta = pozicijaUsta;
		kuhinja.avatarAnim = avatarAnim;

		// kupatilo: kada, lavabo, ruke koje pokazuju gde da se tapne
		DecorKupatilo dekorKupatilo = N("DecorKupatilo").AddComponent<DecorKupatilo>();
		dekorKupatilo.imeSobe = "Kupatilo";
		dekorKupatilo.dekori = Enumerable.Range(0, 3).Select(i => N("DekorKupatilo" + i, sobe3d[2], 0, 0, i == 0)).ToArray();
		dekorKupatilo.badge = N("NoviDekorKupatilo", sobeHUD[2], 1.9f, 3.8f);
		// The bath and basin are colliders in the 3D bathroom in front of the main camera. The
		// hint hands sit in the HUD room at the same x but 0.2 lower.
		Kolajder("Kada", sobe3d[2], -1.6f, -2.4f, 1.2f, 0.8f);
		Kolajder("Lavabo", sobe3d[2], 1.6f, -2.4f, 1.2f, 0.8f);
		kupatilo.rukaNaKadu = N("RukaNaKadu", sobeHUD[2], -1.6f, -2.6f, false);
		kupatilo.rukaNaLavabo = N("RukaNaLavabo", sobeHUD[2], 1.6f, -2.6f, false);
		kupatilo.Muve = N("Muve", sobeHUD[2], 0, 2, false);
		kupatilo.podModela = podModela;
		kupatilo.pozicijaUsta = pozicijaUsta;
		kupatilo.animacije = animacije;
		kupatilo.HudCamera = hudCamera;
		kupatilo.MainCamera = mainCamera;
		kupatilo.logicDressUp = dress;
		kupatilo.logicKupatilo = dekorKupatilo;
		kupatilo.kontrolaProtoka = protok;
		kupatilo.screenShootKontroler = slikanje;
		kupatilo.energije = energije;
	}

	/// <summary>
	/// A room's HUD buttons, laid out in the side columns so that the pet's middle stays free.
	/// </summary>
	class Dugmici
	{
		/// <summary>
		/// grupa is the "Dugmici" child of the room. broj counts the buttons placed so far and
		/// decides where the next one goes.
		/// </summary>
		public GameObject grupa;
		int broj;

		public Dugmici(GameObject soba)
		{
			grupa = N("Dugmici", soba);
		}

		public GameObject Dodaj(string ime)
		{
			// Slot broj takes column broj % 4 and row broj / 4, each row 0.6 below 4.6. Slot 4,
			// for example, lands at x -2.5 and y 4.0, and the gap between -1.9 and 1.9 stays
			// empty.
			float[] kolone = { -2.5f, -1.9f, 1.9f, 2.5f };
			GameObject dugme = N(ime, grupa, kolone[broj % 4], 4.6f - 0.6f * (broj / 4));
			dugme.AddComponent<BoxCollider>().size = new Vector3(0.5f, 0.5f, 1);
			dugme.AddComponent<Animator>();
			broj++;
			return dugme;
		}
	}

	/// <summary>
	/// Creates 40 inactive HUD dialogs named "index.name". The fixed indices used below must match
	/// this list: 4 reward, 9 tired, 14 complete, 15 daily rewards, 16 wheel and 33 level up.
	/// </summary>
	static void Dijalozi(KontrolaProtokaKrozEkrane protok, KontrolaAnimacija animacije, CoinsKontroler coins, DressCharacter dress)
	{
		string[] imena = { "PromenaJezika", "LegalSupport", "SharePonude", "FollowPonude", "RewardDijalog", "Settings", "FacebookPrijatelji", "PrikazMagazina", "NotEnoughDiamonds", "ToTiredDialog", "NotEnoughCoins", "Volume", "Quit", "ShareSlike", "CompleteThis", "DnevneNagrade", "TocakSrece", "Rate", "SaveLoad", "AboutDeveloper", "UpdateDostupan", "Mikrofon", "Overwrite", "AreYouSure", "GreskaClaud", "ProveriNetClaud", "UspesnoClaud", "Notifikacije", "KameraPermisija1", "KameraPermisija2", "SpecialOffer", "FacebookLogIn", "Vaucer", "LevelUpDijalog", "Magazine", "Menjacnica", "TapOnMagazin", "OtkljucanaKolekcija", "PrviPutFotoSesija", "UnlockNow" };
		KontrolaDijaloga kontrola = N("KontrolaDijaloga").AddComponent<KontrolaDijaloga>();
		kontrola.animacije = animacije;
		kontrola.dijalozi = imena.Select((ime, i) => N(i + "." + ime, null, 100, 0, false)).ToArray();
		protok.dijalozi = kontrola;
		GameObject[] d = kontrola.dijalozi;

		protok.rewardText = Tekst("RewardTekst", d[4]);
		protok.ikoniceRewardDijalog = new[] { N("IkonicaKoin", d[4]), N("IkonicaDijamant", d[4]) };
		protok.completeDialogValue = Tekst("CompleteVrednost", d[14]);
		ToTiredDijalog umoran = d[9].AddComponent<ToTiredDijalog>();
		umoran.kontrolaProtoka = protok;
		LevelUpEkran levelUp = d[33].AddComponent<LevelUpEkran>();
		levelUp.coinsKontroler = coins;

		// tocak srece: polja sa dobicima
		tocakSreceEkran tocak = d[16].AddComponent<tocakSreceEkran>();
		protok.tocakSreceEkran = tocak;
		tocak.tocak = N("Tocak", d[16]).transform;
		// The eight wheel fields alternate prizes. An even i gives coins of 25 × (i/2 + 1), so 25,
		// 50, 75 and 100; an odd i gives diamonds of 5 × (i/2 + 1), so 5, 10, 15 and 20. Only the
		// matching sub-panel stays active, showing text such as "+25".
		tocak.polja = Enumerable.Range(0, 8).Select(i =>
		{
			PodesavanjePoljaNaTocku polje = N("Polje" + i, tocak.tocak.gameObject).AddComponent<PodesavanjePoljaNaTocku>();
			polje.CoinPolje = N("CoinPolje", polje.gameObject);
			polje.coinDobitakText = Tekst("CoinDobitak", polje.CoinPolje);
			polje.DijamantPolje = N("DijamantPolje", polje.gameObject);
			polje.diamondDobitakText = Tekst("DijamantDobitak", polje.DijamantPolje);
			polje.DobijaNovcice = i % 2 == 0;
			polje.DobijaDijamante = i % 2 == 1;
			polje.dobitakZaPolje = i % 2 == 0 ? 25 * (i / 2 + 1) : 5 * (i / 2 + 1);
			polje.CoinPolje.SetActive(polje.DobijaNovcice);
			polje.DijamantPolje.SetActive(polje.DobijaDijamante);
			(polje.DobijaNovcice ? polje.coinDobitakText : polje.diamondDobitakText).text = "+" + polje.dobitakZaPolje;
			return polje;
		}).ToArray();

		// dnevne nagrade: 6 dana u slajderu, sedmi dan je sakupljanje ukupne nagrade
		GameObject nagradeDijalog = d[15];
		protok.dailyBonus = nagradeDijalog;
		DialyRewardEkran ekran = nagradeDijalog.AddComponent<DialyRewardEkran>();
		ekran.dugmePokupiNagradu = N("PokupiNagraduDugme", nagradeDijalog);
		ekran.dugmePokupiSveNagrade = N("PokupiSveDugme", nagradeDijalog);
		KontrolaDnevnihNagrada nagrade = N("KontrolaDnevnihNagrada", nagradeDijalog).AddComponent<KontrolaDnevnihNagrada>();
		protok.kontrolaDnagrada = nagrade;
		nagrade.kontrolaProtoka = protok;
		nagrade.kontrolaNovcica = coins;
		nagrade.dilayRewardEkran = ekran;
		nagrade.valueTxt = Tekst("Ukupno", nagradeDijalog, "0");
		Ikonica(N("IkonicaUkupno", nagradeDijalog));
		GameObject slajder = N("DnevnaPolja", nagradeDijalog);
		nagrade.slajder = slajder.transform;
		// Each row is one day's coins and diamonds; day 1, for example, gives 25 coins and 2
		// diamonds.
		int[,] karte = { { 25, 2 }, { 50, 4 }, { 75, 6 }, { 100, 8 }, { 150, 10 }, { 200, 15 } };
		nagrade.spisakNagrada = new KontrolaDnevnihNagrada.NagradeFinalno();
		for (int dan = 0; dan < 6; dan++)
		{
			List<KontrolaDnevnihNagrada.Karta> sveKarte = new List<KontrolaDnevnihNagrada.Karta> { new KontrolaDnevnihNagrada.Karta { imeKarte = "Karta", brojNovcica = karte[dan, 0], brojDijamanta = karte[dan, 1] } };
			// Only day 4 (dan 3) gets a second card, "Dodatak", typed Novcic, worth 12 coins and 1
			// diamond.
			if (dan == 3)
			{
				sveKarte.Add(new KontrolaDnevnihNagrada.Karta { imeKarte = "Dodatak", tipKarte = KontrolaDnevnihNagrada.TipKarte.Novcic, brojNovcica = 12, brojDijamanta = 1 });
			}
			nagrade.spisakNagrada.Add(new KontrolaDnevnihNagrada.Nagrade { kojiDan = "Dan" + (dan + 1), sveKarte = sveKarte.ToArray() });
			// The field object carries the same name as its reward entry, "Dan1" to "Dan6", and
			// sits under the slider in day order.
			Polje("Dan" + (dan + 1), slajder);
		}
		LokalizujDane lokalizacija = slajder.AddComponent<LokalizujDane>();
		lokalizacija.texts = new LokalizujDane.TextElementList();
		lokalizacija.indexZaDanULok = 1;
		lokalizacija.ParamecFont = new Font { name = "ParamecFont" };
		lokalizacija.StandardFont = new Font { name = "StandardFont" };
		lokalizacija.thaiFont = new Font { name = "ThaiFont" };
		// The seventh day sits outside the slider as its own object with a label and an icon,
		// apart from the six fields above.
		GameObject sedmiDan = N("SedmiDan", nagradeDijalog);
		lokalizacija.sedmiDanText = Tekst("SedmiDanNatpis", sedmiDan);
		Ikonica(N("Ikonica", sedmiDan));
	}

	/// <summary>
	/// One day field: the coin and diamond variants of its four states, its label (child 2), its value.
	/// </summary>
	static void Polje(string ime, GameObject slajder)
	{
		GameObject polje = N(ime, slajder);
		PodesiPoljaDnevniBonus podesi = polje.AddComponent<PodesiPoljaDnevniBonus>();
		string[] stanja = { "Aktivno", "Ispunjeno", "Preskoceno", "Ostalo" };
		// Child order is meaningful. StanjaD is 0, StanjaC is 1 and Natpis must stay 2, so adding
		// a child before Natpis would move the label the summary refers to.
		GameObject d = N("StanjaD", polje), c = N("StanjaC", polje);
		// The four states of each variant share one order, with a D or C prefix, and all start
		// hidden.
		podesi.stanjaPoljaD = stanja.Select(s => N("D" + s, d, 0, 0, false)).ToArray();
		podesi.stanjaPoljaC = stanja.Select(s => N("C" + s, c, 0, 0, false)).ToArray();
		Tekst("Natpis", polje);
		podesi.vrednostText = Tekst("Vrednost", polje);
		podesi.animacijaZaNagradu = N("AnimacijaZaNagradu", polje, 0, 0, false);
		podesi.checkMark = N("Kvacica", polje, 0, 0, false);
		podesi.checkMark2 = N("Kvacica2", polje, 0, 0, false);
		Ikonica(N("Ikonica", polje));
	}

	static void Ikonica(GameObject objekat)
	{
		// The Image goes on before the icon script, so the object already has one when that
		// component is attached.
		objekat.AddComponent<Image>();
		PodesiIkonicuDnevneNagrade ikonica = objekat.AddComponent<PodesiIkonicuDnevneNagrade>();
		ikonica.novcic = novcic;
		ikonica.dijamant = dijamant;
	}

	static Material Materijal(string ime)
	{
		return new Material { name = ime };
	}

	/// <summary>
	/// seen copies kupljen and current copies aktivan. localizationIndex takes the running counter
	/// and then increments it, so the elements are numbered in the order they are built: Plave 0,
	/// Zelene 1, Braon 2, Belo 3, on to Punda 19.
	/// </summary>
	static DressCharacter.Element E(string ime, int sort, int nivo, int cena, Tip tip, bool kupljen, bool aktivan, string id = null, string id2 = null, params GameObject[] delovi)
	{
		return new DressCharacter.Element { elementName = ime, sortEl = sort, unlockAtLvl = nivo, price = cena, tipOtklj = tip, bought = kupljen, seen = kupljen, active = aktivan, current = aktivan, materialID = id, materialID2 = id2, localizationIndex = lokalizacija++, partsOfCostumes = delovi };
	}

	/// <summary>
	/// Garderoba resets this counter before numbering, so a second build of the scene starts again
	/// at 0.
	/// </summary>
	static int lokalizacija;

	static DressCharacter.Category Kategorija(string ime, DressCharacter.Category.Type tip, params DressCharacter.Element[] elementi)
	{
		// The elements are copied one by one into a new ElementList, keeping the order they were
		// given.
		DressCharacter.Category kategorija = new DressCharacter.Category { categoryName = ime, categoryType = tip, elements = new DressCharacter.ElementList() };
		foreach (DressCharacter.Element element in elementi)
		{
			kategorija.elements.Add(element);
		}
		return kategorija;
	}

	/// <summary>
	/// The wardrobe: 0 eyes, 1 fur, 2 costumes (element 0 none), 3 outfits, 4 glasses, 5 hair.
	/// </summary>
	static DressCharacter Garderoba(GameObject ljubimac, GameObject odeca, GameObject badge)
	{
		lokalizacija = 0;
		DressCharacter dress = N("DressCharacter").AddComponent<DressCharacter>();
		dress.eyesMat = Materijal("OciMaterijal");
		dress.avatarMatTelo = Materijal("TeloMaterijal");
		dress.avatarMatGlava = Materijal("GlavaMaterijal");
		dress.avatarMatGlava2 = Materijal("Glava2Materijal");
		dress.avatarMatGlava3 = Materijal("Glava3Materijal");
		Material haljina = Materijal("HaljinaMaterijal"), cipele = Materijal("CipeleMaterijal"), frizura = Materijal("FrizuraMaterijal");
		// Every clothing part is an inactive child of Odeca, made the moment its element is built.
		System.Func<string, GameObject> deo = ime => N(ime, odeca, 0, 0, false);

		// Several categories list a "none" element first that is owned and active. In Outfit,
		// BezOdece is owned but not active, and Haljina is the active one.
		dress.catArray = new[]
		{
			Kategorija("Oci", DressCharacter.Category.Type.EyeColor,
				E("Plave", 0, 1, 0, Tip.None, true, true, "Plave"),
				E("Zelene", 1, 1, 100, Tip.None, false, false, "Zelene"),
				E("Braon", 2, 2, 20, Tip.Diamonds, false, false, "Braon")),
			Kategorija("Krzno", DressCharacter.Category.Type.Furs,
				E("Belo", 0, 1, 0, Tip.None, true, true, "Bela", "BelaTelo"),
				E("Sivo", 1, 1, 150, Tip.None, false, false, "Siva", "SivaTelo"),
				E("Crno", 2, 1, 0, Tip.Video, false, false, "Crna", "CrnaTelo")),
			Kategorija("Kostimi", DressCharacter.Category.Type.Costumes,
				E("BezKostima", 0, 1, 0, Tip.None, true, true),
				E("Gusar", 1, 1, 300, Tip.None, false, false, "Gusar", null, deo("GusarKapa"), deo("GusarOdelo")),
				E("Vila", 2, 2, 30, Tip.Diamonds, false, false, "Vila", null, deo("VilaKrila")),
				E("Princeza", 3, 1, 0, Tip.Video, false, false, "Princeza", null, deo("PrincezaHaljina"))),
			Kategorija("Outfit", DressCharacter.Category.Type.OutFits,
				E("BezOdece", 0, 1, 0, Tip.None, true, false),
				E("Haljina", 1, 1, 0, Tip.None, true, true, "Haljina", "Sandale", deo("Haljina"), deo("Sandale")),
				E("Trenerka", 2, 1, 200, Tip.None, false, false, "Trenerka", "Patike", deo("Trenerka")),
				E("Majica", 3, 1, 0, Tip.Chest1, false, false, "Majica", null, deo("Majica"))),
			Kategorija("Naocare", DressCharacter.Category.Type.Glasses,
				E("BezNaocara", 0, 1, 0, Tip.None, true, true),
				E("Suncane", 1, 1, 120, Tip.None, false, false, null, null, deo("SuncaneNaocare")),
				E("Okrugle", 2, 3, 15, Tip.Diamonds, false, false, null, null, deo("OkrugleNaocare"))),
			Kategorija("Frizure", DressCharacter.Category.Type.Hats,
				E("BezFrizure", 0, 1, 0, Tip.None, true, true),
				E("Repic", 1, 1, 80, Tip.None, false, false, null, null, deo("Repic")),
				E("Punda", 2, 1, 0, Tip.Day5, false, false, null, null, deo("Punda"))),
		};
		// Every outfit shares the dress material. Only outfits with a materialID (all except
		// BezOdece) get different styles. Only those with a second ID, Haljina with Sandale and
		// Trenerka with Patike, get the shoe material.
		for (int i = 0; i < dress.catArray[3].elements.Length; i++)
		{
			DressCharacter.Element outfit = dress.catArray[3].elements[i];
			outfit.hasDiferentStyles = outfit.materialID != null;
			outfit.matHaljina = haljina;
			outfit.matCipele = outfit.materialID2 != null ? cipele : null;
		}
		// Trenerka is given colorIndexSpecificDress 3, while Haljina is just marked colorable.
		dress.catArray[3].elements[1].colorable = true;
		dress.catArray[3].elements[2].coloredDress = true;
		dress.catArray[3].elements[2].colorIndexSpecificDress = 3;
		// The Gusar costume also gets styles and the shared dress material.
		dress.catArray[2].elements[1].hasDiferentStyles = true;
		dress.catArray[2].elements[1].matHaljina = haljina;
		// The two hair styles share one material, each naming itself in materialID4.
		dress.catArray[5].elements[1].matFrizura = frizura;
		dress.catArray[5].elements[1].materialID4 = "Repic";
		dress.catArray[5].elements[2].matFrizura = frizura;
		dress.catArray[5].elements[2].materialID4 = "Punda";
		dress.catArray[4].elements[1].boolNew = true;
		// The palette has five colours, from index 0 (white) to index 4 (yellow).
		dress.palette = new DressCharacter.ColoringPalette { name = "Boje", list = new[] { Color.white, Color.red, new Color(1, 0.6f, 0.8f), Color.blue, new Color(1, 0.9f, 0.2f) } };
		// The swimsuit and towel are inactive children of Odeca like the other parts.
		dress.kupaciKostim = new[] { deo("KupaciKostim"), deo("Peskir") };
		dress.MainDressUpBadge = badge;
		// The new-items count is a Text under the badge in ZajednickoZaSobe, so it sits in front
		// of the HUD camera.
		dress.newElementsCountBadge = Tekst("BrojNovih", badge);
		dress.dressLocalization = N("DressUpLocalization").AddComponent<DressUpLocalization>();
		return dress;
	}
}
