/*
 * Holds one field's coin and diamond views. Two setters show or hide each view, two write a value
 * with a plus sign (5 shows as "+5"), and PodesiDobitakZapolje stores the amount in
 * dobitakZaPolje.
 */
using UnityEngine;
using UnityEngine.UI;

public class PodesavanjePoljaNaTocku : MonoBehaviour
{
    public GameObject CoinPolje, DijamantPolje;

    public Text coinDobitakText;
    public Text diamondDobitakText;
    
    public bool DobijaNovcice;
    public bool DobijaDijamante;
    public int dobitakZaPolje;
    
    
    public void PodesiStanjeCoinPolja(bool stanje)
    {
        CoinPolje.SetActive(stanje);
    }
    
    public void PodesiStanjeDiamondPolja(bool stanje)
    {
        DijamantPolje.SetActive(stanje);
    }
    
    public void PodesiVrednostCoin(int value)
    {
        coinDobitakText.text = "+" + value.ToString();
    }
    public void PodesiVrednostDiamond(int value)
    {
        diamondDobitakText.text = "+" + value.ToString();
    }


    public void PodesiDobitakZapolje(int value)
    {
        dobitakZaPolje = value;
    }
}
