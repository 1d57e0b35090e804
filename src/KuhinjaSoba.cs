/*
 * Runs the kitchen room of a pet-care scene. When it is enabled, it resets sound, lighting and the
 * room button, then picks one entry animation. Each frame, Update reads pointer input and raycasts
 * through both the HUD camera and the main camera, and passes each release to food dragging, to
 * avatar body-part reactions, or to a dispatch of HUD buttons by object name. Dragging state is
 * set on press, updated each frame while held, and used on release by ZavrshioJeHranu, which
 * decides from mouth distance and kitchen energy whether the item is eaten. The plate arrows turn
 * the avatar's head toward the plates, and Update eases it back.
 */
using UnityEngine;
using UnityEngine.UI;
using ArabicSupport;

public class KuhinjaSoba : MonoBehaviour {

    private float granica = 1f;

    public PodesavanjeModela podModela;

    public DugmeSoba stanjeDugmeta;

    public GameObject[] dugmiciZaGasenjePriscreenShootu;

    public KontrolaAnimacija animacije;

    public Camera HudCamera;

    public Camera MainCamera;

    public GameObject efekatHrana;

    public DressCharacter logicDressUp;

    public DecorKuhinja logicKuhinja;

    public KontrolaEnergija energije;

    public KontrolaHraneNova kontrolaHrane;

    public KontrolaProtokaKrozEkrane kontrolaProtoka;

    public FoodShop frizideri;

    public ScreenShotKontroler screenShootKontroler;

    /// <summary>
    /// The animators of every plate. Each one gets the same "idiLevo" or "idiDesno" trigger from
    /// PomeriLevo or PomeriDesno, so the plates slide together.
    /// </summary>
    public Animator[] tanjiriAnim;

    /// <summary>
    /// Holds the name of the object hit by the last press. On release, AnimacijaDugmeta un-presses
    /// that object, even if the pointer has since moved off it.
    /// </summary>
    string pom = string.Empty;
    /// <summary>
    /// These are the press-time raycast results, kept until release. A click counts only when the
    /// release raycast hits the same name as the press. PoceoJeHranu also reads rez2dKamera to find
    /// the dragged food.
    /// </summary>
    string rez2dKamera;
    string rez3dKamera;

    void PodesiModel(){
        podModela.PodesiModelKuhinja();
        pozicijaUsta.localPosition = new Vector3 (pozicijaUsta.localPosition.x, pozicijaUsta.localPosition.y, pozicijaUsta.localPosition.z);
    }

    /// <summary>
    /// Runs every time the kitchen becomes active.
    /// </summary>
    void OnEnable(){

        KontrolaZvuka.kontrolaZvuka.ZaustaviSveZvuke();

        RenderSettings.ambientLight =  Color.white;
      
        stanjeDugmeta.PodesiStanjeDugmeta (true);
        logicKuhinja.SetNewElementsBadgeMainInterface ();

        PodesiModel ();

        // Only one entry animation plays. The outfit flag comes first, then the decor flag, then
        // full energy, and idle is the fallback. Each flag is cleared only when it is used. For
        // example, if both flags are true, the outfit animation plays and promenioDecorSobe stays
        // true for the next enable.
        if(Konstante.promenioOutFit){
            Konstante.promenioOutFit = false;
            animacije.PromenioOutFit();
        }
        else if(Konstante.promenioDecorSobe){
            Konstante.promenioDecorSobe = false;
            animacije.PromenioDekorSobe();
        }
        else if(energije.VratiEnergijuKuhinja() == 100){
            animacije.PromenaSobeSvePuno();
        }
        else{
            animacije.PustiIdle("promenaSobe");
        }

        PaliGasiTutorijal (true);
        
    }

    /// <summary>
    /// If the kitchen is left in the middle of a drag, the food goes back to its starting spot, so
    /// it is not left wherever the pointer last was.
    /// </summary>
    void OnDisable(){
        stanjeDugmeta.PodesiStanjeDugmeta (false);
        energije.UgasiSveEfekteKadIzadjeIzKuhinje();
        PlayerPrefs.Save();
        if(poceoHrana){
            poceoHrana = false;
            hranaJedna.position = pocetnaPozHrana;
        }

        // StopCoroutine with a string stops only coroutines that were started on this component
        // with that same string name.
        StopCoroutine ("ZvukNaHranu");
        StopCoroutine ("IspitajDaLiJeKlik");
    }

    void Start () {
        logicKuhinja.GetActiveData ();
        // The screen width is cached once. IspitivanjeSvajpa uses it as its swipe threshold.
        Sirina = Screen.width;
    }

    /// <summary>
    /// The horizontal head offset toward the plates. The arrows set it to -7 or 7, and Update eases
    /// it to zero while lerpujPogled is set.
    /// </summary>
    float PozicijaPogledaHranaTanjir;
    bool lerpujPogled;

    void Update () {

        // Each frame removes 20% of the offset. Starting from 7, the value drops below 0.12 after
        // about 19 frames (7·0.8^19≈0.10), and then the idle animation resumes. The value is
        // divided by -1.5, so 7 starts the head at about -4.67.
        if(lerpujPogled){
            PozicijaPogledaHranaTanjir = Mathf.Lerp (PozicijaPogledaHranaTanjir, 0, 0.2f);

            avatarAnim.SetFloat ("PozicijaGlaveVodoravno", PozicijaPogledaHranaTanjir / -1.5f);
            avatarAnim.SetFloat ("PozicijaGlaveUspravno", -0.5f);
            if (Mathf.Abs (PozicijaPogledaHranaTanjir) < 0.12f) {
                lerpujPogled = false;
                animacije.PustiIdle ("pratiTanjire");
            }
        }

        // Back/Escape is ignored while a level-up is running. If Konstante.Chartboost is set, a
        // SkloniChartboost message goes to the object named Komunikacija. Otherwise the quit
        // dialog opens, but only when no dialog is showing.
        if (Input.GetKeyUp (KeyCode.Escape) && !Konstante.poceoLevelUp) {
            if (Konstante.Chartboost) {
                GameObject.Find ("Komunikacija").SendMessage ("SkloniChartboost");
      
            }
            else if (!Konstante.dialogActive && !Konstante.dialogOverDialogActive) {
                Debug.Log ("ugasi igricu iz Kuhinje");
                kontrolaProtoka.UpaliQuitDijalog ();
            }
        }
        // On press, the listening animation stops, the start position is recorded, and both
        // cameras are raycast. The HUD hit gets its pressed animation at once.
        if (Input.GetMouseButtonDown (0) && !Konstante.poceoLevelUp) {

            animacije.UgasiSlushanje ();
            PaliGasiTutorijal (false);
            PozicijaMisPocetna = Input.mousePosition;
            rez2dKamera = RaycastFunct2DCamera (Input.mousePosition);
            rez3dKamera = RaycastFunct3DCamera (Input.mousePosition);
            AnimacijaDugmeta (rez2dKamera, 0);

            if (rez2dKamera != string.Empty) {
                // Any HUD name containing "Hrana" starts a drag. Child index 1 of that object is
                // hidden, so food objects need at least two children. The start position is saved
                // so the food can snap back.
                if (rez2dKamera.Contains ("Hrana")) {
                    vremeZaMerenjeKlika = Time.time;
                    hranaJedna = GameObject.Find (rez2dKamera).transform;
                    hranaJedna.transform.GetChild (1).gameObject.SetActive (false);
                    pocetnaPozHrana = hranaJedna.position;
                    poceoHrana = true;
                    PoceoJeHranu ();
                }
            }
        }



        // While dragging, the food follows the pointer at depth 10 in front of the HUD camera. The
        // distance to the mouth is measured only in x and y. The head parameters follow the
        // offset: a finger 1.5 right of and 2 above the mouth gives horizontal -1 and vertical 1.
        if (poceoHrana) {
            hranaJedna.position = HudCamera.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, 10));
            Vector2 usta = new Vector2 (pozicijaUsta.position.x, pozicijaUsta.position.y);
            Vector3 tackaPrsta = HudCamera.ScreenToWorldPoint (Input.mousePosition);
            Vector2 tackaKlik = new Vector2 (tackaPrsta.x, tackaPrsta.y);

            float x = tackaPrsta.x - pozicijaUsta.position.x;
            float y = tackaPrsta.y - pozicijaUsta.position.y;

            razdaljinaOdUsta = Vector2.Distance (usta, tackaKlik);
     
            avatarAnim.SetFloat ("PozicijaGlaveVodoravno", x / -1.5f);
            avatarAnim.SetFloat ("PozicijaGlaveUspravno",(y - 0.5f) / 1.5f);
        }
        // A drag in progress takes priority on release. Without a drag, a press that hit no HUD
        // object becomes a 3D click if the release hits the same 3D name. Otherwise it becomes a
        // HUD click if the same HUD name is hit again.
        if (Input.GetMouseButtonUp (0) && !Konstante.poceoLevelUp) {
            PozicijaMisKrajnja = Input.mousePosition;
            string rez2d = RaycastFunct2DCamera (Input.mousePosition);
            string rez3d = RaycastFunct3DCamera (Input.mousePosition);


            if (poceoHrana == true) {
                ZavrshioJeHranu ();
                poceoHrana = false;
            } else if (rez2dKamera == string.Empty) {
                if (rez3dKamera == rez3d) {
                    KlikNa3DObjekat (rez3d);
                }
            } else if (rez2dKamera == rez2d) {
                KlikNa2DObjekat (rez2d);
            }
            AnimacijaDugmeta (rez2dKamera, 1);

        }

    }

    /// <summary>
    /// An energy of 100 or more counts as full. In that case sound 114 plays after 0.2 seconds and
    /// eating is refused. This check runs both on press and on release.
    /// </summary>
    bool ProveriDaLiHoceiMozeDaJede(){
        if (energije.VratiEnergijuKuhinja () >= 100) {
            Debug.Log ("Nece da jede energija kuhinje je na 100%");
            KontrolaZvuka.kontrolaZvuka.PustiZvukSaKasnjenjemFunkcija (114, 0.2f);
            return false;
        } else
            return true;
    }

    /// <summary>
    /// Animation number 500 is the ready-to-eat pose and 400 is the refusal pose, chosen by the
    /// same energy check used on release.
    /// </summary>
    void PoceoJeHranu(){
        animacije.ZaustaviCekanje (0);
        KontrolaZvuka.kontrolaZvuka.ZaustaviJedanZvuk (55);
        KontrolaZvuka.kontrolaZvuka.StopirajKorituniu ();

        if (ProveriDaLiHoceiMozeDaJede ()) {
            avatarAnim.SetInteger ("BrojAnimacije", 500);
        } else {
            avatarAnim.SetInteger ("BrojAnimacije", 400);
        }

        hranaJedna = GameObject.Find (rez2dKamera).transform;
        pocetnaPozHrana = hranaJedna.position;
    }

    /// <summary>
    /// Food is eaten only when it is released within 0.85 units of the mouth while energy is below
    /// 100. Otherwise it snaps back and its hidden child is shown again.
    /// </summary>
    void ZavrshioJeHranu(){

        Debug.Log ("razdaljina je: " + razdaljinaOdUsta);
        if (razdaljinaOdUsta < 0.85f && ProveriDaLiHoceiMozeDaJede ()) {

            // Potion items are hidden and reported to kontrolaHrane. They get no energy from
            // PojeoHranuSaImenom, no eating effect, and no cleanliness change.
            if (hranaJedna.name.Contains ("HranaPotions")) {
                PojeoHranuSaImenom (hranaJedna.name);
                hranaJedna.position = pocetnaPozHrana;
                animacije.JedeKrace ();
                Debug.Log ("PojeoJeHranu generishi drugu ako ima");
                hranaJedna.gameObject.SetActive (false);
                kontrolaHrane.PojeoHranu (hranaJedna.name);
            } else if (energije.VratiEnergijuKuhinja () < 100) {
                PojeoHranuSaImenom (hranaJedna.name);
                hranaJedna.position = pocetnaPozHrana;
                animacije.JedeKrace ();
                Debug.Log ("PojeoJeHranu generishi drugu ako ima " + pocetnaPozHrana);

                efekatHrana.SetActive (true);
                efekatHrana.transform.position = pocetnaPozHrana;
                hranaJedna.gameObject.SetActive (false);
                kontrolaHrane.PojeoHranu (hranaJedna.name);
                // Regular food costs 3 points of tooth cleanliness and 1 point of general
                // cleanliness.
                energije.SmanjiEnergijuCistoceZuba (3);
                energije.SmanjiEnergijuCistoce (1);
            } 
            else
                Debug.Log ("nije gladan");

        } else {
            animacije.PrekinuoHranu ();
            hranaJedna.position = pocetnaPozHrana;
            hranaJedna.transform.GetChild (1).gameObject.SetActive (true);
            Debug.Log ("NijePojeoHranu");
        }
        neceDaJede = false;

    }

    /// <summary>
    /// Adds energy for a named food item. The category prefix gives the column from 0 to 5, and the
    /// digits after it give the item index. Each Substring offset is that prefix's length, so the
    /// prefix must start the name. For example, "HranaFast3" gives column 1 and item 3. If nothing
    /// but digits follows the prefix, int.Parse throws a FormatException.
    /// </summary>
    void PojeoHranuSaImenom(string ime){

        Debug.Log ("PojeoHranuSaImenom " + ime);

        if (ime.Contains ("HranaDrinks") || ime.Contains ("HranaFast") || ime.Contains ("HranaFruits") || ime.Contains ("HranaMeals") || ime.Contains ("HranaSweet") || ime.Contains ("HranaVeggies")) {

            int kolonaFooda = 0;
            int trenutniFood = 0;
            if (ime.Contains ("HranaDrinks")) {
                kolonaFooda = 0;
                trenutniFood = int.Parse(ime.Substring (11));

            } else if (ime.Contains ("HranaFast")) {
                kolonaFooda = 1;
                trenutniFood = int.Parse(ime.Substring (9));
            } else if (ime.Contains ("HranaFruits")) {
                kolonaFooda = 2;
                trenutniFood = int.Parse(ime.Substring (11));
            } else if (ime.Contains ("HranaMeals")) {
                kolonaFooda = 3;
                trenutniFood = int.Parse(ime.Substring (10));
            } else if (ime.Contains ("HranaSweet")) {
                kolonaFooda = 4;
                trenutniFood = int.Parse(ime.Substring (10));
            } else if (ime.Contains ("HranaVeggies")) {
                kolonaFooda = 5;
                trenutniFood = int.Parse(ime.Substring (12));
            }


            energije.DodajEnergijuKuhinja (frizideri.VratiEnergijuTrenutneHrane (kolonaFooda, trenutniFood));
        }

        if (Konstante.ImaNet) {
        }


    }

    /// <summary>
    /// Maps the avatar's 3D collider names to reactions. The right-hand collider calls LevaRuka and
    /// the left-hand collider calls DesnaRuka.
    /// </summary>
    void KlikNa3DObjekat(string imeObjekta){

        if (imeObjekta == "GlavaKol") {
            animacije.KlikNaGlavu ();
        } else if (imeObjekta == "StomakKol") {
            animacije.KlikNaStomak ();
        } else if (imeObjekta == "DesnaRukaKol") {
            animacije.LevaRuka ();
        } else if (imeObjekta == "LevaRukaKol") {
            animacije.DesnaRuka ();
        }
    }

    public GameObject friziderDugme;
    /// <summary>
    /// Does nothing while a dialog is open. The click sound is chosen by name pattern before the
    /// action: "Strelica" gives sound 2, "ScreenshotDugme" gives sound 4, and any other name
    /// containing "Dugme" gives sound 0. After that, an exact-name match picks the screen or
    /// action, and some names have no action.
    /// </summary>
    void KlikNa2DObjekat(string imeObjekta){
        if (Konstante.dialogActive)
            return;
        
        if (imeObjekta.Contains ("Strelica"))
            KontrolaZvuka.kontrolaZvuka.PustiZvukInterface (2);

        else if (imeObjekta.Contains ("ScreenshotDugme"))
            KontrolaZvuka.kontrolaZvuka.PustiZvukInterface (4);

        else if (imeObjekta.Contains ("Dugme"))
            KontrolaZvuka.kontrolaZvuka.PustiZvukInterface (0);

        if (imeObjekta == "DnevnaSobaDugme") {
            kontrolaProtoka.UpaliSobuDnevnu ();
        } else if (imeObjekta == "KuhinjaSobaDugme") {
        } else if (imeObjekta == "KupatiloSobaDugme") {
            kontrolaProtoka.UpaliSobuKupatilo ();
        } else if (imeObjekta == "SpavacaSobaDugme") {
            kontrolaProtoka.UpaliSobuSpavacu ();
        } else if (imeObjekta == "NovaSobaDugme") {
            kontrolaProtoka.UpaliPhotoSesionSobu ();
        } else if (imeObjekta == "LevelDugme") {
            kontrolaProtoka.UpaliSettings ();
        } else if (imeObjekta == "ScreenshotDugme") {
            screenShootKontroler.Slikaj ();
        } else if (imeObjekta == "SlikajSeDugme") {
            kontrolaProtoka.UpaliSlikanjeKameromSobu ();
        } else if (imeObjekta == "CoinsHolderDugme") {
            kontrolaProtoka.UpaliShopZaCoins ();
        } else if (imeObjekta == "DiamondsHolderDugme") {
            kontrolaProtoka.UpaliShopZaDijamante ();
        } else if (imeObjekta == "SpecialOfferDugmeSoba") {
            Konstante.pokreceSpecialOfferSaDugmeta = true;
            kontrolaProtoka.UpaliSpecialOfferDijalog ();
        } else if (imeObjekta == "DiamondsDugmeSoba") {
            kontrolaProtoka.UpaliShopZaDijamante ();
        } else if (imeObjekta == "SettingsDugme") {
            kontrolaProtoka.UpaliSettings ();
        } else if (imeObjekta == "DressUpDugme") {
            kontrolaProtoka.UpaliDressUpSobu ();
        } else if (imeObjekta == "DecorDugme") {
            kontrolaProtoka.UpaliDecorSobuKuhinju ();
        } else if (imeObjekta == "VideoDugme") {
            if (GameObject.Find ("Komunikacija") != null){
                GameObject.Find("Komunikacija").GetComponent<Komunikacija>().PustiVideoReklame("dugme");
            }
            else{}
        } else if (imeObjekta == "SminkanjeDugme") {
            kontrolaProtoka.UpaliSminkanjeScenu ();
        } else if (imeObjekta == "ManikirDugme") {
            kontrolaProtoka.UpaliManikirScenu ();
        } else if (imeObjekta == "ShopDugme") {
            kontrolaProtoka.UpaliShopZaDijamante ();
        } else if (imeObjekta == "RecordVideosDugme") {
        } else if (imeObjekta == "FriziderDugme") {
            // The fridge button stops blinking before the fridge screen opens.
            friziderDugme.GetComponent<Animator>().SetBool("treperiDugme", false);

            kontrolaProtoka.UpaliFrizider ();
        }
        else if (imeObjekta == "StrelicaLevoDugme") {
            PomeriLevo ();
        } else if (imeObjekta == "StrelicaDesnoDugme") {
            PomeriDesno ();
        }  else if (imeObjekta == "MiniGamesDugme") {
            kontrolaProtoka.UpaliMiniGames ();
        } else if (imeObjekta == "LogInFacebookDugme") {
        } else if (imeObjekta == "LogOutFacebookDugme") {
        } 
        else if (imeObjekta == "LevelUpNaDugme"){
            if (GameObject.Find ("LevelKontroler") != null) {
                GameObject.Find ("LevelKontroler").GetComponent<LevelKontroler> ().PovecajLevelTestiranje ();
            }
        }
        else if (imeObjekta == "MisijeNotifikacija") {
            kontrolaProtoka.UpaliMisijeEkran ();
        }
        else if (imeObjekta.Contains ("Prazno")) {
            frizideri.UpaliTipHraneRandom ("random");
            kontrolaProtoka.UpaliFrizider ();
        }
        else if (imeObjekta == "emmaDugme") {
            if (GameObject.Find ("Komunikacija") != null) {
                Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.petgameone");
            }
        }
        else if (imeObjekta == "dog2Dugme") {
            if (GameObject.Find ("Komunikacija") != null) {
                Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.petgametwo");
            }
        }
        else if (imeObjekta == "dog1Dugme") {
            if (GameObject.Find ("Komunikacija") != null) {
                Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.petgamethree");
            }
        }
        else if (imeObjekta == "ladyDogDugme") {
            if (GameObject.Find ("Komunikacija") != null) {
                Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.petgamefour");
            }
        }


    }

    /// <summary>
    /// Moves every plate left, shifts the food controller, and turns the head to -7 so that Update
    /// can ease it back. Animation number 300 is used when the pet is bored, hungry or tired, and
    /// 200 otherwise.
    /// </summary>
    void PomeriLevo(){
        for (int i = 0; i < tanjiriAnim.Length; i++) {
            tanjiriAnim [i].SetTrigger ("idiLevo");
        }
        kontrolaHrane.StrelicaLevo ();
        PozicijaPogledaHranaTanjir = -7;
        if (Konstante.smorenJe || Konstante.gladanJe || Konstante.umoranJe) {
            avatarAnim.SetInteger ("BrojAnimacije", 300);
        } else
            avatarAnim.SetInteger ("BrojAnimacije", 200);

        lerpujPogled = true;
    }
    /// <summary>
    /// The mirror of PomeriLevo. It triggers "idiDesno", calls StrelicaDesno and starts the head at
    /// +7.
    /// </summary>
    void PomeriDesno(){
        for (int i = 0; i < tanjiriAnim.Length; i++) {
            tanjiriAnim [i].SetTrigger ("idiDesno");
        }
        kontrolaHrane.StrelicaDesno ();
        PozicijaPogledaHranaTanjir = 7;
        if (Konstante.smorenJe || Konstante.gladanJe || Konstante.umoranJe) {
            avatarAnim.SetInteger ("BrojAnimacije", 300);
        } else
            avatarAnim.SetInteger ("BrojAnimacije", 200);

        lerpujPogled = true;
    }

	void PaliGasiTutorijal (bool arg){
	}

    /// <summary>
    /// The drag state. It holds the last measured distance to the mouth, the dragged food, and the
    /// food's position before the drag.
    /// </summary>
    float razdaljinaOdUsta;
    Transform hranaJedna;
    Vector3 pocetnaPozHrana;

	/// <summary>
	/// The mouth marker. Dragged food is measured against it, and the head parameters are aimed
	/// relative to it.
	/// </summary>
	public Transform pozicijaUsta;
    public Animator avatarAnim;
    bool poceoHrana;

    bool neceDaJede;
    bool prekoGranice;
    float brzinaKretanja;

    float vremeZaMerenjeKlika;
    int brojacHambureg;
    
    bool PoceoSwipe;
    bool PoceoSwipePrazno;
    bool PoceoGlava;
    Vector3 PozicijaMisPocetna;
    Vector3 PozicijaMisKrajnja;

    float Sirina;

    /// <summary>
    /// On press (on == 0), stores the name and sets "dugmePritisnuto" if that object has an
    /// Animator. On release, it clears both "povremenoTreperi" and "dugmePritisnuto" on the stored
    /// object.
    /// </summary>
    void AnimacijaDugmeta(string arg, int on){
        if (on == 0) {
            pom = arg;
            if (GameObject.Find (pom) != null && GameObject.Find (pom).GetComponent<Animator> () != null){
                GameObject.Find (pom).GetComponent<Animator> ().SetBool ("dugmePritisnuto", true);
            }
        }
        else if (GameObject.Find (pom) != null && GameObject.Find (pom).GetComponent<Animator> () != null) {
            GameObject.Find (pom).GetComponent<Animator> ().SetBool ("povremenoTreperi", false);
            GameObject.Find (pom).GetComponent<Animator> ().SetBool ("dugmePritisnuto", false);
        }
    }

    /// <summary>
    /// Raycasts up to 30 units from the HUD camera using 3D physics, so HUD buttons need 3D
    /// colliders. Only the hit object's name is returned. Callers find the object again with
    /// GameObject.Find, which returns the first object with that name.
    /// </summary>
    string RaycastFunct2DCamera(Vector3 tach){
        RaycastHit hit;
    
        Ray ray = HudCamera.ScreenPointToRay (tach + (Vector3.forward * 4.71f));
        if (Physics.Raycast (ray, out hit, 30)) {
            return hit.transform.name;
        } else {
            return string.Empty;
        }
    }

    /// <summary>
    /// The same lookup as RaycastFunct2DCamera, but through the main camera, which hits the
    /// avatar's body colliders.
    /// </summary>
    string RaycastFunct3DCamera(Vector3 tach){
        RaycastHit hit;
    
        Ray ray = MainCamera.ScreenPointToRay (tach + (Vector3.forward * 4.71f));
        if (Physics.Raycast (ray, out hit, 30)) {
            return hit.transform.name;
        } else {
            return string.Empty;
        }
    }

    /// <summary>
    /// Reports a swipe when the pointer moved more than a fifth of the screen width along either
    /// axis. The vertical movement is also measured against the width. For example, a width of 1080
    /// gives a threshold of 216 pixels.
    /// </summary>
    bool IspitivanjeSvajpa(){
        if (PozicijaMisPocetna.x - PozicijaMisKrajnja.x > Sirina / 5) {
            return true;
        } else if (PozicijaMisPocetna.x - PozicijaMisKrajnja.x < -(Sirina / 5)) {
            return true;
        } else if (PozicijaMisPocetna.y - PozicijaMisKrajnja.y > Sirina / 5) {
            return true;
        } else if (PozicijaMisPocetna.y - PozicijaMisKrajnja.y < -(Sirina / 5)) {
            return true;
        }

        return false;

    }

}
