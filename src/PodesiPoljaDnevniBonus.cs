/*
 * Draws one day field of the daily reward slider. SetujAktivnoStanje turns off every state object
 * and both check marks, then turns on one object chosen by the state and by
 * Konstante.dobijaNovciceDnevneNagrade. SetujVrednostNagrade writes the amount, and
 * JesteAktivnoPolje reports whether the active-state object of either set is showing.
 */
using UnityEngine;
using UnityEngine.UI;

public class PodesiPoljaDnevniBonus : MonoBehaviour
{
    public GameObject[] stanjaPoljaD; //0->Aktivno,1->Ispunjeno,2->Preskoceno,3->ostala
    public GameObject[] stanjaPoljaC; //0->Aktivno,1->Ispunjeno,2->Preskoceno,3->ostala
    
    public Text vrednostText;

    public GameObject animacijaZaNagradu;

    public GameObject checkMark,checkMark2;
    
    /// <summary>
    /// Uses activeInHierarchy, so it returns false while the field or any of its parents is
    /// inactive.
    /// </summary>
    public bool JesteAktivnoPolje()
    {
        if (stanjaPoljaD[0].activeInHierarchy || stanjaPoljaC[0].activeInHierarchy)
        {
            return true;
        }
        return false;
    }

    public void UpaliAnimacijuZaNagradu()
    {
        animacijaZaNagradu.SetActive(true);
    }
    
    public void UgasiAnimacijuZaNagradu()
    {
        animacijaZaNagradu.SetActive(false);
    }

    public void UpaliCheckMark()
    {
        checkMark.SetActive(true);
        checkMark2.SetActive(true);
    }
    
    public void SetujVrednostNagrade(int vrednost)
    {
        vrednostText.text = vrednost.ToString();
    }

    /// <summary>
    /// The loop indexes stanjaPoljaC by stanjaPoljaD.Length, so the C array needs at least as many
    /// entries as the D array, and both need indexes 0 to 3.
    /// </summary>
    public void SetujAktivnoStanje(KontrolaDnevnihNagrada.StanjaPoljaDnevniBonus stanje)
    {
        for (int i = 0; i < stanjaPoljaD.Length; i++)
        {
            stanjaPoljaD[i].SetActive(false);
            stanjaPoljaC[i].SetActive(false);
        }
        checkMark.SetActive(false);
        checkMark2.SetActive(false);
        
        if (stanje == KontrolaDnevnihNagrada.StanjaPoljaDnevniBonus.AktivnoStanje)
        {

            // Coin cycles use the C set and diamond cycles the D set. The index equals the enum
            // value, so for example PeskocenoStanje (2) turns on index 2.
            if (Konstante.dobijaNovciceDnevneNagrade)
            {
                stanjaPoljaC[0].SetActive(true);
            }
            else
            {
                stanjaPoljaD[0].SetActive(true);
            }
            
        }else if (stanje == KontrolaDnevnihNagrada.StanjaPoljaDnevniBonus.IspunjenoStanje) {

            if (Konstante.dobijaNovciceDnevneNagrade)
            {
                stanjaPoljaC[1].SetActive(true);
            }
            else
            {
                stanjaPoljaD[1].SetActive(true);
            }
            
            // The check marks show only in this state; every other state turns them off above.
            UpaliCheckMark();
           
        }else if (stanje == KontrolaDnevnihNagrada.StanjaPoljaDnevniBonus.PeskocenoStanje)
        {

            if (Konstante.dobijaNovciceDnevneNagrade)
            {
                stanjaPoljaC[2].SetActive(true);
            }
            else
            {
                stanjaPoljaD[2].SetActive(true);
            }
        }else if (stanje == KontrolaDnevnihNagrada.StanjaPoljaDnevniBonus.OstalaStanja)
        {

            if (Konstante.dobijaNovciceDnevneNagrade)
            {
                stanjaPoljaC[3].SetActive(true);
            }
            else
            {
                stanjaPoljaD[3].SetActive(true);
            }
        }
        
    }
}
