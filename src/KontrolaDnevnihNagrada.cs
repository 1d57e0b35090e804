/*
 * Runs a daily reward cycle whose progress is kept in PlayerPrefs: the saved day index, the time
 * of the last check or collection, per-day collected and skipped keys, and running coin and
 * diamond totals. PodesiDnevneNagrade picks coins or diamonds for the cycle and then calls
 * ProveriDnevniZadatak, which compares the elapsed time with a window to show the screen, skip a
 * day or start fresh. PokupiNagradu adds one day's reward to the running total. Once the index
 * passes the last day, PokupiNagraduNaKrajuDilayBonusa hands that total to kontrolaNovcica and
 * clears the cycle. Update counts the shown total up to the earned one, and
 * DaLiMozeDaIzadjeIzDijaloga reports when that count is done.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using Malee;

public class KontrolaDnevnihNagrada : MonoBehaviour
{
    public KontrolaProtokaKrozEkrane kontrolaProtoka;
    public static KontrolaDnevnihNagrada kontroladnevnihnagrada;

    public CoinsKontroler kontrolaNovcica;
    public DialyRewardEkran dilayRewardEkran;
    
    [HideInInspector]
    public StanjaPoljaDnevniBonus stanjePolja; 

    /// <summary>
    /// Each child of slajder is one day field with a PodesiPoljaDnevniBonus component, and child i
    /// shows spisakNagrada[i].
    /// </summary>
    public Transform slajder;
    /// <summary>
    /// Day index in use. ProveriDnevniZadatak loads it from the PlayerPrefs key kojiDanUsao, where
    /// a missing key gives -1.
    /// </summary>
    private int kojiDanUsao = 0;
    [Serializable]
    public class Nagrade
    {
        public string kojiDan;
        public Karta[] sveKarte;
    }

    [Serializable]
    public class NagradeFinalno : ReorderableArray<Nagrade> { }

    [Space(10)] [Header("-----------------------------------------")] [Space(10)] [Reorderable]
    public NagradeFinalno spisakNagrada;

    [Serializable]
    public class kartaElement : ReorderableArray<Karta> { }

    [Serializable]
    public class Karta
    {
        public string imeKarte;

        [Header("-----------------------------------------")]
        public TipKarte tipKarte; 

        [Header("-----------------------------------------")]
        public int brojNovcica;
        public int brojDijamanta;
    }

    /// <summary>
    /// The values match the indexes of the state objects in the arrays of PodesiPoljaDnevniBonus.
    /// </summary>
    public enum StanjaPoljaDnevniBonus
    {
        AktivnoStanje = 0,
        IspunjenoStanje = 1,
        PeskocenoStanje = 2,
        OstalaStanja = 3
    }

    public enum TipKarte
    {
        Novcic = 0,
        Dijamanti = 1
    }

    /// <summary>
    /// Target of the count-up: the running total after the last reward, which Update moves
    /// trenutnoPrikazanBroj towards.
    /// </summary>
    int brojOsvojenihND;
    int trenutnoPrikazanBroj;
    /// <summary>
    /// Time.time of the last count-up step.
    /// </summary>
    float korakKoini = 0.0f;

    public Text valueTxt;

    void Start()
    {
    }

    /// <summary>
    /// Must run before the screen is built, because the type it writes into each first card and
    /// Konstante.dobijaNovciceDnevneNagrade decide which amount and which field art are shown.
    /// PrviKrug is absent in a coin cycle and present in a diamond cycle, because the end-of-cycle
    /// payout toggles it.
    /// </summary>
    public void PodesiDnevneNagrade()
    {
        if (!PlayerPrefs.HasKey("PrviKrug"))
        {
            for (int i = 0; i < spisakNagrada.Length; i++)
            {
                spisakNagrada[i].sveKarte[0].tipKarte = TipKarte.Novcic;
            }

            Konstante.dobijaNovciceDnevneNagrade = true;
        }
        else
        {
            for (int i = 0; i < spisakNagrada.Length; i++)
            {
                spisakNagrada[i].sveKarte[0].tipKarte = TipKarte.Dijamanti;
            }

            Konstante.dobijaNovciceDnevneNagrade = false;
        }

        ProveriDnevniZadatak();
    }

    public void PokupiNagradu()
    {
        // Catches the -1 default and any index past the last day, both of which would fall outside
        // spisakNagrada.
        if (kojiDanUsao < 0 || kojiDanUsao >= spisakNagrada.Length)
        {
            Debug.Log("kojiDanUsao<0");
            return;
        }

        // The per-day key allows one collection per day. For example, day 2 writes
        // PokupioDnevnuNagradu2 and saves index 3.
        if (!PlayerPrefs.HasKey("PokupioDnevnuNagradu" + kojiDanUsao.ToString()))
        {
            Debug.Log("Dobija Nagradu Za Dan " + kojiDanUsao);

            PlayerPrefs.SetString("PokupioDnevnuNagradu" + kojiDanUsao.ToString(), "sss");
            // This key stops ProveriDnevniZadatak from showing the day after a long absence
            // instead of skipping it.
            PlayerPrefs.SetString("dnevneNagradetut", "sss");
            DodajDnevnuNagradu(kojiDanUsao);

            // Restarts the elapsed-time window from the moment of collection.
            SetujSadasnjeVreme();
            // The collected day shows as filled and no later day shows as active. Only the saved
            // index moves on, so a second tap the same day finds this day collected.
            PodesiStanjaPolja(kojiDanUsao);

            PlayerPrefs.SetInt("kojiDanUsao", kojiDanUsao + 1);
        }
    }

    /// <summary>
    /// Picks one of four outcomes from the hours (minutes in test mode) since the saved time. A
    /// missing time key defaults to now, which gives a difference of 0.
    /// </summary>
    void ProveriDnevniZadatak()
    {
        Debug.Log("ProveriDnevniZadatak");
        DateTime sad = DateTime.Now;
        // The time is stored as the string form of DateTime.ToBinary.
        long temp = Convert.ToInt64(PlayerPrefs.GetString("StaroVremeDnevniZadatak", DateTime.Now.ToBinary().ToString()));

        DateTime dd = DateTime.FromBinary(temp);
        TimeSpan razlika = sad.Subtract(dd);

        int razlikaUVremenu;

        // A difference from 24 to 48 inclusive opens the next day.
        int donjaGranica = 24;
        int gornjaGranica = 48;

        if (Konstante.dnevniBonustest)
        {
            Debug.Log("ProveriDnevniZadatak Konstante.dnevniBonustest");
            donjaGranica = 5;
            gornjaGranica = 48;

            // In test mode the window is 5 to 48 minutes.
            razlikaUVremenu = (int) razlika.TotalMinutes;
        }
        else
        {
            Debug.Log("ProveriDnevniZadatak normalno");
            // The cast truncates, so 47.9 hours counts as 47 and 48.5 hours as 48, and both fall
            // inside the window.
            razlikaUVremenu = (int) razlika.TotalHours;
        }

        Debug.Log("Dnevne nagrade Razlika u vremenu je:  " + razlikaUVremenu + " : " +
                  PlayerPrefs.HasKey("PokupioDnevnuNagradu" + 0.ToString()));

        kojiDanUsao = PlayerPrefs.GetInt("kojiDanUsao", -1);

        // Cleared on every check; only the branches that show the screen set it back to true.
        Konstante.upaliDnevneNagradeEkran = false;

        // For example, at 30 hours the screen opens for the saved day unless that day was already
        // collected.
        if (razlikaUVremenu >= donjaGranica && razlikaUVremenu <= gornjaGranica)
        {
            Debug.Log("Dnevne nagrade Razlika je :  1  " + razlikaUVremenu);

            if (!PlayerPrefs.HasKey("PokupioDnevnuNagradu" + kojiDanUsao.ToString()))
            {
                Debug.Log("Treba da izadje ekran za dan: " + kojiDanUsao);
                PodesiStanjaPolja(kojiDanUsao);
                Konstante.upaliDnevneNagradeEkran = true;

                PodesiNaPocetkuTrenutniBilans();

                // An index at or past the number of days means the cycle is finished, so true is
                // passed to enable the end payout.
                if (kojiDanUsao >= spisakNagrada.Length)
                {
                    Debug.Log("Zadnji je dan, omoguci sakupljanje Nagrade");
                    dilayRewardEkran.OmoguciSakupljanjeNagrade(true);
                }
                else
                {
                    dilayRewardEkran.OmoguciSakupljanjeNagrade(false);
                }
            }
        }
        else if (razlikaUVremenu > gornjaGranica && !PlayerPrefs.HasKey("PokupioDnevnuNagradu" + 0.ToString()) &&
                 !PlayerPrefs.HasKey("dnevneNagradetut"))
        {
            Debug.Log("Prosle je vise vremena od gornje granice ali izlazi prvi dan zbog tutorijala");

            Debug.Log("Treba da izadje ekran za dan: " + kojiDanUsao);
            PodesiStanjaPolja(kojiDanUsao);
            Konstante.upaliDnevneNagradeEkran = true;

            PodesiNaPocetkuTrenutniBilans();


            dilayRewardEkran.OmoguciSakupljanjeNagrade(false);
        }
        else if (razlikaUVremenu > gornjaGranica)
        {
            if (kojiDanUsao >= spisakNagrada.Length)
            {
                Debug.Log("Zadnji je dan, omoguci sakupljanje Nagrade");
                PodesiStanjaPolja(kojiDanUsao);
                Konstante.upaliDnevneNagradeEkran = true;


                PodesiNaPocetkuTrenutniBilans();

                dilayRewardEkran.OmoguciSakupljanjeNagrade(true);
            }
            else
            {
                // At most one day is skipped per check, however long the gap, because the clock
                // restarts below.
                PlayerPrefs.SetString("PreskocioDan" + kojiDanUsao.ToString(), "sss");

                kojiDanUsao++;

                PlayerPrefs.SetInt("kojiDanUsao", kojiDanUsao);
                SetujSadasnjeVreme();
                dilayRewardEkran.OmoguciSakupljanjeNagrade(false);
                Debug.Log("Proslo je 48 sati: " + kojiDanUsao);
            }
        }
        else
        {
            // Under the window, only the very first run sets day 0 and starts the clock; later
            // runs change nothing here.
            if (!PlayerPrefs.HasKey("PrviPutSetujVreme"))
            {
                PlayerPrefs.SetString("PrviPutSetujVreme", "sss");
                PlayerPrefs.SetInt("kojiDanUsao", 0);
                SetujSadasnjeVreme();

                dilayRewardEkran.OmoguciSakupljanjeNagrade(false);
            }
        }
    }

    void SetujSadasnjeVreme()
    {
        PlayerPrefs.SetString("StaroVremeDnevniZadatak", DateTime.Now.ToBinary().ToString());
    }

    /// <summary>
    /// Pays out only once the index is past the last day, and it always restarts the clock. The
    /// first cycle pays coins and sets PrviKrug, and the next pays diamonds and deletes it, so the
    /// cycles alternate.
    /// </summary>
    public void PokupiNagraduNaKrajuDilayBonusa()
    {
        dilayRewardEkran.TestToast("PokupiNagraduNaKrajuDilayBonusa");

        if (kojiDanUsao >= spisakNagrada.Length)
        {
            dilayRewardEkran.TestToast("PokupiNagraduNaKrajuDilayBonusa usao u if");
            Debug.Log("Zavrsio SA NAGRADAMA: " + PlayerPrefs.HasKey("PrviKrug"));

            if (!PlayerPrefs.HasKey("PrviKrug"))
            {
                PlayerPrefs.SetString("PrviKrug", "sss");

                // Hands over the whole running total gathered during the cycle.
                kontrolaNovcica.PovecajBrojKoina(PlayerPrefs.GetInt("trenutniBrojOsvojenihNovcica", 0));
            }
            else
            {
                PlayerPrefs.DeleteKey("PrviKrug");

                kontrolaNovcica.PovecajBrojDijamanata(PlayerPrefs.GetInt("trenutniBrojOsvojenihDijamanata", 0));
            }


            // Resets the index, both totals, and each day's collected and skipped keys, so the
            // next cycle starts at day 0.
            PlayerPrefs.SetInt("kojiDanUsao", 0);
            PlayerPrefs.SetInt("trenutniBrojOsvojenihNovcica", 0);
            PlayerPrefs.SetInt("trenutniBrojOsvojenihDijamanata", 0);


            for (int i = 0; i < spisakNagrada.Length; i++)
            {
                PlayerPrefs.DeleteKey("PokupioDnevnuNagradu" + i.ToString());

                PlayerPrefs.DeleteKey("PreskocioDan" + i.ToString());
            }
        }


        SetujSadasnjeVreme();
    }

    /// <summary>
    /// ResetujSlajder runs first, so a negative day leaves every field in the rest state.
    /// </summary>
    void PodesiStanjaPolja(int kojiDan)
    {
        ResetujSlajder();

        if (kojiDan < 0)
        {
            return;
        }

        // Per field, the order is collected, then skipped, then the given day as active, and
        // otherwise rest. For example, day 2 with day 0 collected and day 1 skipped gives filled,
        // skipped, active, rest, and so on.
        for (int i = 0; i < slajder.childCount; i++)
        {
            if (spisakNagrada[i].sveKarte[0].tipKarte == TipKarte.Novcic)
            {
                slajder.GetChild(i).GetComponent<PodesiPoljaDnevniBonus>().SetujVrednostNagrade(spisakNagrada[i].sveKarte[0].brojNovcica);
            }
            else
            {
                slajder.GetChild(i).GetComponent<PodesiPoljaDnevniBonus>().SetujVrednostNagrade(spisakNagrada[i].sveKarte[0].brojDijamanta);
            }

            if (PlayerPrefs.HasKey("PokupioDnevnuNagradu" + i.ToString()))
            {
                slajder.GetChild(i).GetComponent<PodesiPoljaDnevniBonus>()
                    .SetujAktivnoStanje(StanjaPoljaDnevniBonus.IspunjenoStanje);
            }
            else if (PlayerPrefs.HasKey("PreskocioDan" + i.ToString()))
            {
                slajder.GetChild(i).GetComponent<PodesiPoljaDnevniBonus>()
                    .SetujAktivnoStanje(StanjaPoljaDnevniBonus.PeskocenoStanje);
            }
            else if (i == kojiDan)
            {
                slajder.GetChild(i).GetComponent<PodesiPoljaDnevniBonus>()
                    .SetujAktivnoStanje(StanjaPoljaDnevniBonus.AktivnoStanje);
            }
            else
            {
                slajder.GetChild(i).GetComponent<PodesiPoljaDnevniBonus>()
                    .SetujAktivnoStanje(StanjaPoljaDnevniBonus.OstalaStanja);
            }
        }
    }
    
    void ResetujSlajder()
    {
        for (int i = 0; i < slajder.childCount; i++)
        {
            slajder.GetChild(i).GetComponent<PodesiPoljaDnevniBonus>().SetujAktivnoStanje(StanjaPoljaDnevniBonus.OstalaStanja);
        }
    }

    /// <summary>
    /// Loads the saved running total into both the shown count and the target, so Update has
    /// nothing to count until a reward raises the target.
    /// </summary>
    void PodesiNaPocetkuTrenutniBilans()
    {
        if (Konstante.dobijaNovciceDnevneNagrade)
        {
            int temp = PlayerPrefs.GetInt("trenutniBrojOsvojenihNovcica", 0);
            trenutnoPrikazanBroj = temp;
            brojOsvojenihND = trenutnoPrikazanBroj;
            valueTxt.text = temp.ToString();
        }
        else
        {
            int temp = PlayerPrefs.GetInt("trenutniBrojOsvojenihDijamanata", 0);
            trenutnoPrikazanBroj = temp;
            brojOsvojenihND = trenutnoPrikazanBroj;

            valueTxt.text = temp.ToString();
        }
    }

    /// <summary>
    /// Each card adds its amount to the saved running total for its type and sets the target to the
    /// new total, which starts the count-up in Update.
    /// </summary>
    void DodajDnevnuNagradu(int kojiDan)
    {
        for (int i = 0; i < spisakNagrada[kojiDan].sveKarte.Length; i++)
        {
            if (spisakNagrada[kojiDan].sveKarte[i].tipKarte == TipKarte.Novcic)
            {
                int temp = PlayerPrefs.GetInt("trenutniBrojOsvojenihNovcica", 0);
                temp += spisakNagrada[kojiDan].sveKarte[i].brojNovcica;
                PlayerPrefs.SetInt("trenutniBrojOsvojenihNovcica", temp);

                brojOsvojenihND = temp;


                // An event name such as daily_bonus_2_collected_coins is sent only if a scene
                // object named Komunikacija exists.
                if (GameObject.Find("Komunikacija") != null)
                {
                    GameObject.Find("Komunikacija")
                        .SendMessage("LogujFlurryDogadjaj", "daily_bonus_" + kojiDan.ToString() + "_collected_coins");
                }
            }
            else if (spisakNagrada[kojiDan].sveKarte[i].tipKarte == TipKarte.Dijamanti)
            {
                int temp = PlayerPrefs.GetInt("trenutniBrojOsvojenihDijamanata", 0);
                temp += spisakNagrada[kojiDan].sveKarte[i].brojDijamanta;
                PlayerPrefs.SetInt("trenutniBrojOsvojenihDijamanata", temp);

                brojOsvojenihND = temp;

                if (GameObject.Find("Komunikacija") != null)
                {
                    GameObject.Find("Komunikacija").SendMessage("LogujFlurryDogadjaj",
                        "daily_bonus_" + kojiDan.ToString() + "_collected_diamonds");
                }
            }
        }
    }


    void Update()
    {
        if (trenutnoPrikazanBroj < brojOsvojenihND)
        {
            // Allows at most one step per 0.005 seconds, which at usual frame rates is one step
            // per frame.
            if (Time.time - korakKoini > 0.005f)
            {
                korakKoini = Time.time;


                if (Konstante.dobijaNovciceDnevneNagrade)
                {
                    // The last step stops at the target, so a total that is not a multiple of 5
                    // is still reached exactly.
                    trenutnoPrikazanBroj = Mathf.Min(trenutnoPrikazanBroj + 5, brojOsvojenihND);
                }
                else
                {
                    // Diamonds rise by 1 per step, so a gain of 12 takes 12 steps.
                    trenutnoPrikazanBroj += 1;
                }


                valueTxt.text = trenutnoPrikazanBroj.ToString();
            }
        }
    }
    
    /// <summary>
    /// Closing is allowed only after the shown count has reached the target.
    /// </summary>
    public bool DaLiMozeDaIzadjeIzDijaloga()
    {
        if (trenutnoPrikazanBroj == brojOsvojenihND)
        {
            return true;
        }

        Debug.Log("Ne moze da zatvori daulybonus : "+trenutnoPrikazanBroj+" : "+brojOsvojenihND);
        return false;
    }
    

}
