/*
 * Only static fields, so values last for the whole run and survive scene loads; nothing here
 * resets them. Uninitialized fields start at false, 0 or null.
 */
using UnityEngine;

/// <summary>
/// Stanje igre koje dele sve skripte: zastavice soba i dijaloga, podesavanja sa Android strane,
/// cene i dobici iz shopa.
/// </summary>
public class Konstante
{
	/// <summary>
	/// Members are numbered from None = 0 in declaration order, so inserting or reordering one
	/// renumbers every later member.
	/// </summary>
	public enum DayType
	{
		None,
		Diamonds,
		Video,
		Chest1,
		Chest2,
		Chest3,
		InstallGame1,
		InstallGame2,
		Day5,
		Day10,
		Day15,
		Day20,
		Day25,
		Day30,
		ColecctSweetheart,
		ColecctGiggly,
		ColecctDiva,
		ColecctPrincess,
		BlackandWhiteFur
	}

	//sobe
	public static int kojaSoba;
	public static int prethodnaSoba;
	public static bool upaliDnevnuSobuIzNotif;
	public static bool upaliKuhinjuSobuIzNotif;
	public static bool upaliKupatiloobuIzNotif;
	public static bool upaliSpavacuSobuIzNotif;
	public static bool izMiniIgrica;
	public static bool sminkanjeIzDressUp;
	public static bool manikirIzDressUp;
	public static bool animacijaPosleMakeUp;
	public static bool animacijaPosleNailSalona;
	public static bool bioUSminkanjuOvojSesiji;
	public static bool bioUNailSalonuOvojSesiji;
	public static bool toTiredIzMiniGames;
	public static bool odigraoMiniIgricu;
	public static bool posleTutorijaFlag;
	public static bool poceoLevelUp;
	public static bool zabranaKlika;
	public static int randomSplash;

	//dijalozi
	public static bool dialogActive;
	/// <summary>
	/// Set by KontrolaDijaloga.PrikaziDijalogPrekoDijaloga and cleared together with dialogActive
	/// by UgasiDijalogeBezPustanjaAnimacije.
	/// </summary>
	public static bool dialogOverDialogActive;
	public static bool upaliDnevneNagradeEkran;
	public static bool upaliShopIzManikira;
	public static bool upaliVolumeEkran;
	public static bool upaliMikrofonGlavnaScena;
	public static bool prikaziSpecial;
	public static bool prikaziSpecialDijalogJednomPoSesiji;
	public static bool prikaziFaceLogInDijalogJednomPoSesiji;
	public static bool imaUpdate;
	/// <summary>
	/// Starts true; among the bools here only moguNotifikacije also has an initializer.
	/// </summary>
	public static bool ugasiFacebook = true;

	//ljubimac
	public static bool gladanJe;
	public static bool smorenJe;
	public static bool umoranJe;
	/// <summary>
	/// KontrolaEnergija rewrites gladanJe, prljavJe and prljaviZubi on each read or change of the
	/// matching stored value: true below 50, so a stored 49 sets the flag and 50 clears it.
	/// </summary>
	public static bool prljavJe;
	public static bool prljaviZubi;
	public static bool spavaAvatar;
	public static bool promenioOutFit;
	public static bool promenioDecorSobe;

	//level, dnevne nagrade
	public static int magazineLevel = 1;
	/// <summary>
	/// magazineLevel above holds its initializer of 1 until LevelKontroler.Awake copies
	/// TrenutniLevel into it.
	/// </summary>
	public static bool fullGame;
	/// <summary>
	/// Gates PovecajLevelTestiranje, which returns without touching the level while this is false.
	/// </summary>
	public static bool omoguciLevelUpNaDugme;
	/// <summary>
	/// DialyRewardEkran.TestToast sends its toast only while this is true.
	/// </summary>
	public static bool dnevniBonustest;
	public static bool dobijaNovciceDnevneNagrade;

	//Android strana
	public static bool moguNotifikacije = true;
	public static bool notifDozvojene;
	public static bool muzika;
	public static bool ImaNet;
	public static bool Chartboost;
	public static bool imaVideoReklame;
	public static bool pustenVideoMiniIgre;
	public static int trenutnaVerzijaIgre;

	//shop
	public static bool coinsShop;
	public static bool diamondsShop;
	public static bool pokreceSpecialOfferSaDugmeta;
	public static bool pokreceSpecialOfferSaDijaloga;
	public static bool pokreceSpecialOfferIzShopa;
	public static string cenaSpecialOfferC, cenaSpecialOfferD;
	public static string paketC1, paketC2, paketC3, paketC4, paketC5;
	public static string paketD1, paketD2, paketD3, paketD4, paketD5;
	// 0 special offer, 1 video, 2-6 paketi 1-5
	public static int[] dobitakCoinShop = { 20000, 100, 2000, 6000, 14000, 32000, 90000 };
	/// <summary>
	/// Same index layout as dobitakCoinShop, e.g. index 4 (package 3) gives 1400 diamonds against
	/// 14000 coins; each diamond amount is a tenth of the coin amount at its index.
	/// </summary>
	public static int[] dobitakDiamondsShop = { 2000, 10, 200, 600, 1400, 3200, 9000 };

	//native ad
	public static string putanjaDoLogoa = Application.persistentDataPath + "/NativeAdImage/logo.png";
	/// <summary>
	/// These paths join persistentDataPath when Konstante is first used, since static initializers
	/// run then.
	/// </summary>
	public static string putanjaDoLogoaMiniGames = Application.persistentDataPath + "/NativeAdImageMiniGames/logo.png";
	public static string putanjaDoLogoaLista = Application.persistentDataPath + "/NativeAdImageLista/logo.png";
	public static bool imaNativeAd, imaNativeAdMiniGames, imaNativeAdLista;
	public static string adtitle, adCalltoAction, adAdChoiceUrl, adDescription;
	public static string adtitleMiniGames, adCalltoActionMiniGames, adAdChoiceUrlMiniGames, adDescriptionMiniGames;
	public static string adtitleLista, adCalltoActionLista, adAdChoiceUrlLista, adDescriptionLista;
}
