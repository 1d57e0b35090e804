/*
 * Runs one room screen. When enabled, it resets sounds, sets up the model and the room, picks an
 * entry animation from global flags, and shows a hint hand on the sink or the tub. Each frame it
 * turns mouse press and release into taps by raycasting from the HUD camera and from the scene
 * camera. A press records what was hit, and the release decides what happens, usually only if it
 * lands on the same object. Holding on empty space for 0.3 seconds switches the character to
 * following the finger, driven each frame by the finger's offset from pozicijaUsta.
 */
using UnityEngine;
using System.Collections;

public class KupatiloSoba : MonoBehaviour
{
	public PodesavanjeModela podModela;
	public Transform pozicijaUsta;
	public KontrolaAnimacija animacije;
	public Camera HudCamera;
	public Camera MainCamera;
	public DressCharacter logicDressUp;
	public DecorKupatilo logicKupatilo;
	public KontrolaProtokaKrozEkrane kontrolaProtoka;
	public ScreenShotKontroler screenShootKontroler;
	public KontrolaEnergija energije;
	public DugmeSoba stanjeDugmeta;
	public GameObject Muve;
	
	/// <summary>
	/// Name of the HUD object hit on the last press, or empty. The release reads it to choose
	/// between 2D and 3D handling.
	/// </summary>
	string rez2dKamera;
	string rez3dKamera;
	/// <summary>
	/// Button name stored at press time, so the release resets the same Animator even if the finger
	/// has moved off it.
	/// </summary>
	string pom = string.Empty;
	/// <summary>
	/// True from a press on empty space until release. While true, Update feeds the finger offset
	/// to the animations each frame.
	/// </summary>
	bool drziPristisnuto = false;
	bool PoceoStomak = false;
	bool PoceoGlava = false;
	/// <summary>
	/// Set by ProveriSwipePrazno once a hold lasts. The release then ends the following instead of
	/// counting as a click.
	/// </summary>
	bool pratiGlavom = false;
	
	void PodesiModel()
	{
		podModela.PodesiModelKupatilo();
	}
	
	void OnEnable()
	{
		KontrolaZvuka.kontrolaZvuka.ZaustaviSveZvuke();
		stanjeDugmeta.PodesiStanjeDugmeta(true);
		PodesiModel();
		logicKupatilo.SetNewElementsBadgeMainInterface();
		
		RenderSettings.ambientLight = Color.white;

		// Only the first matching branch runs: outfit change beats decor change, which beats full
		// energy. Each flag is cleared here, so its animation plays once per change.
		if (Konstante.promenioOutFit)
		{
			Konstante.promenioOutFit = false;
			animacije.PromenioOutFit();
		}
		else if (Konstante.promenioDecorSobe)
		{
			Konstante.promenioDecorSobe = false;
			animacije.PromenioDekorSobe();
		}
		else if (energije.VratiEnergijuKupatilo () == 100)
		{
			animacije.PromenaSobeSvePuno();
		}
		else
		{
			animacije.PustiIdle("promenaSobe");
		}
		
		PodesiTutorijalWC();
	}

	void OnDisable()
	{
		UgasiRuke();
		stanjeDugmeta.PodesiStanjeDugmeta(false);
	}
	
	void Start()
	{
		logicKupatilo.GetActiveData();
	}
	
	public GameObject rukaNaLavabo;
	public GameObject rukaNaKadu;
	
	void UgasiRuke()
	{
		rukaNaLavabo.SetActive(false);
		rukaNaKadu.SetActive(false);	
	}
	
	/// <summary>
	/// The sink hint takes priority over the tub hint, so at most one hand is shown.
	/// </summary>
	void PodesiTutorijalWC()
	{
		if(Konstante.prljaviZubi)
		{
			rukaNaLavabo.SetActive(true);
		}
		else
		{
			rukaNaLavabo.SetActive(false);
			
			if(Konstante.prljavJe)
			{
				rukaNaKadu.SetActive(true);
			}
			else
			{
				rukaNaKadu.SetActive(false);
			}
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Escape does nothing during a level up. If the ad flag is set, it asks the object named
		// Komunikacija to close that first. Otherwise the quit dialog opens only when no dialog is
		// showing.
		if (Input.GetKeyUp (KeyCode.Escape) && !Konstante.poceoLevelUp)
		{
			if (Konstante.Chartboost) 
			{
				if (GameObject.Find("Komunikacija") != null)
				{
					GameObject.Find("Komunikacija").SendMessage("SkloniChartboost");
				}
			}
			else if(!Konstante.dialogActive && !Konstante.dialogOverDialogActive)
			{
				Debug.Log("ugasi igricu iz Kuhinje");
				kontrolaProtoka.UpaliQuitDijalog();
			}
		}
		
		if (Input.GetMouseButtonDown(0) && !Konstante.poceoLevelUp)
		{
			animacije.UgasiSlushanje();
			
			rez2dKamera = RaycastFunct2DCamera(Input.mousePosition);
			rez3dKamera = RaycastFunct3DCamera(Input.mousePosition);

			// A HUD hit wins. The scene-camera result is only used when the HUD ray missed.
			if (rez2dKamera == string.Empty)
			{
				if (rez3dKamera == "StomakKol")
				{
					PoceoStomak = true;
				}
				else if (rez3dKamera == "GlavaKol")
				{
					PoceoGlava = true;
				}
				else if (rez3dKamera == string.Empty && !Konstante.zabranaKlika)
				{
					drziPristisnuto = true;
					StartCoroutine("ProveriSwipePrazno");
				}
			}
			else
			{
				AnimacijaDugmeta(rez2dKamera, 0);
			}
		}
		else if (Input.GetMouseButtonUp(0) && !Konstante.poceoLevelUp)
		{
			string tmpFunct2dCam = RaycastFunct2DCamera(Input.mousePosition);
			string tmpFunct3dCam = RaycastFunct3DCamera(Input.mousePosition); 
			// Cleared before KlikNa3DObjekat runs, so its !drziPristisnuto checks pass for this
			// release.
			drziPristisnuto = false;
			
			// Uses the result from press time, so a press on a button that ends elsewhere still
			// takes the 2D branch.
			if (rez2dKamera == string.Empty)
			{
				// Stomach and head react on release wherever the finger ends. Other parts need the
				// same name at press and at release.
				if (PoceoStomak)
				{
					PoceoStomak = false;
					KlikNa3DObjekat("StomakKol");
				}
				else if (PoceoGlava)
				{
					PoceoGlava = false;
					KlikNa3DObjekat("GlavaKol");
				}
				else if (pratiGlavom)
				{
					pratiGlavom = false;
					StopCoroutine("ProveriSwipePrazno");
					animacije.PustiIdle("PratioGlavom");
				}
				else if (rez3dKamera == tmpFunct3dCam)
				{
					KlikNa3DObjekat(tmpFunct3dCam);
				}
			}
			else
			{
				// The button acts only if released over the same button. The pressed animation is
				// reset either way.
				if (rez2dKamera == tmpFunct2dCam)
				{
					KlikNa2DObjekat(tmpFunct2dCam);
				}
				AnimacijaDugmeta(rez2dKamera, 1);
			}
		}
		
		if (drziPristisnuto)
		{
			Vector2 pocXY = new Vector2(pozicijaUsta.position.x, pozicijaUsta.position.y);

			Vector3 tackaPrsta = HudCamera.ScreenToWorldPoint(Input.mousePosition);
			Vector2 krajXY = new Vector2(tackaPrsta.x, tackaPrsta.y);

			// Worked example: mouse at world (3, 1.5) with the mouth at (0, 0) gives
			// PratiPrstVod(2) and PratiPrstUsp(1).
			float tmpx = krajXY.x - pocXY.x;
			float tmpy = krajXY.y - pocXY.y;					
						
			animacije.PratiPrstVod(tmpx / 1.5f);
			animacije.PratiPrstUsp(tmpy / 1.5f);
		}
	}
	
	/// <summary>
	/// Started by string name so StopCoroutine can cancel it by that name. If the finger was lifted
	/// within 0.3 seconds, it does nothing.
	/// </summary>
	IEnumerator ProveriSwipePrazno()
	{
		yield return new WaitForSeconds(0.3f);

		if (drziPristisnuto)
		{
			pratiGlavom = true;
			animacije.ZaustaviCekanje(0);
			// Hungry is checked before tired. The value passed is 400, 300 or 200 accordingly.
			if (Konstante.gladanJe)
			{
				animacije.PustiAnimZaPracenjePrstom(400);
			}
			else if (Konstante.smorenJe)
			{
				animacije.PustiAnimZaPracenjePrstom(300);
			}
			else
			{
				animacije.PustiAnimZaPracenjePrstom(200);
			}
		}
	}
	
	/// <summary>
	/// Maps a scene collider name to a reaction. Everything is ignored while zabranaKlika is set.
	/// </summary>
	void KlikNa3DObjekat(string imeObjekta)
	{
		if(!Konstante.zabranaKlika)
		{
			if (imeObjekta == "GlavaKol")
			{
				if (!drziPristisnuto)
				{
					animacije.KlikNaGlavu();
				}
			}
			else if (imeObjekta == "StomakKol")
			{
				if (!drziPristisnuto)
				{
					animacije.KlikNaStomak();
				}
			}
			else if (imeObjekta == "DesnaRukaKol")
			{
				if (!drziPristisnuto)
				{
					animacije.LevaRuka();
				}
			}
			else if (imeObjekta == "LevaRukaKol")
			{
				if (!drziPristisnuto)
				{
					animacije.DesnaRuka();
				}
			}
			else if (imeObjekta == "DesnaNogaKol")
			{
				if (!drziPristisnuto)
				{
					animacije.LevaNoga();
				}
			}
			else if (imeObjekta == "LevaNogaKol")
			{
				if (!drziPristisnuto)
				{
					animacije.DesnaNoga();
				}
			}
			else if (rez3dKamera == "RepKol")
			{
				if (!drziPristisnuto)
				{
					animacije.Rep();
				}
			}

			else if (imeObjekta == "Kada")
			{
				if(!drziPristisnuto)
				{
					kontrolaProtoka.UpaliKupanjeSobu();
					KontrolaZvuka.kontrolaZvuka.PustiZvukInterface(0);
				}
			}
			else if (imeObjekta == "Lavabo")
			{
				if(!drziPristisnuto)
				{
					kontrolaProtoka.UpaliPranjeZubaSobu();
					KontrolaZvuka.kontrolaZvuka.PustiZvukInterface(0);
				}
			}				
		}
		
		
	}
	
	/// <summary>
	/// Returns before stopping sounds when a dialog is open. After that, every branch handles one
	/// exact button name.
	/// </summary>
	void KlikNa2DObjekat(string imeObjekta)
	{
		if(Konstante.dialogActive)
		{
			return;
		}	
		KontrolaZvuka.kontrolaZvuka.ZaustaviSveZvuke();

		// The screenshot button gets sound 4 and other names containing "Dugme" get sound 0. Names
		// without it, such as MisijeNotifikacija, play no sound.
		if(imeObjekta=="ScreenshotDugme")
		{
			KontrolaZvuka.kontrolaZvuka.PustiZvukInterface(4);
		}
		else if(imeObjekta.Contains("Dugme"))
		{
			KontrolaZvuka.kontrolaZvuka.PustiZvukInterface(0);
		}
		
		if (imeObjekta == "PranjeZubaDugme")
		{
			kontrolaProtoka.UpaliPranjeZubaSobu();
		}
		else if(imeObjekta == "DnevnaSobaDugme")
		{
			kontrolaProtoka.UpaliSobuDnevnu();
		}
		else if(imeObjekta == "KuhinjaSobaDugme")
		{
			kontrolaProtoka.UpaliSobuKuhinju();
		}
		else if(imeObjekta == "SpavacaSobaDugme")
		{
			kontrolaProtoka.UpaliSobuSpavacu();
		}
		else if (imeObjekta == "NovaSobaDugme")
		{
			kontrolaProtoka.UpaliPhotoSesionSobu();
		}
		else if (imeObjekta == "LevelDugme")
		{
			kontrolaProtoka.UpaliSettings();
		}
		else if (imeObjekta == "ScreenshotDugme")
		{
			screenShootKontroler.Slikaj();
		}
		else if (imeObjekta == "CoinsHolderDugme")
		{
			kontrolaProtoka.UpaliShopZaCoins();
		}
		else if (imeObjekta == "DiamondsHolderDugme")
		{
			kontrolaProtoka.UpaliShopZaDijamante();
		}
		else if (imeObjekta == "SpecialOfferDugmeSoba")
		{
			Konstante.pokreceSpecialOfferSaDugmeta = true;
			kontrolaProtoka.UpaliSpecialOfferDijalog();
		}
		else if (imeObjekta == "DiamondsDugmeSoba")
		{
			kontrolaProtoka.UpaliShopZaDijamante();
		}
		else if (imeObjekta == "ShopDugme")
		{
			kontrolaProtoka.UpaliShopZaDijamante();
		}
		else if (imeObjekta == "SettingsDugme")
		{
			kontrolaProtoka.UpaliSettings();
		}
		else if (imeObjekta == "DressUpDugme")
		{
			kontrolaProtoka.UpaliDressUpSobu();
		}
		else if (imeObjekta == "DecorDugme")
		{
			kontrolaProtoka.UpaliDecorSobuKupatilo();
		}
		else if (imeObjekta == "ShopCoinsDugme")
		{
			kontrolaProtoka.UpaliShopZaCoins();
		}
		else if (imeObjekta == "VideoDugme")
		{
			if (GameObject.Find("Komunikacija") != null)
			{
				GameObject.Find("Komunikacija").GetComponent<Komunikacija>().PustiVideoReklame("dugme");
			}
		}
		else if (imeObjekta == "KupanjeDugme")
		{
			// Opens the bath room only while the character is dirty; otherwise the tap only plays
			// the button sound.
			if (Konstante.prljavJe)
			{
				kontrolaProtoka.UpaliKupanjeSobu();
			}
		}
		else if(imeObjekta == "MiniGamesDugme")
		{
			kontrolaProtoka.UpaliMiniGames();
		}
		else if(imeObjekta == "SminkanjeDugme")
		{
			kontrolaProtoka.UpaliSminkanjeScenu();
		}
		else if(imeObjekta == "ManikirDugme")
		{
			kontrolaProtoka.UpaliManikirScenu();
		}
		else if(imeObjekta == "LogInFacebookDugme")
		{
		}
		else if(imeObjekta == "LogOutFacebookDugme")
		{
		}
		else if(imeObjekta == "LevelUpNaDugme")
		{
			// Runs only if an object named LevelKontroler exists in the scene.
			if (GameObject.Find("LevelKontroler") != null)
			{
				GameObject.Find("LevelKontroler").GetComponent<LevelKontroler>().PovecajLevelTestiranje();					
			}
			
		}
		else if(imeObjekta == "MisijeNotifikacija")
		{
			kontrolaProtoka.UpaliMisijeEkran();
		}
		else if(imeObjekta == "emmaDugme")
		{
			// The store link opens only when an object named Komunikacija exists.
			if (GameObject.Find("Komunikacija") != null)
			{
				Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.petgameone");
			}
		}
		else if(imeObjekta == "dog2Dugme")
		{
			if (GameObject.Find("Komunikacija") != null)
			{
				Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.petgametwo");
			}
		}
		else if(imeObjekta == "dog1Dugme")
		{
			if (GameObject.Find("Komunikacija") != null)
			{
				Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.petgamethree");
			}
		}
		else if(imeObjekta == "ladyDogDugme")
		{
			if (GameObject.Find("Komunikacija") != null)
			{
				Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.petgamefour");
			}
		}
	}
	
	/// <summary>
	/// With on equal to 0 (press), stores the name and sets dugmePritisnuto. Any other value
	/// (release) clears dugmePritisnuto and povremenoTreperi on the stored object. Objects without
	/// an Animator are skipped.
	/// </summary>
	void AnimacijaDugmeta(string arg, int on)
	{
		if (on==0)
		{
			pom=arg;
			if (GameObject.Find(pom) != null && GameObject.Find(pom).GetComponent<Animator>() != null)
			{
				GameObject.Find(pom).GetComponent<Animator>().SetBool("dugmePritisnuto",true);	
			}
		}
		else
		{
			if (GameObject.Find(pom) != null && GameObject.Find(pom).GetComponent<Animator>() != null)
			{
				GameObject.Find(pom).GetComponent<Animator>().SetBool("povremenoTreperi",false);	
				GameObject.Find(pom).GetComponent<Animator>().SetBool("dugmePritisnuto",false);
			}
		}
	}
	
	
	/// <summary>
	/// Casts from the HUD camera up to 30 units and returns the hit transform's name, or empty on a
	/// miss. Callers compare this name against literal object names.
	/// </summary>
	string RaycastFunct2DCamera(Vector3 tach)
	{
		RaycastHit hit;
		Ray ray = HudCamera.ScreenPointToRay (tach + Vector3.forward*4.71f);
		if(Physics.Raycast(ray, out hit, 30))
		{
			return hit.transform.name;
		}
		return string.Empty;
	}
	
	/// <summary>
	/// Same as the HUD cast but through MainCamera, for character colliders and room objects.
	/// </summary>
	string RaycastFunct3DCamera(Vector3 tach)
	{
		RaycastHit hit;
		Ray ray = MainCamera.ScreenPointToRay (tach + Vector3.forward*4.71f);
		if(Physics.Raycast(ray, out hit, 30))
		{
			return hit.transform.name;
		}
		return string.Empty;
	}
}
