/*
 * Decides which room, full-screen screen, dialog or speech bubble is visible in the main scene,
 * and hands the actual showing and hiding to the 3D, HUD, full-screen, dialog, bubble and
 * animation controllers. Start picks the first room and at most one startup dialog from static
 * flags in Konstante and saved PlayerPrefs keys. OnApplicationPause and OnResume time how long the
 * app was in the background and may then show the daily-rewards or special-offer dialog. Switches
 * to the main rooms record the current and previous room index in Konstante.kojaSoba and
 * Konstante.prethodnaSoba, and UpaliPrethodnuSobu uses kojaSoba to return. Almost every dialog
 * opener first calls PodesiPrePaljenjaDialoga to hide bubbles and stop the listening and waiting
 * animations.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;
using UnityEngine.UI;
using System;
using System.Collections.Generic;


public class KontrolaProtokaKrozEkrane : MonoBehaviour
{
	

	public KontrolaEkrana3D ekrani3d;
	public KontrolaEkranaHUD hudEkrani;
	public KontrolaFullScreenEkrana fullscreenEkrani;
	public KontrolaDijaloga dijalozi;
	public KontrolaAnimacija animacije;
	public KontrolaBubbles kontrolaBubbles;
	public LevelKontroler lvlKontroler;
	public CoinsKontroler coinsKontroler;
	public KontrolaDnevnihNagrada kontrolaDnagrada;
	public PodesavanjeModela podModela;
	public GameObject ZajednickoZaSobe;
	
	/// <summary>
	/// Set in Start only when the tutorial has just ended; it holds back the special-offer and
	/// volume dialogs in that same Start and is cleared again at its end.
	/// </summary>
	Boolean prviPutLevelUpPosleTutorijala;

	/// <summary>
	/// Stays false until Start runs, so pause and resume events that come before Start are ignored.
	/// </summary>
	Boolean pauza;

	/// <summary>
	/// Both values come from Time.realtimeSinceStartup, in seconds; OnResume subtracts the exit
	/// time from the return time.
	/// </summary>
	float vremeIzlaska; 
	float vremeVracanja;

	public tocakSreceEkran tocakSreceEkran;
	public Text completeDialogValue;
	public Text rewardText;
	public GameObject[] ikoniceRewardDijalog;

	public GameObject dailyBonus;

	public GameObject[] facebookLogInDugmici;
	public GameObject[] facebookLogOutDugmici;
	public GameObject[] facebooVisitFriendsDugmici;
	 /// <summary>
	 /// Awake runs before Start, so on the first launch StaroVremeIzlaz already exists when Start
	 /// reads it, and the day difference comes out as 0. Only the presence of PrvuiPutPodesiVreme
	 /// is checked, never its value.
	 /// </summary>
	 void Awake()
	{
		//azurac8 - detektuj prvi put pokrenuta igrica
		if (!PlayerPrefs.HasKey ("PrvuiPutPodesiVreme")) {
			
			PlayerPrefs.SetString("PrvuiPutPodesiVreme","sss");
			PlayerPrefs.SetString("StaroVremeIzlaz", System.DateTime.Now.ToBinary().ToString());
			PlayerPrefs.SetString("StaroVremeDnevniZadatak", System.DateTime.Now.ToBinary().ToString());
			
		}
	}

	 void OnApplicationPause(bool paused){

		// Only reacts after Start has set pauza to true.
		if (pauza) {

			if (paused) {
				
				// Time.realtimeSinceStartup keeps counting while the game is paused, so the later
				// difference is the real time spent away in seconds. The date of leaving is stored
				// too, so the next start counts the days of absence from the last exit.
				vremeIzlaska = Time.realtimeSinceStartup;
				PlayerPrefs.SetString("StaroVremeIzlaz", System.DateTime.Now.ToBinary().ToString());

			} else {
				// Cancelling first leaves only one pending OnResume when pause and resume events
				// come quickly one after another. The 0.1 second delay lets the app settle before
				// dialogs are opened.
				CancelInvoke("OnResume");

				Invoke ("OnResume", 0.1f);


			}
			
		}

	}

	/// <summary>
	/// Shows at most one dialog after a return. Daily rewards win; otherwise the special offer can
	/// appear if the absence lasted more than 120 seconds and no dialog, in-app purchase flow or
	/// notification block is active.
	/// </summary>
	void OnResume(){

		Debug.Log("********* ON RESUME  ************ " + this.gameObject.name);

				vremeVracanja = Time.realtimeSinceStartup;

				// Example: paused at 300.0 and resumed at 450.5 gives 150.5, which passes the
				// 120-second test below; 90.0 would not.
				float razlika = vremeVracanja - vremeIzlaska;

				// Refreshes the daily rewards before Konstante.upaliDnevneNagradeEkran is tested
				// below.
				if(kontrolaDnagrada != null){
					kontrolaDnagrada.PodesiDnevneNagrade();
				}

				if(Konstante.upaliDnevneNagradeEkran && !Konstante.dialogActive &&
				   !Konstante.dialogOverDialogActive && !Komunikacija.pozvanInApp && Konstante.moguNotifikacije){
					// Clearing the flag before opening means the rewards dialog is not opened
					// again on the next resume.
					Konstante.upaliDnevneNagradeEkran = false;
					UpaliDnevneNagradeDijalog ();
				}

				else if(razlika > 120 && !Komunikacija.pozvanInApp && Konstante.moguNotifikacije &&
				        Konstante.prikaziSpecial && !Konstante.dialogActive && !Konstante.dialogOverDialogActive && 
				        !PlayerPrefs.HasKey("KupioSpecialOfferDijamanti")){
					Debug.Log(" ********* Prikazi Special Offer posle 2 min ************ ");
					// Only reached when the daily-rewards branch did not run, so the two dialogs
					// never open together from one resume.
					UpaliSpecialOfferDijalog();
				}


	}

	/// <summary>
	/// The order matters: the room is chosen first, then one dialog from the priority chain, then
	/// the independent update dialog, and last the Facebook button check and random splash pick.
	/// </summary>
	void Start(){
	
		
		// Resets the time scale to normal speed and keeps the screen from dimming while this scene
		// runs.
		Time.timeScale = 1;	
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		// From here on, OnApplicationPause handles events.
		pauza = true;

		Konstante.toTiredIzMiniGames = false;
		Konstante.prethodnaSoba = 0;
		Konstante.moguNotifikacije = true;

		//azurac8 - za ispis broj dana od kako je igrica poslednji put igrana
		System.DateTime sadasnjeVreme = System.DateTime.Now;
		// If the key is missing, the default is the current time, so the difference is 0 days.
		// ToBinary and FromBinary round-trip the DateTime through a long stored as text.
		Int64 binarnoVremeUVarijablu = Convert.ToInt64(PlayerPrefs.GetString("StaroVremeIzlaz", System.DateTime.Now.ToBinary().ToString()));
		System.DateTime konvertovanoStaroVreme = System.DateTime.FromBinary(binarnoVremeUVarijablu);
		System.TimeSpan razlikaVremena = sadasnjeVreme.Subtract(konvertovanoStaroVreme);
		// The cast truncates: 9.125 days gives 9 and reaches the 7-day reward below, while 6.9
		// days gives 6 and does not.
		int razlikaUDanima = (int)razlikaVremena.TotalDays;
		Debug.Log("_______________________Sesija je _______________________"+PlayerPrefs.GetInt("Sesija"));
		Debug.Log("_______________________Da li treba volume ekran_______________________ "+Konstante.upaliVolumeEkran);
		Debug.Log("_______________________Razlika u danima je_______________________ "+razlikaUDanima);
		Debug.Log("_______________________Vracam se iz mini igrica_______________________ "+Konstante.izMiniIgrica);

		if(kontrolaDnagrada != null){
			kontrolaDnagrada.PodesiDnevneNagrade();
		}

		
		// Coming back from the mini games reopens the mini-games screen and skips the room choice
		// and every startup dialog; only the Facebook check and splash pick at the end still run.
		if(Konstante.izMiniIgrica){
			Resources.UnloadUnusedAssets();
			Konstante.izMiniIgrica = false;
			UpaliMiniGames();
		}
		else if(PlayerPrefs.GetString("OstavljenDaSpava") == "da"){
		//azurac131 - kada otidjem na dressUp, napustim igricu i vratim se ponovo da se ukljuci soba spavaca
			Konstante.spavaAvatar = true;
			// Restores the bedroom when the avatar was left sleeping, and may still show the
			// daily-rewards dialog over it.
			UpaliSobuSpavacu();
			if(Konstante.upaliDnevneNagradeEkran){
				Konstante.upaliDnevneNagradeEkran = false;
				UpaliDnevneNagradeDijalog();
			}
			
		}
		else{

			// Notification launch flags are tested in a fixed order; only the first one set is
			// handled, and it is cleared so a later Start does not repeat it.
			if(Konstante.upaliDnevnuSobuIzNotif){
				Konstante.upaliDnevnuSobuIzNotif = false;
				UpaliSobuDnevnu();
			}
			else if(Konstante.upaliKuhinjuSobuIzNotif){
				Konstante.upaliKuhinjuSobuIzNotif = false;
				UpaliSobuKuhinju();
			}
			else if(Konstante.upaliKupatiloobuIzNotif){
				Konstante.upaliKupatiloobuIzNotif = false;
				UpaliSobuKupatilo();
			}
			else if(Konstante.upaliSpavacuSobuIzNotif){
				Konstante.upaliSpavacuSobuIzNotif = false;
				UpaliSobuSpavacu();
			}
			else{
				//azurac131 - specijalni slucaj kada se iz manikira izlazi u dressUp sobu
				if(Konstante.sminkanjeIzDressUp ){
					// Both dress-up return paths call ProveriFacebookLogIn themselves because the
					// early return skips the call at the end of Start, as well as the startup
					// dialogs and the splash pick.
					Konstante.sminkanjeIzDressUp= false;
					UpaliDressUpSobu();
					ProveriFacebookLogIn();
					return;
				}
				else if(Konstante.manikirIzDressUp  ){
					Konstante.manikirIzDressUp = false;
					UpaliDressUpSobu();
					ProveriFacebookLogIn();
					return;
				
				}
				else{
					UpaliSobuDnevnu();
				}
			}






			// The tutorial flag is consumed once and turned into the local flag that holds back
			// some dialogs in this pass.
			if(Konstante.posleTutorijaFlag){

				Konstante.posleTutorijaFlag = false;
				prviPutLevelUpPosleTutorijala = true;

			}

			// Only the first matching branch of this chain opens a dialog: daily rewards, then the
			// coin shop, Facebook login, rate, special offer, the 7-day reward and the volume
			// dialog.
			if(Konstante.upaliDnevneNagradeEkran){
				Konstante.upaliDnevneNagradeEkran = false;
				UpaliDnevneNagradeDijalog();
			}		
			else if(Konstante.upaliShopIzManikira){
				
				// Konstante.upaliShopIzManikira is not cleared here.
				UpaliShopZaCoins();

			}
			else if(PlayerPrefs.GetInt("Sesija") % 3 == 0 && PlayerPrefs.GetInt("Sesija")>0
			  && !PlayerPrefs.HasKey("DodajNovciceZaLogInJednom") && !Konstante.prikaziFaceLogInDijalogJednomPoSesiji && !Konstante.ugasiFacebook){

				// Sesija values 3, 6, 9 and so on qualify; 0 also passes % 3 but is excluded by
				// the > 0 test. The per-session flag stops a second showing within one session.
				Konstante.prikaziFaceLogInDijalogJednomPoSesiji = true;
				UpaliFacebookLogInDijalog();
			}
			else if(PlayerPrefs.GetInt("Sesija") == 4 && !PlayerPrefs.HasKey("Rejtovao") ){
				UpaliNoviRateDijalog();
				// Setting Sesija to 5 makes the == 4 test fail on later starts unless something
				// sets it back to 4.
				PlayerPrefs.SetInt("Sesija",5);
			}else if(Konstante.prikaziSpecial && !Konstante.prikaziSpecialDijalogJednomPoSesiji && 
			         !prviPutLevelUpPosleTutorijala && !PlayerPrefs.HasKey("KupioSpecialOfferDijamanti")){
				Konstante.prikaziSpecialDijalogJednomPoSesiji = true;
				UpaliSpecialOfferDijalog();
			}

			else if(razlikaUDanima >= 7){
				// Coins are added before the dialog opens; PodesiRewardDijalog with true shows the
				// first icon and the text "+200".
				coinsKontroler.PovecajBrojKoina(200);
				PodesiRewardDijalog(200,true);
				UpaliRewardDijalog();


				

			}
			else if(Konstante.upaliVolumeEkran && !prviPutLevelUpPosleTutorijala){
				// The flag is cleared even when the dialog was already shown before; the
				// PrikazaoVolumeDijalog key limits the dialog to one showing ever, whatever its
				// stored value.
				Konstante.upaliVolumeEkran = false;
				
				if(!PlayerPrefs.HasKey("PrikazaoVolumeDijalog")){
					PlayerPrefs.SetString("PrikazaoVolumeDijalog","ssss");
					UpaliVolumeDijalog();
				}
				
			}


			// Outside the chain above, so the update dialog can open right after a dialog already
			// opened by the chain.
			if(Konstante.imaUpdate){
				Konstante.imaUpdate = false;
				UpaliUpdateDostupanDialog();
			}


		}

		prviPutLevelUpPosleTutorijala = false;
		
		ProveriFacebookLogIn();

		// The integer overload excludes the upper bound, so the result is 0 or 1.
		Konstante.randomSplash = UnityEngine.Random.Range(0, 2);


	}

	/// <summary>
	/// Hides the HUD and the 3D screens.
	/// </summary>
	public void UgasiSve2di3DSobe(){
		hudEkrani.UgasiSve();
		ekrani3d.UgasiSve();
		
	}

	public void UpaliTutotijal(){

		// Loads the scene at build index 10.
		SceneManager.LoadScene(10);
	}


	/// <summary>
	/// Shows screen 11 without changing Konstante.kojaSoba, so UpaliPrethodnuSobu afterwards
	/// returns to the room that was active before. The HUD and every dialog are hidden, and dialogs
	/// close without their closing animation.
	/// </summary>
	public void UpaliSobuDnevnuZaLevelUp(){
		UgasiSveBubblove();
		animacije.UgasiSlushanje();
		animacije.ZaustaviCekanje(1);
		fullscreenEkrani.UgasiSveEkrane();
		ZajednickoZaSobe.SetActive(false);
		ekrani3d.PromeniSobu(11);
		hudEkrani.UgasiSve();
		UgasiSveDijalogeBezPustanjeAnimcije();
	
	}

	/// <summary>
	/// The four main rooms (0 to 3) and the photo room (14) store the old room in prethodnaSoba,
	/// then show the shared room object and the matching 3D and HUD screens.
	/// </summary>
	public void UpaliSobuDnevnu(){
		UgasiSveBubblove();
		fullscreenEkrani.UgasiSveEkrane();
		ZajednickoZaSobe.SetActive(true);
		Konstante.prethodnaSoba = Konstante.kojaSoba;
		Konstante.kojaSoba = 0;
		ekrani3d.PromeniSobu(0);
		hudEkrani.PromeniSobu(0);
		
	}

	public void UpaliSobuKuhinju(){
		UgasiSveBubblove();
		fullscreenEkrani.UgasiSveEkrane();
		ZajednickoZaSobe.SetActive(true);
		Konstante.prethodnaSoba = Konstante.kojaSoba;
		Konstante.kojaSoba = 1;
		ekrani3d.PromeniSobu(1);
		hudEkrani.PromeniSobu(1);

		
	}

	public void UpaliSobuKupatilo(){
		UgasiSveBubblove();
		fullscreenEkrani.UgasiSveEkrane();
		ZajednickoZaSobe.SetActive(true);
		Konstante.prethodnaSoba = Konstante.kojaSoba;
		Konstante.kojaSoba = 2;
		ekrani3d.PromeniSobu(2);
		hudEkrani.PromeniSobu(2);
		
	}

	public void UpaliSobuSpavacu(){
		UgasiSveBubblove();
		fullscreenEkrani.UgasiSveEkrane();
		ZajednickoZaSobe.SetActive(true);
		Konstante.prethodnaSoba = Konstante.kojaSoba;
		Konstante.kojaSoba = 3;
		ekrani3d.PromeniSobu(3);
		hudEkrani.PromeniSobu(3);
		
	}

	public void UpaliPhotoSesionSobu(){
		UgasiSveBubblove();
		fullscreenEkrani.UgasiSveEkrane();
		ZajednickoZaSobe.SetActive(true);
		Konstante.prethodnaSoba = Konstante.kojaSoba;
		Konstante.kojaSoba = 14;
		ekrani3d.PromeniSobu(14);
		hudEkrani.PromeniSobu(14);
	}

	/// <summary>
	/// The decor rooms (4 to 7), the dress-up room (10) and screen 8 leave Konstante.kojaSoba
	/// unchanged, so Back returns to the main room they were opened from; the shared room object is
	/// hidden while they are shown.
	/// </summary>
	public void UpaliDecorSobuDnevnu(){
		UgasiSveBubblove();
		fullscreenEkrani.UgasiSveEkrane();
		animacije.UgasiSlushanje();
			animacije.ZaustaviCekanje(1);
		ZajednickoZaSobe.SetActive(false);
		ekrani3d.PromeniSobu(4);
		hudEkrani.PromeniSobu(4);
	}
	public void UpaliDecorSobuKuhinju(){
		UgasiSveBubblove();
		fullscreenEkrani.UgasiSveEkrane();
		animacije.UgasiSlushanje();
			animacije.ZaustaviCekanje(1);
		ZajednickoZaSobe.SetActive(false);
		ekrani3d.PromeniSobu(5);
		hudEkrani.PromeniSobu(5);
	}
	public void UpaliDecorSobuKupatilo(){
		UgasiSveBubblove();
		fullscreenEkrani.UgasiSveEkrane();
		animacije.UgasiSlushanje();
			animacije.ZaustaviCekanje(1);
		ZajednickoZaSobe.SetActive(false);
		ekrani3d.PromeniSobu(6);
		hudEkrani.PromeniSobu(6);
	}
	public void UpaliDecorSobuSpavacu(){
		UgasiSveBubblove();
		fullscreenEkrani.UgasiSveEkrane();
		animacije.UgasiSlushanje();
			animacije.ZaustaviCekanje(1);
		ZajednickoZaSobe.SetActive(false);
		ekrani3d.PromeniSobu(7);
		hudEkrani.PromeniSobu(7);
	}

	public void UpaliDressUpSobu(){
		UgasiSveBubblove();
		fullscreenEkrani.UgasiSveEkrane();
		animacije.UgasiSlushanje();
			animacije.ZaustaviCekanje(1);
		ZajednickoZaSobe.SetActive(false);
		ekrani3d.PromeniSobu(10);
		hudEkrani.PromeniSobu(10);
	}

	
	/// <summary>
	/// Only hides the bubbles.
	/// </summary>
	public void UpaliSlikanjeKameromSobu(){
		UgasiSveBubblove();
	}

	/// <summary>
	/// Unlike the decor rooms, the tooth-brushing (13) and bathing (9) rooms update kojaSoba, so
	/// UpaliPrethodnuSobu then re-shows them instead of a main room.
	/// </summary>
	public void UpaliPranjeZubaSobu(){
		UgasiSveBubblove();
		fullscreenEkrani.UgasiSveEkrane();
		animacije.UgasiSlushanje();
		ZajednickoZaSobe.SetActive(false);
		Konstante.prethodnaSoba = Konstante.kojaSoba;
		Konstante.kojaSoba = 13;
		ekrani3d.PromeniSobu(13);
		hudEkrani.PromeniSobu(13);
	}

	public void UpaliKupanjeSobu(){
		UgasiSveBubblove();
		fullscreenEkrani.UgasiSveEkrane();
		animacije.UgasiSlushanje();
		ZajednickoZaSobe.SetActive(false);
		Konstante.prethodnaSoba = Konstante.kojaSoba;
		Konstante.kojaSoba = 9;
		ekrani3d.PromeniSobu(9);
		hudEkrani.PromeniSobu(9);
	}

	public void UpaliSobuGdePisa(){
		UgasiSveBubblove();
		fullscreenEkrani.UgasiSveEkrane();
		animacije.UgasiSlushanje();
			animacije.ZaustaviCekanje(1);
		ZajednickoZaSobe.SetActive(false);
		ekrani3d.PromeniSobu(8);
		hudEkrani.PromeniSobu(8);
	}




	/// <summary>
	/// Clears the whole room view before a full-screen screen opens. Animation sounds always stop,
	/// and every other sound stops only when ugasiSveZvuke is true.
	/// </summary>
	void UgasiSobe(Boolean ugasiSveZvuke){
		
		Debug.Log("Ugasi sve sobe kontrola protoka");
		
		KontrolaZvuka.kontrolaZvuka.ZaustaviZvukeZaAnimacije();
		if(ugasiSveZvuke){
			KontrolaZvuka.kontrolaZvuka.ZaustaviSveZvuke();
		}
		
		animacije.UgasiSlushanje();
			animacije.ZaustaviCekanje(1);
		UgasiSveBubblove();
		
		ZajednickoZaSobe.SetActive(false);
		
		ekrani3d.UgasiSve();
		hudEkrani.UgasiSve();


	}

	/// <summary>
	/// Same as UgasiSobe, except the 3D controller receives the room index, so it can treat that
	/// room differently while hiding the rest.
	/// </summary>
	void UgasiSobeSpecijal(Boolean ugasiSveZvuke, int soba){
		
		KontrolaZvuka.kontrolaZvuka.ZaustaviZvukeZaAnimacije();
		if(ugasiSveZvuke){
			KontrolaZvuka.kontrolaZvuka.ZaustaviSveZvuke();
		}
		
		animacije.UgasiSlushanje();
			animacije.ZaustaviCekanje(1);
		UgasiSveBubblove();
		ZajednickoZaSobe.SetActive(false);
		
		ekrani3d.UgasiSveSpecijal(soba);
		hudEkrani.UgasiSve();

	}





	//instancirano OnClick-om Back dugmeta gde ide prethodna soba
	public void UpaliPrethodnuSobu(){
	
		KontrolaZvuka.kontrolaZvuka.ZaustaviZvukeZaAnimacije();
		fullscreenEkrani.UgasiSveEkrane();
		// The shared room object is shown for rooms 0 to 3 and 14 and hidden for 13; for any other
		// index it is left as it was. Example: from the kitchen decor screen kojaSoba is still 1,
		// so the kitchen reappears with the shared object visible.
		if( Konstante.kojaSoba < 4 || Konstante.kojaSoba == 14){
			ZajednickoZaSobe.SetActive(true);
		}
		if(Konstante.kojaSoba == 13){
			ZajednickoZaSobe.SetActive(false);
		}
		
		Debug.Log( " Prethodna SOBA JE  "+Konstante.kojaSoba);
		ekrani3d.PromeniSobu(Konstante.kojaSoba);
		
		hudEkrani.PromeniSobu(Konstante.kojaSoba);
	}




	public void UpaliSaveGameEkran(){
		// The full-screen index selects the screen; UgasiSobe(true) also silences every sound.
		UgasiSobe (true);
		fullscreenEkrani.UkljuciEkran(17);
	}

	public void UpaliLoadGameEkran(){
		UgasiSobe (true);
		fullscreenEkrani.UkljuciEkran(18);
	}

	public void UpaliHowToPlay(){

		UgasiSobe (true);
		fullscreenEkrani.UkljuciEkran(1);

	}

	public void UpaliLeagalandSupport(){
	}

	public void UpaliCredits(){

		UgasiSobe (true);
		fullscreenEkrani.UkljuciEkran (11);
	}

	public void UpaliMiniGames(){

		// Mini games keep the non-animation sounds running, because UgasiSobe receives false.
		UgasiSobe (false);
		fullscreenEkrani.UkljuciEkran(4);
	}

	public void UpaliFrizider(){
		// Hides the rooms while passing room 1 to the 3D controller, then opens full-screen screen
		// 9.
		UgasiSobeSpecijal(false,1);
		fullscreenEkrani.UkljuciEkran (9);
	}	

	public void UpaliShopZaCoins(){
		// Screen 6 is shared by all three shops; these two flags, set before the screen is
		// enabled, select coins, diamonds or, when both are false, premium.
		Konstante.coinsShop = true;
		Konstante.diamondsShop = false;
		UgasiSobe (false);
		fullscreenEkrani.UkljuciEkran(6);
	}

	public void UpaliShopZaDijamante(){
		Konstante.coinsShop = false;
		Konstante.diamondsShop = true;
		UgasiSobe (false);
		fullscreenEkrani.UkljuciEkran(6);
	}

	public void UpaliShopZaPremium(){
		Konstante.coinsShop = false;
		Konstante.diamondsShop = false;
		UgasiSobe (false);
		fullscreenEkrani.UkljuciEkran(6);
	}

	public void UpaliFacebookEkranPrikazModela(){
		UgasiSobe (true);
		fullscreenEkrani.UkljuciEkran(16);
	}

	public void UpaliMisijeEkran(){
		UgasiSobe (true);
		fullscreenEkrani.UkljuciEkran(14);
	}



	public void UpaliSminkanjeScenu(){
		Konstante.animacijaPosleMakeUp = true;
		Konstante.bioUSminkanjuOvojSesiji = true;
		// SceneManager.LoadScene finishes in a later frame, so the analytics message below still
		// runs. SendMessage with DontRequireReceiver raises no error if no receiving method
		// exists.
		SceneManager.LoadScene(4);
		if(GameObject.Find("Komunikacija")!=null){
			GameObject.Find("Komunikacija").SendMessage("LogujFlurryDogadjaj","usao_u_makeup_salon",SendMessageOptions.DontRequireReceiver);
		}
	}

	public void UpaliManikirScenu(){
		Konstante.animacijaPosleNailSalona = true;
		Konstante.bioUNailSalonuOvojSesiji = true;
		SceneManager.LoadScene(3);
		if(GameObject.Find("Komunikacija")!=null){
			GameObject.Find("Komunikacija").SendMessage("LogujFlurryDogadjaj","usao_u_nail_salon",SendMessageOptions.DontRequireReceiver);
		}
	}

	/// <summary>
	/// Common preparation before a dialog opens: bubbles are hidden, listening and waiting
	/// animations stop, and every sound stops only when ugasiSveZvuke is true.
	/// </summary>
	void PodesiPrePaljenjaDialoga(Boolean ugasiSveZvuke){
		
		UgasiSveBubblove ();
		animacije.UgasiSlushanje();
			animacije.ZaustaviCekanje(1);
		
		if(ugasiSveZvuke){
			KontrolaZvuka.kontrolaZvuka.ZaustaviSveZvuke();
		}
		
	}


	public void UpaliTocakSreceDijalog(){
		PodesiPrePaljenjaDialoga (true);

		// If the wheel dialog is already open, its state is reset before it is shown again.
		if(dijalozi.ProveriDaliJeDijalogAktivan(16)){
			this.tocakSreceEkran.ResetujStanjaKadaOpetGledasVideo();
		}

		dijalozi.PrikaziDijalog (16);
	}
	public void UpaliDnevneNagradeDijalog(){
		PodesiPrePaljenjaDialoga (true);

		dijalozi.PrikaziDijalog (15);
	}

	public void UpaliFacebookDijalogSaPrijateljima(){
		PodesiPrePaljenjaDialoga (true);
		dijalozi.PrikaziDijalog (6);
		// Interface sound 28 plays when most dialogs open; the number indexes the sound
		// controller's own list.
		KontrolaZvuka.kontrolaZvuka.PustiZvukInterface(28);
	}

	public void UpaliSettings(){
		PodesiPrePaljenjaDialoga (true);
		dijalozi.PrikaziDijalog (5);
		KontrolaZvuka.kontrolaZvuka.PustiZvukInterface(28);
	}

	//OVERWRITE DIJALOG
	public void OverwriteDijalog(){
		PodesiPrePaljenjaDialoga (true);
		
		dijalozi.PrikaziDijalog (22);
		KontrolaZvuka.kontrolaZvuka.PustiZvukInterface(28);
	}
	
	//AREYOUSURE DIJALOG
	public void AreYouSureDijalog(){
		PodesiPrePaljenjaDialoga (true);
		
		dijalozi.PrikaziDijalog (23);
		KontrolaZvuka.kontrolaZvuka.PustiZvukInterface(28);
	}
	
	public void GreskaUSnimanjuNaClaud(){
		PodesiPrePaljenjaDialoga (true);
		
		dijalozi.PrikaziDijalog (24);
		KontrolaZvuka.kontrolaZvuka.PustiZvukInterface(28);
	}
	
	public void ProveriNetIliClaud(){
		PodesiPrePaljenjaDialoga (true);
		
		dijalozi.PrikaziDijalog (25);
		KontrolaZvuka.kontrolaZvuka.PustiZvukInterface(28);
	}
	//USPESNO NA CLAUD DIJALOG
	public void UspesnoSnimljenoNaClaud(){
		PodesiPrePaljenjaDialoga (true);
		
		dijalozi.PrikaziDijalog (26);
		KontrolaZvuka.kontrolaZvuka.PustiZvukInterface(28);
	}






	public void UpaliNotEnoughDiamondsDijalog(){
		// Passes false so sounds keep playing while the not-enough-diamonds dialog is up.
		PodesiPrePaljenjaDialoga (false);

		dijalozi.PrikaziDijalog (8);
		KontrolaZvuka.kontrolaZvuka.PustiZvukInterface(28);
	}
	
	public void UpaliNoviRateDijalog(){
		PodesiPrePaljenjaDialoga (true);
		
		dijalozi.PrikaziDijalog (17);
		KontrolaZvuka.kontrolaZvuka.PustiZvukInterface(28);
	}

	public void UpaliToTiredDijalog(){
		PodesiPrePaljenjaDialoga (true);

		dijalozi.PrikaziDijalog (9);
		KontrolaZvuka.kontrolaZvuka.PustiZvukInterface(28);
	}

	public void UpaliNotEnoughCoinsDijalog(){
		PodesiPrePaljenjaDialoga (false);

		dijalozi.PrikaziDijalog (10);
		KontrolaZvuka.kontrolaZvuka.PustiZvukInterface(28);
	}

	public void UpaliLockedUntilLevelDijalog(){
		PodesiPrePaljenjaDialoga (true);


		dijalozi.PrikaziDijalog (4);
		KontrolaZvuka.kontrolaZvuka.PustiZvukInterface(28);
	}

	public void UpaliMikrofonEkranIOS(){
		PodesiPrePaljenjaDialoga (true);
		dijalozi.PrikaziDijalog (21);
		KontrolaZvuka.kontrolaZvuka.PustiZvukInterface(28);
	}

	public void UpaliVolumeDijalog(){
		PodesiPrePaljenjaDialoga (true);
		dijalozi.PrikaziDijalog (11);
		KontrolaZvuka.kontrolaZvuka.PustiZvukInterface(28);
	}

	public void UpaliSaveLoadDijalog(){
		PodesiPrePaljenjaDialoga (true);
		dijalozi.PrikaziDijalog (18);
		KontrolaZvuka.kontrolaZvuka.PustiZvukInterface(28);
	}

	public void UpaliAboutDeveloper(){
		PodesiPrePaljenjaDialoga (true);
		dijalozi.PrikaziDijalog (19);
		KontrolaZvuka.kontrolaZvuka.PustiZvukInterface(28);
	}

	public void UpaliQuitDijalog(){
		PodesiPrePaljenjaDialoga (true);
		dijalozi.PrikaziDijalog (12);
		KontrolaZvuka.kontrolaZvuka.PustiZvukInterface(28);
	}

	public void UpaliUpdateDostupanDialog(){
		// Opens without the interface sound that most dialogs play.
		PodesiPrePaljenjaDialoga (false);
		dijalozi.PrikaziDijalog (20);

	}

	public void UpaliFollowPonude(){
		PodesiPrePaljenjaDialoga (false);
		dijalozi.PrikaziDijalog (3);
		KontrolaZvuka.kontrolaZvuka.PustiZvukInterface(28);
	}

	public void UpaliSharePonude(){
		PodesiPrePaljenjaDialoga (false);
		dijalozi.PrikaziDijalog (2);
		KontrolaZvuka.kontrolaZvuka.PustiZvukInterface(28);
	}

	public void UpaliSpecialOfferDijalog(){
		PodesiPrePaljenjaDialoga (true);
		dijalozi.PrikaziDijalog (30);
		KontrolaZvuka.kontrolaZvuka.PustiZvukInterface(28);
	}

	public void UpaliFacebookLogInDijalog(){
		PodesiPrePaljenjaDialoga (true);
		dijalozi.PrikaziDijalog (31);
		KontrolaZvuka.kontrolaZvuka.PustiZvukInterface(28);
	}

	public void VauceherDijalog(){
		PodesiPrePaljenjaDialoga (true);
		dijalozi.PrikaziDijalog (32);
		KontrolaZvuka.kontrolaZvuka.PustiZvukInterface(28);
	}


	public void KameraPermisijaDijalog1(){
		PodesiPrePaljenjaDialoga (false);
		dijalozi.PrikaziDijalog (28);
		KontrolaZvuka.kontrolaZvuka.PustiZvukInterface(28);
	}

	public void KameraPermisijaDijalog2(){
		PodesiPrePaljenjaDialoga (false);
		dijalozi.PrikaziDijalog (29);
		KontrolaZvuka.kontrolaZvuka.PustiZvukInterface(28);
	}


	public void PromenaJezikaDijalog(){
		
		PodesiPrePaljenjaDialoga (false);
		
		dijalozi.PrikaziDijalog (0);
		KontrolaZvuka.kontrolaZvuka.PustiZvukInterface(28);
	}

	public void LegalSupportDijalog(){
		// Also closes any open full-screen screen before the dialog appears.
		fullscreenEkrani.UgasiSveEkrane();
		PodesiPrePaljenjaDialoga (false);

		dijalozi.PrikaziDijalog (1);
		KontrolaZvuka.kontrolaZvuka.PustiZvukInterface(28);
	}

	

	public void ShareSlikeDijalog(){
		PodesiPrePaljenjaDialoga (false);

		dijalozi.PrikaziDijalog (13);
		KontrolaZvuka.kontrolaZvuka.PustiZvukInterface(28);
	}

	
	
	public void CompleteThisDijalog(int value){
		// Example: a value of 50 shows "+50". PrikaziDijalogPrekoDijaloga layers dialog 14 over a
		// dialog that may already be open.
		completeDialogValue.text = "+"+ value.ToString();
		PodesiPrePaljenjaDialoga (false);
		
		dijalozi.PrikaziDijalogPrekoDijaloga (14);
		
		KontrolaZvuka.kontrolaZvuka.PustiZvukInterface(28);
	}





	public void PosleTapToContinueDijalog(){
		PodesiPrePaljenjaDialoga (false);
		dijalozi.PrikaziDijalog (32);
	}

	public void LevelUpDijalog(){
		PodesiPrePaljenjaDialoga (false);
		dijalozi.PrikaziDijalog (33);
	}

	public void UpaliMagazineDijalog(){
		PodesiPrePaljenjaDialoga (false);
		dijalozi.PrikaziDijalog (34);
	}

	public void UpaliPrikazMagazinaDijalog(){
		PodesiPrePaljenjaDialoga (false);
		// Opens on top of the current dialog, like dialogs 14, 27, 36 and 37.
		dijalozi.PrikaziDijalogPrekoDijaloga (7);
	}

	public void UpaliMenjacnicuDijalog(){
		PodesiPrePaljenjaDialoga (false);
		dijalozi.PrikaziDijalog (35);
		KontrolaZvuka.kontrolaZvuka.PustiZvukInterface(28);
	}

	public void TapOnMagazinCoverTut(){
		PodesiPrePaljenjaDialoga (false);
		dijalozi.PrikaziDijalogPrekoDijaloga (36);
	}

	public void OtkljucanaCelaKolekcija(){
		PodesiPrePaljenjaDialoga (false);
		dijalozi.PrikaziDijalogPrekoDijaloga (37);
	}

	public void PrviPutFotoSesijaDijalog(){
		PodesiPrePaljenjaDialoga (false);
		dijalozi.PrikaziDijalog (38);
	}

	public void UnlockNowDijalog(){
		PodesiPrePaljenjaDialoga (false);
		dijalozi.PrikaziDijalog (39);
	}



	public void UgasiSveDijaloge(){
		dijalozi.UgasiDijaloge ();
	}

	/// <summary>
	/// Closes dialogs without playing their closing animation.
	/// </summary>
	public void UgasiSveDijalogeBezPustanjeAnimcije(){
		dijalozi.UgasiDijalogeBezPustanjaAnimacije ();
	}

	public void UpaliZajednickoZaSobeZbogSpavanja(){
		ZajednickoZaSobe.SetActive (true);
	}

	public void UpaliRewardDijalog(){
		// Call PodesiRewardDijalog first so the text and icon match the reward.
		PodesiPrePaljenjaDialoga (false);
		dijalozi.PrikaziDijalog (4);
	}

	/// <summary>
	/// True shows icon 0 and false shows icon 1, so ikoniceRewardDijalog must hold at least two
	/// entries. A value of 200 gives the text "+200".
	/// </summary>
	public void PodesiRewardDijalog(int vrednost,Boolean status){
		rewardText.text = "+"+vrednost.ToString();
		if(status){
			ikoniceRewardDijalog[0].SetActive(true);
			ikoniceRewardDijalog[1].SetActive(false);
		}else{
			ikoniceRewardDijalog[1].SetActive(true);
			ikoniceRewardDijalog[0].SetActive(false);
		}


	}


	public void UpaliPermisujuNotifikacijeDijalog(){
		PodesiPrePaljenjaDialoga (true);


		// Only checks whether the key exists; it is not set here.
		if(!PlayerPrefs.HasKey("NotifDijalogPrikazan")){
			StartCoroutine("UpaliDijalog");
		}

	
	}

	/// <summary>
	/// Started by name, so StopCoroutine("UpaliDijalog") can cancel it during the one-second wait
	/// before dialog 27 is layered over the current one.
	/// </summary>
	IEnumerator UpaliDijalog(){
		yield return new WaitForSeconds(1);
		dijalozi.PrikaziDijalogPrekoDijaloga (27);
	}





	//Bubble


	public void UgasiSveBubblove(){
		
		// Skips the call when no bubble controller is assigned.
		if(kontrolaBubbles != null){
			kontrolaBubbles.UgasiSveBubbles();
		}
	}

	/// <summary>
	/// Hides both the ordinary and the bedroom bubbles first, so only one bubble is visible; unlike
	/// the hide methods, this one needs kontrolaBubbles to be assigned.
	/// </summary>
	public void UpaliBubble(int arg){
		
		UgasiSveBubblove ();
		UgasiSveBubbloveZaSpavacu ();
		kontrolaBubbles.UpaliBubble (arg);

	}
	public void UpaliBubbleZaSpavacu(int arg){
		UgasiSveBubblove ();
		UgasiSveBubbloveZaSpavacu ();
		kontrolaBubbles.UpaliBubbleZaSpavacu (arg);

	}


	public void UgasiSveBubbloveZaSpavacu(){
		
		if(kontrolaBubbles != null){
			kontrolaBubbles.UgasiSveBubblesZaSpavacu();
		}
	}

	/// <summary>
	/// Asks the bubble controller only about external bubbles.
	/// </summary>
	public Boolean DaLiJeAktivanNekiBubble(){
		if(kontrolaBubbles.AktivanNekiEksterniBubble()){
			return true;
		}
		return false;

	}

	public Boolean DaLiJeAktivanDailyBonus(){
		// activeInHierarchy is false when any parent is inactive, even if the object itself is
		// active.
		if(dailyBonus.activeInHierarchy){
			return true;
		}
		return false;
		
	}

	/// <summary>
	/// Behaves the same as ProveriFacebookLogIn: the button groups change only when Facebook is
	/// turned off.
	/// </summary>
	public void UpaliDugmeZaGledanjePrijatelja(){
		if(Konstante.ugasiFacebook){
			for(int i=0;i<facebookLogInDugmici.Length;i++){
				facebookLogInDugmici[i].SetActive(false);
			}
			for(int i=0;i<facebookLogOutDugmici.Length;i++){
				facebookLogOutDugmici[i].SetActive(false);
			}
			for(int i=0;i<facebooVisitFriendsDugmici.Length;i++){
				facebooVisitFriendsDugmici[i].SetActive(false);
			}
			return;
		}

	}

	/// <summary>
	/// When Konstante.ugasiFacebook is set, every login, logout and visit-friends button is hidden;
	/// otherwise the buttons keep their current state.
	/// </summary>
	public void ProveriFacebookLogIn(){
		if(Konstante.ugasiFacebook){
			for(int i=0;i<facebookLogInDugmici.Length;i++){
				facebookLogInDugmici[i].SetActive(false);
			}
			for(int i=0;i<facebookLogOutDugmici.Length;i++){
				facebookLogOutDugmici[i].SetActive(false);
			}
			for(int i=0;i<facebooVisitFriendsDugmici.Length;i++){
				facebooVisitFriendsDugmici[i].SetActive(false);
			}
			return;
		}
	}

	public void PodesiPosleLogOut(){
		StartCoroutine("ProveriLogOut");
	}

	IEnumerator ProveriLogOut(){
		yield return new WaitForSeconds(0.5f);
	}


}
