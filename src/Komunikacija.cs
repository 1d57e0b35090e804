using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Text;

 
/// <summary>
/// Bridge between the game and the Android activity. Outgoing calls go through PozoviEclipse. The
/// public single-string methods receive results and settings from the native side, and many ignore
/// their argument.
/// </summary>
public class Komunikacija : MonoBehaviour {

	/// <summary>
	/// Becomes true as soon as the native side drives startup through one of its entry points. From
	/// then on the timed fallback in UcitajGlavnuScenuIzUnity does nothing.
	/// </summary>
	bool poceoUcitavanjeScene=false;
	/// <summary>
	/// Set in Start; until then OnApplicationPause does nothing.
	/// </summary>
	bool pauza=false;
	public GameObject loader;
	public Texture2D watermark;

	[Header ("Samo za iOS")]
	public GameObject mikrofonEkran;
	bool upaliMikrofon = false;



	/// <summary>
	/// Static, so each scene's first-load work runs once per process even if that scene is loaded
	/// again.
	/// </summary>
	public static bool inicijalnoProsao=false;
	public static bool inicijalnoProsao2=false;



	 string tipVidea;

	public static bool pozvanInApp = false;
	 
	public GPlaySkripta gplaySkripta ;
	/// <summary>
	/// File numbering starts at 1. Together with brojNadjenih this is kept between calls of
	/// ProveriBrojSnimljenihFajlova and is never reset here.
	/// </summary>
	int brojFajlova=1;
	int brojNadjenih=0;


	void Start () {
		// Keeps this object alive across scene loads, so the sceneLoaded handler and the native
		// callbacks keep reaching it.
		DontDestroyOnLoad (this.gameObject);
		// Subscribed before any scene change, so that the first loads of the splash and main
		// scenes are seen.
		SceneManager.sceneLoaded += ucitanaScena;
		Screen.sleepTimeout= SleepTimeout.NeverSleep;
		OtkaziNotifikacije ();
		pauza=true;
		pozvanInApp = false;

		// First-run defaults have to be written before ProveraDozvola reads the music and
		// notification keys.
		PodesiNaPocetku ();
		ProveriNet ();
		ProveraDozvola ();

		// The three native-ad paths are prepared and sent before startup can go on, both through
		// the native calls and through the 3-second fallback.
		PodesiPutanjeZaNativeAd();
		PodesiPutanjeZaNativeAdMiniGames();
		PodesiPutanjeZaNativeAdLista();
		Invoke ("UcitajGlavnuScenuIzUnity",3);
		PozoviEclipse ("PokrenutUnityZaPaljenjeIgre", "ssss");

	}

	/// <summary>
	/// Build index 2 is the main scene and 1 is the splash scene. Loads of other scenes are
	/// ignored.
	/// </summary>
	void ucitanaScena(Scene level, LoadSceneMode mode) {

		//***********GLAVNA scena 
		if(level.buildIndex==2 && !inicijalnoProsao)
		{
			// Availability is reported back asynchronously through ProverioVideoReklame.
			ProveriVideoReklame ("sss");
			inicijalnoProsao=true;
			Debug.Log ("_________________------------Sigurno je Ucitana Scena: ------------_______________"+level.buildIndex);
			PozoviEclipse ("UcitanaGlavnaScena", "ssss");



		}
		//***********SPLASH READY START SCENA
		else if(level.buildIndex==1 && !inicijalnoProsao2)
		{
			inicijalnoProsao2=true;
			RazneFunkcije ("UcitajNativeADObican", true);

		}

	}



	/// <summary>
	/// Podesis the za testiranje. Ovde osoba dobija puno koina, dijamanata i levelUp dugme
	/// </summary>
	/// <param name="arg">Argument.</param>
	public void PodesiZaTestiranje(string arg)
	{
		if(arg=="pare")
			{
				// These overwrite the current balances rather than adding to them. An arg matching
				// no branch changes nothing.
				PlayerPrefs.SetInt ("brojKoina", 100000);
				PlayerPrefs.SetInt ("brojDijamanata", 10000);
			}
		else if (arg == "levelUpNaDugme")
			{
				Konstante.omoguciLevelUpNaDugme = true;
			}
		else if (arg == "dnevniBonus")
			{
				Konstante.dnevniBonustest = true;
			}
		else if (arg == "upaliFacebook")
			{
			Konstante.ugasiFacebook=false;
			}

	}

	/// <summary>
	/// Podesavanje AB testa.
	/// </summary>
	/// <param name="arg">Argument.</param>
	public void PodesavamABTest(string arg)
	{
		 
		 
		  

	}


	public void PodesiKojuSobuUpaliti(string arg)
	{
		// Only raises flags, and never clears them here. An unknown arg is only logged.
		if(arg == "dnevnaSoba")
			{
				Konstante.upaliDnevnuSobuIzNotif = true;
			}
		else if (arg == "kuhinjaSoba")
			{
				Konstante.upaliKuhinjuSobuIzNotif = true;
			}
		else if (arg == "kupatiloSoba")
			{
				Konstante.upaliKupatiloobuIzNotif = true;
			}
		else if (arg == "spavacaSoba")
			{
				Konstante.upaliSpavacuSobuIzNotif = true;
			}
		Debug.Log ("Upali Sobu Iz Notifikacija: "+arg);

	}
		
	/// <summary>
	/// Ucitajs the glavnu scenu iz unity.
	/// </summary>
	void UcitajGlavnuScenuIzUnity()
	{
		// Fallback scheduled 3 seconds after Start. Any call to PrikaziMic, PrikaziMicGlavnaScena,
		// PodesiJezik or UpaliIgru sets poceoUcitavanjeScene first and turns this into a no-op.
		// Its own UpaliIgru argument is not "pali", so the volume screen stays off on this path.
		if(!poceoUcitavanjeScene)
		{
			Debug.Log ("***************** UcitajGlavnuScenuIzUnity *************** ");
			PodesiJezik ("Engleski");
			UpaliIgru ("sadsa");
		}
	}

	/// <summary>
	/// Iden out puta da paljenje igre
	/// Prvi put da se upali mikrofon
	/// Drugi put da ostali podaci za koje zavisi da se sa eclipse salju jer ce Unity an prvo ucitavati ekran.
	/// </summary>
	/// <param name="arg">Argument.</param>
	public void PrikaziMic(string arg)
	{
		poceoUcitavanjeScene = true; 
		// Only the exact text "prikazi" turns the microphone screen on; any other value turns it
		// off. Either way, the startup fallback is cancelled.
		if(arg == "prikazi")
			{
				upaliMikrofon = true;
			}
		else 
			{
				upaliMikrofon = false;
			}
	}

	/// <summary>
	/// Prikaziz the mic glavna scena.
	/// </summary>
	/// <param name="arg">Argument.</param>
	public void PrikaziMicGlavnaScena(string arg)
	{
		poceoUcitavanjeScene = true; 
		if(arg == "prikazi")
		{
			Konstante.upaliMikrofonGlavnaScena = true;
		}
		else 
		{
			Konstante.upaliMikrofonGlavnaScena = false;
		}
		Debug.Log ("__________________ MIkrofon Glavna Scena ____________ "+Konstante.upaliMikrofonGlavnaScena);

	}


	/// <summary>
	/// Opcije za jezik su: 
	/// "Engleski",
	/// "Ruski",
	/// "Nemacki",
	/// "Francuski",
	/// "Portugalski",
	/// "Spanski",
	/// "Arapski",
	/// "Poljski"
	/// "Japanski",
	/// "IndonezijskiJezik",
	/// "Italijanski",
	/// "Norveski",
	/// "Holandski",
	/// "KineskiS" pojednostavljen,
	/// "KineskiT" tradicionalan
	/// </summary>
	public void PodesiJezik(string jezik)
	{
		poceoUcitavanjeScene = true; 
		Debug.Log ("***************** PODESSAVAM JEZIK IZ ECLIPSA *************** "+jezik);

		// Only the first language ever received is stored. Later calls, including the English
		// fallback from UcitajGlavnuScenuIzUnity, leave a saved choice unchanged.
		if(!PlayerPrefs.HasKey("jezik"))
		{
			PlayerPrefs.SetString ("jezik", jezik);
		}


	}
	/// <summary>
	/// Postavlja trenutnu verziju igre koju salje Android strana.
	/// </summary>
	public void TrenutnaVerzijaIgre(string arg)
	{
		// int.Parse uses the current culture and throws on null or non-numeric text.
		Konstante.trenutnaVerzijaIgre = int.Parse (arg);
	}

	/// <summary>
	/// Upalis the igru u kojoj se proverava da li je prvi put.
	/// Ako nije palimo logoe. ka oje Unity sceni se prelazi dok se isto ne ucita ekran Unity logo. Samo za prvi put
	/// </summary>
	public void UpaliIgru (string pom)
	{
		poceoUcitavanjeScene = true; 

		// Re-allows notifications, which ads, purchases and shares switch off.
		Konstante.moguNotifikacije = true;
		if(pom=="pali"){
			// PodesiNaPocetku has already raised Sesija in Start, so it is 1 only on the very
			// first launch. The volume screen is therefore skipped on first launch and turned on
			// from the second launch onward, and only when the argument is exactly "pali".
			if(PlayerPrefs.GetInt ("Sesija")!=1)
				{
					Konstante.upaliVolumeEkran=true;
				}
			else
				{
					Konstante.upaliVolumeEkran=false;
				}
		}else{
			Konstante.upaliVolumeEkran=false;
		}

		Debug.Log ("***************** PALIM LOADER IZ ECLIPSA***************");
		loader.SetActive (true);

		// The microphone screen appears at most once per install, because presence of the
		// PrikazaoMic key is what counts, not its value. It also needs upaliMikrofon, which is set
		// only by PrikaziMic("prikazi") before this call.
		if (!PlayerPrefs.HasKey ("PrikazaoMic") && upaliMikrofon) {
			
			Debug.Log ("***************** PALIM MicEkran IZ xCode***************");
			PlayerPrefs.SetString ("PrikazaoMic", "aaaa");
			mikrofonEkran.SetActive (true);

		} else {
			
			Debug.Log ("***************** PALIM LOADER IZ ECLIPSA***************");
			loader.SetActive (true);
		}
	}

	/// <summary>
	/// Podesis the na pocetku.
	/// Ako igra nije pokrenuta ostavlja se tu sve podrazumevano podesano.
	/// 
	/// </summary>
	void PodesiNaPocetku()
	{
		Debug.Log ("***************** PODESSAVAM NA POCETKU ***************");

		//***** Trenutna Sesija koja je max 4 it ne moze vece od toga jer sluzi samo za prvih nekoliko pokretanja aplikacije
		int sesija = PlayerPrefs.GetInt ("Sesija", 0);
		int noviBrojac = sesija;
		if (sesija != 4)
			{
			noviBrojac = sesija + 1;
			}
		PlayerPrefs.SetInt ("Sesija", noviBrojac);
		//*******

		if (!PlayerPrefs.HasKey ("PrviPut")) {

			PlayerPrefs.SetString ("PrviPut", "sad");
			//******* LEVEL
			PlayerPrefs.SetInt ("TrenutniLevel", 1);

			//******* MUZIKA
			PlayerPrefs.SetInt ("MuzikaOn", 1);

			//******* notifikacija
			PlayerPrefs.SetInt ("NotificationOn", 1);

			//******* PrvoPaljenjeIgre
			PlayerPrefs.SetString ("PrvoPaljenjeIgre", System.DateTime.Now.ToBinary ().ToString ());

			//******* Rodjendan
			System.DateTime dt=System.DateTime.Now;
			// ToShortDateString follows the device culture, so the stored format differs from one
			// locale to another.
			string danPocetka = dt.ToShortDateString();

			PlayerPrefs.SetString ("datumRodjenja", danPocetka);

			//******* Pocetni koini i dijamanti
			PlayerPrefs.SetInt ("brojKoina", 3000);
			PlayerPrefs.SetInt ("brojDijamanata", 150);

			//******* spavanje
			PlayerPrefs.SetString ("OstavljenDaSpava", "ne");


		} else {

		}

	}

	/// <summary>
	/// Prolevas the dozvola.
	/// Proverava se da s nije omutao da mu se salju notif ili da neljubi muziku. 
	/// </summary>
	void ProveraDozvola()
	{
		// A missing key counts as enabled, matching the first-run default of 1.
		if (PlayerPrefs.GetInt ("NotificationOn", 1) == 1)
			{
				Konstante.notifDozvojene = true;
			}
		else
			{
				Konstante.notifDozvojene = false;
			}

		if (PlayerPrefs.GetInt ("MuzikaOn", 1) == 1)
			{
				AudioListener.volume = 1;
				Konstante.muzika = true;
			}
		else
			{
				// AudioListener.volume is global, so 0 mutes all game audio, not only music.
				AudioListener.volume = 0;
				Konstante.muzika = false;
			}
	}



	/// <summary>
	/// Prikazans the chartboost.
	/// </summary>
	/// <param name="pom">Pom.</param>
	public void Prikazan_Chartboost (string pom)
	{
		// Only the exact text "prikazan" sets the flag; any other value clears it.
		if(pom=="prikazan")
		{
			Konstante.Chartboost = true;
		}else{
			Konstante.Chartboost = false;
		}


	}


	/// <summary>
	/// Skloni Chartboost sa ekrana. 
	/// Zato sto se on zove sa Chartboot i pojavljue se ad. Kada se skloni nagnula se stvar da zove resume 
	/// </summary>
	public void SkloniChartboost()
	{
		PozoviEclipse ("SkloniChartboost", "sss");

	}

	/// <summary>
	/// Prikazis the interstitial reklamu.
	/// Interstitial moze ali svaki put ne mora da se ucita. Ako ne ucita nece se ni prikazati
	/// </summary>
	public void PrikaziInterstitalReklamu(string arg)
	{
		if(!PlayerPrefs.HasKey("BlokirajReklame"))
			{
				Debug.Log ("Reklame iz Unitija sa arg: "+arg);
				// Suppressed before handing off to the native side. VratiDaMoguNotif, UpaliIgru or
				// RazneFunkcije switch notifications back on.
				Konstante.moguNotifikacije = false;
				PozoviEclipse ("Reklame", arg);
			}
		else
			{
				Debug.Log ("Blokirane Reklame u Uniti sa arg: "+arg);
			}
	}


	/// <summary>
	/// Vratis the da mogu notif.
	/// Posto ljudi mogu da izadju iz igrice dok se reklame ucitavaju ostaje stanje da su na true pa im dolaze notifikacije. Zato se ova funkcija pozove kada se vrati iz reklama
	/// </summary>
	public void VratiDaMoguNotif()
	{
		Konstante.moguNotifikacije = true;
	}


	/// <summary>
	/// Prikazis the video reklame u kojoj se proverava da li ima video reklema u SDK
	/// </summary>
	public void ProveriVideoReklame (string arg)
	{
		PozoviEclipse ("ProveraVideoReklama", arg);
	}

	/// <summary>
	/// Provereno da li ima video reklame
	/// Funkcija vraca da li ima ili ne vreieda
	/// </summary>
	/// <param name="arg">Argument.</param>
	public void ProverioVideoReklame(string arg)
	{
		if (arg == "ima") {
			Konstante.imaVideoReklame = true;

		} else {
			Konstante.imaVideoReklame = false;

		}
	}

	/// <summary>
	/// Poziv za puštanje video reklame
	/// koja je poziv dolazi i tip odakle je pozvao sa Unity
	/// </summary>
	public void PustiVideoReklame (string arg)
	{
		// Stores which reward the pending video is for, so that OdgledaoVideoReklame can apply it.
		// A second request before the completion callback replaces the first one's type.
		tipVidea = arg;
		if(arg == "minigames")
		{
			// Only ever set here, never cleared.
			Konstante.pustenVideoMiniIgre=true;
		}

		Konstante.moguNotifikacije = false;

		PozoviEclipse ("PustiVideoReklame", arg);
	}

	/// <summary>
	/// Uspesno odgledan video reklama
	/// Setuje se sve sto treba u zavsinosti otkuda je je pozvana
	/// </summary>
	/// <param name="arg">Argument.</param>
	public void OdgledaoVideoReklame(string arg)
	{

		//==================== up za hranu iz frizidera u sobi
		if (tipVidea == "hrana")
			{
			// Rewards are sent by exact GameObject name. If the screen for the stored type is not
			// in the scene, no reward is applied, but for most types the analytics event is still
			// logged.
			if(GameObject.Find("9ShopFrizideriSviEkran")!=null)
				{
				GameObject.Find ("9ShopFrizideriSviEkran").GetComponent<FoodShop> ().OdgledaoVideoZaHranu();

				}
			
			LogujFlurryDogadjaj ("odgledao_video_za_hranu");

			}

		//==================== up za dressup
		else if (tipVidea == "dressup")
			{
			if(GameObject.Find("10ChangeDressUp")!=null)
				{
				GameObject.Find ("10ChangeDressUp").GetComponent<DressUpSoba> ().OdgledaoVideoZaDressUp();
				}
			  
			}
		//==================== up skip sleep u spavacoj sobi
		else if (tipVidea == "skipsleep")
			{
			if(GameObject.Find("3SobaSpavaca")!=null)
			{
				// The value passed to SkipovaoSpavanjeNaDugme is fixed at 100.
				GameObject.Find ("3SobaSpavaca").GetComponent<SpavacaSoba> ().SkipovaoSpavanjeNaDugme (100);

			}
			LogujFlurryDogadjaj("skip_sleep_spavacasoba_uspesno");
			}


		//==================== up za odecu u photo sesiji
		else if (tipVidea == "odeca")
		{
			if(GameObject.Find("14.Photo Sesija Soba")!=null)
			{
				GameObject.Find ("14.Photo Sesija Soba").GetComponent<PhotoSesionSoba> ().OdgledaoVideoZaOdecu();

			}

		}

		//==================== up special offer u shopu
		else if (tipVidea == "shop")
		{
			if(GameObject.Find("KontrolaProtokaKrozEkrane")!=null)
			{
				// The shop, tocakSrece, kutija and dugme types all lead to the same
				// UpaliTocakSreceDijalog call and differ only in the event they log.
				GameObject.Find ("KontrolaProtokaKrozEkrane").GetComponent<KontrolaProtokaKrozEkrane> ().UpaliTocakSreceDijalog ();	

			}
			//Za konkretnu evenciju. To sto je odagledao bilo koji
			if(Konstante.coinsShop)
				{
				LogujFlurryDogadjaj("rewarded_video_coins_shop");
					//koins
				}
			else{
				LogujFlurryDogadjaj("rewarded_video_diamonds_shop");
					//dijamanti

				}
			}
		//==================== up za spin again u sreci
		else if (tipVidea == "tocakSrece")
			{
			if(GameObject.Find("KontrolaProtokaKrozEkrane")!=null)
				{
				GameObject.Find ("KontrolaProtokaKrozEkrane").GetComponent<KontrolaProtokaKrozEkrane> ().UpaliTocakSreceDijalog ();	

				}
				LogujFlurryDogadjaj("spin_again_u_luckyspin_ekranu");
			}

		//==================== up za kutiju
		else if (tipVidea == "kutija")
			{
			if(GameObject.Find("KontrolaProtokaKrozEkrane")!=null)
				{
				GameObject.Find ("KontrolaProtokaKrozEkrane").GetComponent<KontrolaProtokaKrozEkrane> ().UpaliTocakSreceDijalog ();	

				}
			LogujFlurryDogadjaj("rewarded_video_kutija");

			}
			
		//==================== up za dugme svakakve panise dugmica
		else if (tipVidea == "dugme")
			{
			if(GameObject.Find("KontrolaProtokaKrozEkrane")!=null)
				{
				GameObject.Find ("KontrolaProtokaKrozEkrane").GetComponent<KontrolaProtokaKrozEkrane> ().UpaliTocakSreceDijalog ();	

				}
			LogujFlurryDogadjaj("rewarded_video_dugme");

			}
			
		//==================== up za level up 
		else if (tipVidea == "levelUP")
			{
			if(GameObject.Find("33.LevelUpDijalog")!=null)
				{
				GameObject.Find ("33.LevelUpDijalog").GetComponent<LevelUpEkran> ().OdgledaoVideoZaLevelUp();

				}
			
			}

		else if (tipVidea == "totiredDijalog")
			{
				if (GameObject.Find ("9.ToTiredDialog") != null) {
					GameObject.Find ("9.ToTiredDialog").GetComponent<ToTiredDijalog> ().OdgledaoVideoToTired ();				
					}
				LogujFlurryDogadjaj ("skip_sleep_dijalog_u_minigames");

			}
			

		//==================== up za double coins u Diamond splash game 
		if(Application.loadedLevel==6)
			{
				// This check is separate from the tipVidea chain above. In scene index 6 or 8 the
				// double-coins handler runs in addition to any reward matched there.
				if(GameObject.Find("MenuFailed")!=null)
					{
						// SendMessage needs a receiver method on that object, or Unity logs an
						// error.
						GameObject.Find ("MenuFailed").SendMessage ("OdgledaoVideoConncet");
					}
				LogujFlurryDogadjaj ("odgledan_video_za_doublecoins_diamondsplash");


			}

		//==================== up za double coins u Towerbuilder game 
		else if(Application.loadedLevel==8)
			{
							if(GameObject.Find("TowerHolder")!=null)
							{
							GameObject.Find ("TowerHolder").SendMessage ("OdgledaoVideoTower");
							}
				LogujFlurryDogadjaj ("odgledan_video_za_doublecoins_towerbuilder");
					
			}
			
		
			
	}

	/// <summary>
	/// Ugasis the zvuk za video reklame. Poziva se pre nego sto se video reklama zove
	/// </summary>
	/// <param name="arg">Argument.</param>
	public void UgasiZvukZaVideoReklame(string arg)
	{
		// Only changes the volume when music is enabled, so a muted player stays muted.
		// Konstante.muzika is left unchanged so that UpaliZvukZaVideoReklame can restore the
		// sound.
		if (Konstante.muzika) {
			AudioListener.volume=0;
		}
	}

	/// <summary>
	/// Upalis the zvuk za video reklame. Vraca se muzika u posotjecce stanje
	/// </summary>
	/// <param name="arg">Argument.</param>
	public void UpaliZvukZaVideoReklame(string arg)
	{
		if(Konstante.muzika) {
			AudioListener.volume=1;
		}
	}



	/// <summary>
	/// Cenas the special offer coini.
	/// Ljiudi u Eclispe stavljaju cene za Unity. Cene za Unity igrice se nalaze u Konstante i Unity po tome zna da se racuna koliko koina i dijatmanta za sta
	/// </summary>
	/// <param name="arg">Argument.</param>
	public void CenaSpecialOfferCoini(string arg)
	{
		// Price texts are stored as received, without parsing.
		Konstante.cenaSpecialOfferC = arg;

	}

	/// <summary>
	/// Cena paketa koina 1
	/// </summary>
	/// <param name="arg">Argument.</param>
	public void PaketKoini1(string arg)
	{
		Konstante.paketC1 = arg;

	}

	/// <summary>
	/// Cena paketa koina 2
	/// </summary>
	/// <param name="arg">Argument.</param>
	public void PaketKoini2(string arg)
	{
		Konstante.paketC2 = arg;

	}

	/// <summary>
	/// Cena paketa koina 3
	/// </summary>
	/// <param name="arg">Argument.</param>
	public void PaketKoini3(string arg)
	{
		Konstante.paketC3 = arg;

	}

	/// <summary>
	/// Cena paketa koina 4
	/// </summary>
	/// <param name="arg">Argument.</param>
	public void PaketKoini4(string arg)
	{
		Konstante.paketC4 = arg;

	}

	/// <summary>
	/// Cena paketa koina 5
	/// </summary>
	/// <param name="arg">Argument.</param>
	public void PaketKoini5(string arg)
	{
		Konstante.paketC5 = arg;

	}

	/// <summary>
	/// Cenas the special offer dijamanti.
	/// </summary>
	/// <param name="arg">Argument.</param>
	public void CenaSpecialOfferDijamanti(string arg)
	{
		Konstante.cenaSpecialOfferD = arg;

	}

	/// <summary>
	/// Cena paketa dijamanata 1
	/// </summary>
	/// <param name="arg">Argument.</param>
	public void PaketDijamanti1(string arg)
	{
		Konstante.paketD1 = arg;

	}

	/// <summary>
	/// Cena paketa dijamanata 2
	/// </summary>
	/// <param name="arg">Argument.</param>
	public void PaketDijamanti2(string arg)
	{
		Konstante.paketD2 = arg;

	}

	/// <summary>
	/// Cena paketa dijamanata 3
	/// </summary>
	/// <param name="arg">Argument.</param>
	public void PaketDijamanti3(string arg)
	{
		Konstante.paketD3 = arg;

	}

	/// <summary>
	/// Cena paketa dijamanata 4
	/// </summary>
	/// <param name="arg">Argument.</param>
	public void PaketDijamanti4(string arg)
	{
		Konstante.paketD4 = arg;

	}

	/// <summary>
	/// Cena paketa dijamanata 5
	/// </summary>
	/// <param name="arg">Argument.</param>
	public void PaketDijamanti5(string arg)
	{
		Konstante.paketD5 = arg;

	}



	/// <summary>
	/// In the app kupovina. 
	/// Svaki od ovigh inApp je drugaciji i oni su se ubacili u Cncumable List dok na prvom pokratanju irgrice 
	/// se svi isti daju osobi i posli se konzumiraju. Posto ne moze svaki put da se menja lista kojo ide u Andorid store
	/// </summary>
	public void InAppKupovina(string arg)
	{
		// Notifications stay off and pozvanInApp stays true until a resume in OnApplicationPause
		// or a later call resets them.
		Konstante.moguNotifikacije = false;
		pozvanInApp=true;
		PozoviEclipse ("KupiConsumableInApp", arg);
	}

	/// <summary>
	/// Kada je uspesno kupljen inApp. 
	/// Opcije su: SpecialOfferKoini, SpecialOfferDijamanti, PaketKoini1...5, PaketDijamtni1...5
	/// </summary>
	public void KupioInApp(string arg)
	{

		// Every successful purchase callback, even one with an arg matching no branch below,
		// writes this key. PrikaziInterstitalReklamu then never requests interstitials again,
		// because the key persists in PlayerPrefs.
		PlayerPrefs.SetString("BlokirajReklame","sss");


		float cenica=0;
		//======================================SPECIAL OFFER KOINI
		if(arg == "SpecialOfferKoini")
			{
			//********** Koini
			if (GameObject.Find ("KontrolaProtokaKrozEkrane") != null) {
				// Reward table indices: the special offer uses index 0 and packs 1 to 5 use
				// indices 2 to 6; index 1 is not read here. Each branch fills the reward dialog,
				// then adds the currency, then shows the dialog. A branch runs only for an exact
				// match of arg, including the "PaketDijamtni" spelling for diamond packs.
				GameObject.Find ("KontrolaProtokaKrozEkrane").GetComponent<KontrolaProtokaKrozEkrane> ().PodesiRewardDijalog (Konstante.dobitakCoinShop[0], true);
			}

			if (GameObject.Find ("CoinsControler") != null) {
				GameObject.Find ("CoinsControler").GetComponent<CoinsKontroler> ().PovecajBrojKoina (Konstante.dobitakCoinShop[0]);
			}

				//***** Rewarded 
			if (GameObject.Find ("KontrolaProtokaKrozEkrane") != null) {
				GameObject.Find ("KontrolaProtokaKrozEkrane").GetComponent<KontrolaProtokaKrozEkrane> ().UpaliRewardDijalog ();	
			}


				// Only the first raised source flag is cleared and logged. Any other flag that is
				// also set stays set for a later purchase.
				if(Konstante.pokreceSpecialOfferSaDugmeta)
				{
					Konstante.pokreceSpecialOfferSaDugmeta=false;
					LogujFlurryDogadjaj ("kupio_specialloffer_sadugmeta");
				}
				else if(Konstante.pokreceSpecialOfferSaDijaloga)
				{
					Konstante.pokreceSpecialOfferSaDijaloga=false;
					LogujFlurryDogadjaj ("kupio_specialoffer_izdijaloga");
				}
				else if(Konstante.pokreceSpecialOfferIzShopa)
				{
					Konstante.pokreceSpecialOfferIzShopa=false;
					LogujFlurryDogadjaj("kupio_speciaoffer_izshopa");
				}
		cenica =  4.99f;
			}
		//======================================SPECIAL OFFER DIJAMANTI
		else if (arg == "SpecialOfferDijamanti")
			{
				//********** Dijmanti
				if (GameObject.Find ("KontrolaProtokaKrozEkrane") != null) {
					GameObject.Find ("KontrolaProtokaKrozEkrane").GetComponent<KontrolaProtokaKrozEkrane> ().PodesiRewardDijalog (Konstante.dobitakDiamondsShop[0], false);
				}

				if (GameObject.Find ("CoinsControler") != null) {
					GameObject.Find ("CoinsControler").GetComponent<CoinsKontroler> ().PovecajBrojDijamanata (Konstante.dobitakDiamondsShop[0]);
				}

				//***** Rewarded ***********
				if (GameObject.Find ("KontrolaProtokaKrozEkrane") != null) {
					GameObject.Find ("KontrolaProtokaKrozEkrane").GetComponent<KontrolaProtokaKrozEkrane> ().UpaliRewardDijalog();	
				}
				//*************** Ugasi Special Offer Dugme
				if (GameObject.Find ("SpecialOfferKontroler") != null) {
					GameObject.Find ("SpecialOfferKontroler").GetComponent<SpecialOfferKontroler> ().KupioSpecialOfferUgasiDugme ();	

				}

				// The time of purchase is stored as DateTime.ToBinary text. Read it back with
				// long.Parse and DateTime.FromBinary.
				PlayerPrefs.SetString ("KupioSpecialOfferDijamanti", System.DateTime.Now.ToBinary ().ToString ());
				LogujFlurryDogadjaj ("kupio_speciaoffer_izshopa");
		cenica =  4.99f;
			}
		//======================================PAKET KOINI 1
			else if (arg == "PaketKoini1")
			{
				//********** Koini
				if (GameObject.Find ("KontrolaProtokaKrozEkrane") != null) {
					GameObject.Find ("KontrolaProtokaKrozEkrane").GetComponent<KontrolaProtokaKrozEkrane> ().PodesiRewardDijalog (Konstante.dobitakCoinShop[2], true);
				}

				if (GameObject.Find ("CoinsControler") != null) {
					GameObject.Find ("CoinsControler").GetComponent<CoinsKontroler> ().PovecajBrojKoina (Konstante.dobitakCoinShop[2]);
				}

				//***** Rewarded 
				if (GameObject.Find ("KontrolaProtokaKrozEkrane") != null) {
					GameObject.Find ("KontrolaProtokaKrozEkrane").GetComponent<KontrolaProtokaKrozEkrane> ().UpaliRewardDijalog ();	
				}
		cenica =  1.99f;
			}
		//======================================PAKET DIJAMANTI 1
			else if (arg == "PaketDijamtni1")
			{
				//********** Dijmanti
				if (GameObject.Find ("KontrolaProtokaKrozEkrane") != null) {
					GameObject.Find ("KontrolaProtokaKrozEkrane").GetComponent<KontrolaProtokaKrozEkrane> ().PodesiRewardDijalog (Konstante.dobitakDiamondsShop[2], false);
				}

				if (GameObject.Find ("CoinsControler") != null) {
					GameObject.Find ("CoinsControler").GetComponent<CoinsKontroler> ().PovecajBrojDijamanata (Konstante.dobitakDiamondsShop[2]);
				}

				//***** Rewarded ***********
				if (GameObject.Find ("KontrolaProtokaKrozEkrane") != null) {
					GameObject.Find ("KontrolaProtokaKrozEkrane").GetComponent<KontrolaProtokaKrozEkrane> ().UpaliRewardDijalog();	
				}
				LogujFlurryDogadjaj ("bought_handfullofdiamonds_for2USD");
		cenica =  1.99f;
			}
		//======================================PAKET KOINI 2
			else if (arg == "PaketKoini2")
			{
				//********** Koini
				if (GameObject.Find ("KontrolaProtokaKrozEkrane") != null) {
					GameObject.Find ("KontrolaProtokaKrozEkrane").GetComponent<KontrolaProtokaKrozEkrane> ().PodesiRewardDijalog (Konstante.dobitakCoinShop[3], true);
				}

				if (GameObject.Find ("CoinsControler") != null) {
					GameObject.Find ("CoinsControler").GetComponent<CoinsKontroler> ().PovecajBrojKoina (Konstante.dobitakCoinShop[3]);
				}

				//***** Rewarded ***********
				if (GameObject.Find ("KontrolaProtokaKrozEkrane") != null) {
					GameObject.Find ("KontrolaProtokaKrozEkrane").GetComponent<KontrolaProtokaKrozEkrane> ().UpaliRewardDijalog();	
				}
		cenica =  4.99f;
			}
		//======================================PAKET DIJAMANTI 2
			else if (arg == "PaketDijamtni2")
			{
				//********** Dijmanti
				if (GameObject.Find ("KontrolaProtokaKrozEkrane") != null) {
					GameObject.Find ("KontrolaProtokaKrozEkrane").GetComponent<KontrolaProtokaKrozEkrane> ().PodesiRewardDijalog (Konstante.dobitakDiamondsShop[3], false);
				}

				if (GameObject.Find ("CoinsControler") != null) {
					GameObject.Find ("CoinsControler").GetComponent<CoinsKontroler> ().PovecajBrojDijamanata (Konstante.dobitakDiamondsShop[3]);
				}

				//***** Rewarded ***********
				if (GameObject.Find ("KontrolaProtokaKrozEkrane") != null) {
					GameObject.Find ("KontrolaProtokaKrozEkrane").GetComponent<KontrolaProtokaKrozEkrane> ().UpaliRewardDijalog();	
				}
				LogujFlurryDogadjaj ("bought_pileofdiamonds_for_5USD");
		cenica =  4.99f;
			}
		//======================================PAKET KOINI 3
			else if (arg == "PaketKoini3")
			{
				//********** Koini
				if (GameObject.Find ("KontrolaProtokaKrozEkrane") != null) {
					GameObject.Find ("KontrolaProtokaKrozEkrane").GetComponent<KontrolaProtokaKrozEkrane> ().PodesiRewardDijalog (Konstante.dobitakCoinShop[4], true);
				}

				if (GameObject.Find ("CoinsControler") != null) {
					GameObject.Find ("CoinsControler").GetComponent<CoinsKontroler> ().PovecajBrojKoina (Konstante.dobitakCoinShop[4]);
				}

				//***** Rewarded ***********
				if (GameObject.Find ("KontrolaProtokaKrozEkrane") != null) {
					GameObject.Find ("KontrolaProtokaKrozEkrane").GetComponent<KontrolaProtokaKrozEkrane> ().UpaliRewardDijalog();	
				}
		cenica =  9.99f;
			}
		//======================================PAKET DIJAMANTI 3
			else if (arg == "PaketDijamtni3")
			{
				//********** Dijmanti
				if (GameObject.Find ("KontrolaProtokaKrozEkrane") != null) {
					GameObject.Find ("KontrolaProtokaKrozEkrane").GetComponent<KontrolaProtokaKrozEkrane> ().PodesiRewardDijalog (Konstante.dobitakDiamondsShop[4], false);
				}

				if (GameObject.Find ("CoinsControler") != null) {
					GameObject.Find ("CoinsControler").GetComponent<CoinsKontroler> ().PovecajBrojDijamanata (Konstante.dobitakDiamondsShop[4]);
				}

				//***** Rewarded ***********
				if (GameObject.Find ("KontrolaProtokaKrozEkrane") != null) {
					GameObject.Find ("KontrolaProtokaKrozEkrane").GetComponent<KontrolaProtokaKrozEkrane> ().UpaliRewardDijalog();	
				}
				LogujFlurryDogadjaj ("bought_bagofdiamonds_for_10_USD");
		cenica =  9.99f;
			}
		//======================================PAKET KOINI 4
			else if (arg == "PaketKoini4")
			{
				//********** Koini
				if (GameObject.Find ("KontrolaProtokaKrozEkrane") != null) {
					GameObject.Find ("KontrolaProtokaKrozEkrane").GetComponent<KontrolaProtokaKrozEkrane> ().PodesiRewardDijalog (Konstante.dobitakCoinShop[5], true);
				}

				if (GameObject.Find ("CoinsControler") != null) {
					GameObject.Find ("CoinsControler").GetComponent<CoinsKontroler> ().PovecajBrojKoina (Konstante.dobitakCoinShop[5]);
				}

				//***** Rewarded ***********
				if (GameObject.Find ("KontrolaProtokaKrozEkrane") != null) {
					GameObject.Find ("KontrolaProtokaKrozEkrane").GetComponent<KontrolaProtokaKrozEkrane> ().UpaliRewardDijalog();	
				}
		cenica =  19.99f;
			}
		//======================================PAKET DIJAMANTI 4
			else if (arg == "PaketDijamtni4")
			{
				//********** Dijmanti
				if (GameObject.Find ("KontrolaProtokaKrozEkrane") != null) {
					GameObject.Find ("KontrolaProtokaKrozEkrane").GetComponent<KontrolaProtokaKrozEkrane> ().PodesiRewardDijalog (Konstante.dobitakDiamondsShop[5], false);
				}

				if (GameObject.Find ("CoinsControler") != null) {
					GameObject.Find ("CoinsControler").GetComponent<CoinsKontroler> ().PovecajBrojDijamanata (Konstante.dobitakDiamondsShop[5]);
				}

				//***** Rewarded ***********
				if (GameObject.Find ("KontrolaProtokaKrozEkrane") != null) {
					GameObject.Find ("KontrolaProtokaKrozEkrane").GetComponent<KontrolaProtokaKrozEkrane> ().UpaliRewardDijalog();	
				}
				LogujFlurryDogadjaj ("bought_briefcaseofdiamonds_for_20_USD");
		cenica =  19.99f;
			}

		//======================================PAKET KOINI 5
			else if (arg == "PaketKoini5")
			{
				//********** Koini
				if (GameObject.Find ("KontrolaProtokaKrozEkrane") != null) {
					GameObject.Find ("KontrolaProtokaKrozEkrane").GetComponent<KontrolaProtokaKrozEkrane> ().PodesiRewardDijalog (Konstante.dobitakCoinShop[6], true);
				}

				if (GameObject.Find ("CoinsControler") != null) {
					GameObject.Find ("CoinsControler").GetComponent<CoinsKontroler> ().PovecajBrojKoina (Konstante.dobitakCoinShop[6]);
				}

				//***** Rewarded ***********
				if (GameObject.Find ("KontrolaProtokaKrozEkrane") != null) {
					GameObject.Find ("KontrolaProtokaKrozEkrane").GetComponent<KontrolaProtokaKrozEkrane> ().UpaliRewardDijalog();	
				}
		cenica =  49.99f;
			}
		//======================================PAKET DIJAMANTI 5
			else if (arg == "PaketDijamtni5")
			{
				//********** Dijmanti
				if (GameObject.Find ("KontrolaProtokaKrozEkrane") != null) {
					GameObject.Find ("KontrolaProtokaKrozEkrane").GetComponent<KontrolaProtokaKrozEkrane> ().PodesiRewardDijalog (Konstante.dobitakDiamondsShop[6], false);
				}

				if (GameObject.Find ("CoinsControler") != null) {
					GameObject.Find ("CoinsControler").GetComponent<CoinsKontroler> ().PovecajBrojDijamanata (Konstante.dobitakDiamondsShop[6]);
				}

				//***** Rewarded ***********
				if (GameObject.Find ("KontrolaProtokaKrozEkrane") != null) {
					GameObject.Find ("KontrolaProtokaKrozEkrane").GetComponent<KontrolaProtokaKrozEkrane> ().UpaliRewardDijalog();	
				}
				LogujFlurryDogadjaj ("bought_suitcaseofdiamonds_for_50_USD");
		cenica =  49.99f;
			}


			Dictionary<string, object> parametri = new Dictionary<string,object> ();
				parametri ["nazivInApp"]=arg; 
	}

	/// <summary>
	/// Adds the watermark UNSUED
	/// </summary>
	/// <param name="path">Path.</param>
	public void AddWatermark(string path)
	{
	}




	/// <summary>
	/// Shares the screenshot FB.
	/// </summary>
	/// <param name="arg">Argument.</param>
	public void FaceShareSlike (string arg)
	{
		Konstante.moguNotifikacije = false;
		 
		PozoviEclipse ("ShareSlikeFB", arg);
	}
	
	/// <summary>
	/// Shares the screenshot twitter.
	/// </summary>
	/// <param name="arg">Argument.</param>
	public void TwitterShareSlike(string arg)
		{
			Konstante.moguNotifikacije = false;

			// Sends two strings, the share argument and the saved language (defaulting to
			// "Engleski"), so it calls the activity directly instead of going through the
			// one-argument PozoviEclipse.
			using (AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) {
			using (AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity")) {
			currentActivity.Call("ShareSlikeTW", arg, PlayerPrefs.GetString("jezik","Engleski"));
			}
		}
	}
	
	/// <summary>
	/// Shares the screenshot IN.
	/// </summary>
	/// <param name="arg">Argument.</param>
	public void InstagramShareSlike(string arg)
		{
			Konstante.moguNotifikacije = false;
			
			PozoviEclipse ("ShareSlikeIN", arg);
		}

	/// <summary>
	/// Shares the screenshot on defaul.
	/// </summary>
	/// <param name="arg">Argument.</param>
	public void DefaultShareSlike (string arg)
	{
		Konstante.moguNotifikacije = false;
			
			PozoviEclipse ("DefaultShareSlike", arg);
		}

	/// <summary>
	/// Podesis tekst za share.
	/// aR je default šta će da se objavlju na FB ako je slika shareovana iz Biography
	/// t1 je text za share ako je na forwater banner
	/// t2 je text za share ako je slika iz kuće ili salona
	/// </summary>
	/// <param name="arg">Argument.</param>
	public void PodesiTekstZaShare (string arg)
	{
		// Only "saloni" picks the second gallery text; any other value picks the first.
		if (arg == "saloni") {
			RazneFunkcije ("ShareGalery2", true);
			
		} else {
			RazneFunkcije ("ShareGalery1", true);
		}
	}
	
	/// <summary>
	/// Osvezis the galeriju.
	/// Da bi se galerija osvazila i nove slike uvele u listu. Ovo se biva pozvano u galeriji
	/// </summary>
	/// <param name="arg">Argument.</param>
	public void OsveziGaleriju (string arg)
	{
		PozoviEclipse ("OsveziGaleriju", arg);
	}

	/// <summary>
	/// Kada se slika uspesno shareuje na fb iz shopa
	/// </summary>
	/// <param name="arg">Argument.</param>
	public void UspesanFacebookShareShop(string arg)
	{
	}

	/// <summary>
	/// Kada se slika uspesno shareuje na twitter iz shopa
	/// </summary>
	/// <param name="arg">Argument.</param>
	public void UspesanTwitterShareShop(string arg)
	{
	}

	/// <summary>
	/// Kada se slika uspesno shareuje na instagram iz shopa
	/// </summary>
	/// <param name="arg">Argument.</param>
	public void UspesanInstaShareShop(string arg)
	{
	}

	/// <summary>
	/// kada se slika uspesno shareuje preko default menu
	/// </summary>
	/// <param name="arg">Argument.</param>
	public void UspesanDefaultShareShop(string arg)
	{
	}

	/// <summary>
	/// Onemogucis resume - Kada se radi o reklamama unutar igrice a user izadje pa dobije funkciju da mu se vraca da moguIg
	/// da mu dolaze notifikacije. Ako je defoult da mogu iz resume i otvorio je reklamu onda je on bez pauze mio iz igrice pritisnuo dugme za izlaz 
	/// i vratio se unutar igrice jos mu se dave notif kada je pritisnuo dugme za povratak
	/// </summary>
	public void OnemoguciResume()
	{
		Konstante.moguNotifikacije = false;

		PozoviEclipse ("OnemoguciResume", "sss");

	}


	/// <summary>
	/// Otvoris the lead public void.
	/// </summary>
	public void OtvoriLeaderBoard(int arg)
	{

		// gplaySkripta has to be assigned on this component.
		gplaySkripta.ShowLeaderBoard (arg);
	}

	/// <summary>
	/// Scores the za connect.
	/// </summary>
	/// <param name="arg">Argument.</param>
	public void ScoreZaConnect(int arg)
	{
		Konstante.odigraoMiniIgricu = true;
		// Leaderboard 0 receives connect scores and leaderboard 1 receives tower scores.
		gplaySkripta.PublishScore (0, arg);
	}

	/// <summary>
	/// Scores the za tower.
	/// </summary>
	/// <param name="arg">Argument.</param>
	public void ScoreZaTower(int arg)
	{
		Konstante.odigraoMiniIgricu = true;
		gplaySkripta.PublishScore (1, arg);
	}


	/// <summary>
	/// Opcije za pozivanje RazneFunkcije
	/// "RateUS",
	/// "Help",
	/// "Mail",
	/// "FB",
	/// "Privacy",
	/// "Twitter",
	/// "Instagram",
	/// "GooglePlus",
	/// "MoreGames",
	/// "ImageGalery",
	/// "Translate",
	/// "Savetovanje",
	/// "Linkedin",
	/// "SendEMail1",
	/// "SendEMail2",
	/// "PushSetUP",
	/// "NemaNetToast"
	/// </summary>
	/// <param name="arg">Argument.</param>
	/// <param name="moguNotif">If set to <c>true</c> mogu notif.</param>
	public void RazneFunkcije(string arg, bool moguNotif)
	{
		if(arg=="RateUS")
		{
			// Marked as rated when the request is sent, before the native side shows anything.
			PlayerPrefs.SetString("Rejtovao","sss");
		}

		// Sets the notification flag to the caller's value for every arg, not only for the listed
		// ones.
		Konstante.moguNotifikacije = moguNotif;
		if (arg == "NemaNetToast") {
			// Refreshes reachability before the native side shows its no-connection toast.
			ProveriNet ();

		}


		using (AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) {
			using (AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity")) {
				// The saved language goes along with every call, with "Engleski" used when none is
				// stored.
				currentActivity.Call("RazneFunkcije", arg, PlayerPrefs.GetString("jezik","Engleski"));
			}
		}

	}

	/// <summary>
	/// Brises the sve notifikacije. Za sad je to efektovano tako sto se zovu sve tag notifikacije a pri pokretanju igre se salju opet,
	/// sto dave da su one notif sve vreme zatvorene.
	/// </summary>
	public void OtkaziNotifikacije()
	{
		PozoviEclipse ("BrisiSveNotifikacije", "sss");

	}

	/// <summary>
	/// Toastujs the poruku.
	/// </summary>
	/// <param name="arg">Argument.</param>
	public void Toastuj(string arg)
	{
		PozoviEclipse ("ToastujPoruku", arg);

	}

	/// <summary>
	/// Logujs the flurry dogadjaj.
	/// Skupljanje podataka sa sveh tacaka kako bi se znalo koja je prosecna duzina igranja, koja je prosecna cena inAPP i slicno
	/// </summary>
	public void LogujFlurryDogadjaj(string arg)
	{
		Debug.Log ("flurry iz Unity: " + arg);
		PozoviEclipse ("LogujFlurryDogadjaj", arg);

	}


	/// <summary>
	/// Proveravas the kojes external igrice su instalirane.
	/// </summary>
	/// <param name="arg">Argument.</param>
	public void ProveriKojeEksterneIgriceSuInstalirane(string arg)
	{


	}

	/// <summary>
	/// Proveravas the net.
	/// Predje se na prvu stranu u shopu koja je per se vezana za diGames koji imaju reklame koje zahtevaju net
	/// </summary>
	public void ProveriNet ()
	{

		// Only carrier data or a local network counts as online; every other state clears ImaNet.
		// Reachability tells only whether a network route exists.
		if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork) {
			Konstante.ImaNet = true;

		} else if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork) {
			Konstante.ImaNet = true;

		} else if (Application.internetReachability == NetworkReachability.NotReachable) {

			Konstante.ImaNet = false;
		} else {
			Debug.Log (" NEMA NET ");
			Konstante.ImaNet = false;
		}

	}


	/// <summary>
	/// Poziv the eclipse.
	/// </summary>
	/// <param name="imeFunkcije">Ime funkcije.</param>
	/// <param name="parametar">Parametar.</param>
	void PozoviEclipse(string imeFunkcije, string parametar)
	{
		// Calls the named method on the current Android activity with exactly one string. The
		// activity must define a public method of that name taking one String. The using blocks
		// release both JNI references after each call.
		using (AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) {
			using (AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity")) {
				currentActivity.Call(imeFunkcije, parametar);
			}
		}
	}

	void OnApplicationPause(bool paused)
	{
		// Resume handling is ignored until Start has set pauza. Only the resume transition (paused
		// == false) does anything.
		if (pauza)
		{
			if(!paused)
			{
				// code to trigger when resumed
				StartCoroutine("ProveriInternetVisePutaPoslePauze");
				pozvanInApp = false;
				// Brings the volume back to 1 if music is enabled, undoing the muting done before
				// a video ad.
				UpaliZvukZaVideoReklame ("asdas");

			}
		}

	}

	IEnumerator ProveriInternetVisePutaPoslePauze()
	{
		yield return new WaitForSeconds (1);
		ProveriNet ();
		yield return new WaitForSeconds (2);
		ProveriNet ();
		yield return new WaitForSeconds (1);
		ProveriNet ();
		yield return new WaitForSeconds (2);
		ProveriNet ();
		yield return new WaitForSeconds (1);
		ProveriNet ();
		yield return new WaitForSeconds (2);
		ProveriNet ();
		yield return new WaitForSeconds (1);
		ProveriNet ();
		yield return new WaitForSeconds (5);
		ProveriNet ();
	}

	/// <summary>
	/// Ovde se desava promena
	/// Kada se zatvori prvi put dijalog za permisije i zove se 1.
	/// to je 1. kada je Denied, nije se proslo prvi put sa allow
	/// 2. kada dva puta da se denied i vise se ne prikazuje ovaj dijalog.
	/// </summary>
	/// <param name="arg">Argument.</param>
	public void UpaliPrviKameraPermisijaDijalog(string arg)
	{
		GameObject kontrolaProtoka = GameObject.Find ("KontrolaProtokaKrozEkrane");
		if(kontrolaProtoka !=null)
			{
				kontrolaProtoka.GetComponent<KontrolaProtokaKrozEkrane> ().KameraPermisijaDijalog1();
			}
	}

	/// <summary>
	/// Ovde se desava promena. zove se kad se zatvori dijalog drugi put za nepritezanje camere
	/// to je kada je Deniedx2 znaci 2 puta utori denied
	/// </summary>
	/// <param name="arg">Argument.</param>
	public void UpaliDrugiKameraPermisijaDijalog(string arg)
	{
		GameObject kontrolaProtoka = GameObject.Find ("KontrolaProtokaKrozEkrane");
		if(kontrolaProtoka !=null)
		{
			kontrolaProtoka.GetComponent<KontrolaProtokaKrozEkrane> ().KameraPermisijaDijalog2();
		}
	}


	/// <summary>
	/// Dodje akad user hoce da prikaze svoje foto
	/// user gleda svoje fotografije i postavlja sticker na sebi
	/// </summary>
	/// <param name="arg">Argument.</param>
	public void PokreniSelfieSekvencu(string arg)
	{
		GameObject kontrolaProtoka = GameObject.Find ("KontrolaProtokaKrozEkrane");
		if(kontrolaProtoka !=null)
		{
			kontrolaProtoka.GetComponent<KontrolaProtokaKrozEkrane> ().UpaliSlikanjeKameromSobu();
		}


	}


	/// <summary>
	/// Opens the exter. Trenutni projekat nema linkove za iOS ali ostali stark jesu i za njih je ova function
	/// </summary>
	/// <param name="bundleID">Bundle I.</param>
	public void OpenExtern(string bundleID)
	{
		 
		// Keeps notifications off while the other app is in front, so that coming back does not
		// trigger them.
		Konstante.moguNotifikacije=false;//da nam nebi vracalo na unpauza

		AndroidJavaClass cls = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject obj = cls.GetStatic<AndroidJavaObject> ("currentActivity");
		AndroidJavaObject packageManager = obj.Call<AndroidJavaObject> ("getPackageManager");

		Debug.Log (" ********LaunchOtherApp ");
		AndroidJavaObject intent = null;
		try {
			// getLaunchIntentForPackage returns null for a package with no launchable activity.
			// The startActivity call that follows then throws, and the exception is only logged.
			intent = packageManager.Call<AndroidJavaObject>("getLaunchIntentForPackage", bundleID);
			obj.Call("startActivity",intent);
				
		}catch(System.Exception e) {
			Debug.Log("exception"+e.Message);
		}
		// These JNI references are not in using blocks, so they are released here by hand after
		// the try block, whether or not it failed.
		if (intent != null) intent.Dispose();
		packageManager.Dispose();
		obj.Dispose();
		cls.Dispose();

	}


	/// <summary>
	/// Proverava da li je aplikacija sa datim bundleID instalirana
	/// </summary>
	/// <returns><c>true</c>, if app installed was ised, <c>false</c> otherwise.</returns>
	/// <param name="bundleID">Bundle I.</param>
	public bool IsAppInstalled(string bundleID)
	{

		AndroidJavaClass cls = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject obj = cls.GetStatic<AndroidJavaObject> ("currentActivity");
		AndroidJavaObject packageManager = obj.Call<AndroidJavaObject> ("getPackageManager"); 
		Debug.Log (" ********LaunchOtherApp ");
		AndroidJavaObject intent = null;
		try {
			// A null intent, or an exception while asking for it, both count as not installed.
			intent = packageManager.Call<AndroidJavaObject>("getLaunchIntentForPackage", bundleID); 				
		}catch(System.Exception e) {
			Debug.Log("exception"+e.Message);
		}
		packageManager.Dispose();
		obj.Dispose();
		cls.Dispose();

		if (intent == null) {
			return false;
		}

		intent.Dispose();
		return true;
	}


	//===================================CLOUD SKRIPTA==================================

	/// <summary>
	/// Snimis the fajlove sa claud.
	/// </summary>
	public void SnimiFajloveSaClauda()
	{
		// Waits 5 seconds after the request before counting the files.
		StartCoroutine ("ProveriPosleUcitavanja");
	}

	IEnumerator ProveriPosleUcitavanja()
	{

		yield return new WaitForSeconds (5);
		ProveriBrojSnimljenihFajlova ();
	}

	/// <summary>
	/// Snimljenis the su fajlovi sa claud.
	/// od eclipse dobija kada se ucitaju svi fajlovi
	/// </summary>
	/// <param name="arg">Argument.</param>
	public void SnimljeniSuFajloviSaClauda (string arg)
		{
			ProveriBrojSnimljenihFajlova();
	}

	/// <summary>
	/// Proveriz the broj snimljenih fajlova.
	/// </summary>
	public void ProveriBrojSnimljenihFajlova()
		{
			// Counts only an unbroken run of files named playerInfo1.dat, playerInfo2.dat and so
			// on under persistentDataPath, stopping at the first gap. With files 1, 2 and 4
			// present, a first call finds 2 and leaves brojFajlova at 3. Both counters are fields,
			// so a later call resumes from the next number and adds to the earlier count rather
			// than starting over.
			while (File.Exists (Application.persistentDataPath + "/playerInfo" + brojFajlova.ToString () + ".dat")) {
			brojFajlova++;
			brojNadjenih++;
		} 
			Debug.Log ("Broj nadjenih fajlova je "+brojNadjenih);
			PlayerPrefs.SetInt ("brojSacuvanihProgresa", brojNadjenih);

	}


	/// <summary>
	/// Pozovis the autosave.
	/// </summary>
	public void PozoviAutosave()
	{
		
	}

	/// <summary>
	/// Uspesnos the snimljeno na claud.
	/// </summary>
	/// <param name="arg">Argument.</param>
	public void UspesnoSnimljenoNaClaud(string arg)
	{
		if(GameObject.Find ("KontrolaProtokaKrozEkrane")!=null)
			{
				GameObject.Find ("KontrolaProtokaKrozEkrane").SendMessage("UspesnoSnimljenoNaClaud");
			}
	}

	/// <summary>
	/// Greskas the u snimanju.
	/// </summary>
	/// <param name="arg">Argument.</param>
	public void GreskaUSnimanju(string arg)
	{
		if(GameObject.Find ("KontrolaProtokaKrozEkrane")!=null)
		{
			GameObject.Find ("KontrolaProtokaKrozEkrane").SendMessage("GreskaUSnimanjuNaClaud");
		}
	}

	/// <summary>
	/// Nijes the dostupan claud.
	/// </summary>
	/// <param name="arg">Argument.</param>
	public void NijeDostupanClaud(string arg)
	{
		if(GameObject.Find ("KontrolaProtokaKrozEkrane")!=null)
		{
			GameObject.Find ("KontrolaProtokaKrozEkrane").SendMessage("ProveriNetIliClaud");
		}
	}






	//===================================NATIVE AD ================================//

	//==================== za std Native Ad ======================================//
	/// <summary>
	/// Otvoris the native ad. Pritisnio dugme
	/// </summary>
	public void OtvoriNativeAd()
	{
		RazneFunkcije ("nativeAd", true);
		Debug.Log ("PozoviNative Ad u UNity");
	}

	/// <summary>
	/// Podesis putanje za native ad
	/// </summary>
	void PodesiPutanjeZaNativeAd()
	{
		// File.WriteAllBytes does not create folders, so the directory is made first.
		if (!Directory.Exists (Application.persistentDataPath + "/NativeAdImage")) {
			Directory.CreateDirectory (Application.persistentDataPath + "/NativeAdImage");
		}

		// Writes a 256×256 RGB PNG so that a file already exists at the path sent to the native
		// side.
		Texture2D tex = new Texture2D(256,256,TextureFormat.RGB24,false);
		byte[] texBytes=tex.EncodeToPNG();
		File.WriteAllBytes(Konstante.putanjaDoLogoa,texBytes);

		PozoviEclipse ("PodesiPutanjeZaNativeAd",Konstante.putanjaDoLogoa);
	}

	/// <summary>
	/// Uscitans the native ad.
	/// </summary>
	/// <param name="arg">Argument.</param>
	public void UcitanNativeAd(string arg)
	{
		// Only the exact text "ima" marks an ad as loaded; any other value clears the flag.
		if (arg == "ima")
			{
				Konstante.imaNativeAd = true;
			}
		else
			{
				Konstante.imaNativeAd = false;
			}

	}

	/// <summary>
	/// Podesis ad title.
	/// </summary>
	/// <param name="arg">Argument.</param>
	public void PodesiAdTitle(string arg)
	{
		// Ad texts are stored verbatim for the UI to read.
		Konstante.adtitle = arg;
	}

	/// <summary>
	/// Podesis call to action.
	/// </summary>
	/// <param name="arg">Argument.</param>
	public void PodesiCallToAction(string arg)
	{
		Konstante.adCalltoAction = arg;
	}

	/// <summary>
	/// Podesis ad choices url.
	/// </summary>
	/// <param name="arg">Argument.</param>
	public void PodesiAdChoiceUrl(string arg)
	{
		Konstante.adAdChoiceUrl = arg;
	}

	/// <summary>
	/// Podesis description.
	/// </summary>
	/// <param name="arg">Argument.</param>
	public void PodesiDescription(string arg)
	{
		Konstante.adDescription = arg;
	}

	//======================== za MiniGames Native Ad =======================//

	/// <summary>
	/// Otvoris the native ad mini games. Pritisnio dugme
	/// </summary>
	public void OtvoriNativeAdMiniGames()
	{
			RazneFunkcije ("nativeAdMiniGames", true);
		
		Debug.Log ("PozoviNative Ad MiniGames u UNity");
	}



	/// <summary>
	/// Podesis putanje za native ad mini games
	/// </summary>
	void PodesiPutanjeZaNativeAdMiniGames()
	{
		if (!Directory.Exists (Application.persistentDataPath + "/NativeAdImageMiniGames")) {
			Directory.CreateDirectory (Application.persistentDataPath + "/NativeAdImageMiniGames");
		}

		Texture2D tex = new Texture2D(256,256,TextureFormat.RGB24,false);
		byte[] texBytes=tex.EncodeToPNG();
		File.WriteAllBytes(Konstante.putanjaDoLogoaMiniGames,texBytes);

		PozoviEclipse ("PodesiPutanjeZaNativeAdMiniGames",Konstante.putanjaDoLogoaMiniGames);
	}

	/// <summary>
	/// Uscitans the native ad.
	/// </summary>
	/// <param name="arg">Argument.</param>
	public void UcitanNativeAdMiniGames(string arg)
	{
		if (arg == "ima")
			{
				Konstante.imaNativeAdMiniGames = true;
			}
		else
			{
				Konstante.imaNativeAdMiniGames = false;
			}

	}

	/// <summary>
	/// Podesis ad title.
	/// </summary>
	/// <param name="arg">Argument.</param>
	public void PodesiAdTitleMiniGames(string arg)
	{
		Konstante.adtitleMiniGames = arg;
	}

	/// <summary>
	/// Podesis call to action.
	/// </summary>
	/// <param name="arg">Argument.</param>
	public void PodesiCallToActionMiniGames(string arg)
	{
		Konstante.adCalltoActionMiniGames = arg;
	}

	/// <summary>
	/// Podesis ad choices url.
	/// </summary>
	/// <param name="arg">Argument.</param>
	public void PodesiAdChoiceUrlMiniGames(string arg)
	{
		Konstante.adAdChoiceUrlMiniGames = arg;
	}

	/// <summary>
	/// Podesis description.
	/// </summary>
	/// <param name="arg">Argument.</param>
	public void PodesiDescriptionMiniGames(string arg)
	{
		Konstante.adDescriptionMiniGames = arg;
	}




	/*  ======================za lista native ad====================== */

	/// <summary>
	/// Otvoris the native ad lista. Pritisnio dugme
	/// </summary>
	public void OtvoriNativeAdLista()
	{
			RazneFunkcije ("nativeAdLista", true);
		
		Debug.Log ("PozoviNative Ad Lista u UNity");
	}



	/// <summary>
	/// Podesis putanje za native ad lista
	/// </summary>
	void PodesiPutanjeZaNativeAdLista()
	{
		if (!Directory.Exists (Application.persistentDataPath + "/NativeAdImageLista")) {
			Directory.CreateDirectory (Application.persistentDataPath + "/NativeAdImageLista");
		}

		Texture2D tex = new Texture2D(256,256,TextureFormat.RGB24,false);
		byte[] texBytes=tex.EncodeToPNG();
		File.WriteAllBytes(Konstante.putanjaDoLogoaLista,texBytes);

		PozoviEclipse ("PodesiPutanjeZaNativeAdLista",Konstante.putanjaDoLogoaLista);
	}

	/// <summary>
	/// Uscitans the native ad.
	/// </summary>
	/// <param name="arg">Argument.</param>
	public void UcitanNativeAdLista(string arg)
	{
		if (arg == "ima")
			{
				Konstante.imaNativeAdLista = true;
			}
		else
			{
				Konstante.imaNativeAdLista = false;
			}

	}

	/// <summary>
	/// Podesis ad title.
	/// </summary>
	/// <param name="arg">Argument.</param>
	public void PodesiAdTitleLista(string arg)
	{
		Konstante.adtitleLista = arg;
	}

	/// <summary>
	/// Podesis call to action.
	/// </summary>
	/// <param name="arg">Argument.</param>
	public void PodesiCallToActionLista(string arg)
	{
		Konstante.adCalltoActionLista = arg;
	}

	/// <summary>
	/// Podesis ad choices url.
	/// </summary>
	/// <param name="arg">Argument.</param>
	public void PodesiAdChoiceUrlLista(string arg)
	{
		Konstante.adAdChoiceUrlLista = arg;
	}

	/// <summary>
	/// Podesis description.
	/// </summary>
	/// <param name="arg">Argument.</param>
	public void PodesiDescriptionLista(string arg)
	{
		Konstante.adDescriptionLista = arg;
	}



}
