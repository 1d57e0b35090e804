/*
 * Each time the object is enabled, sets its Image sprite to the coin or diamond sprite, following
 * Konstante.dobijaNovciceDnevneNagrade.
 */
using UnityEngine;
using UnityEngine.UI;

public class PodesiIkonicuDnevneNagrade : MonoBehaviour
{
    public Sprite novcic;
    public Sprite dijamant;

    private void OnEnable()
    {
        if (Konstante.dobijaNovciceDnevneNagrade)
        {
            GetComponent<Image>().sprite = novcic;
        }
        else
        {
            GetComponent<Image>().sprite = dijamant;
        }
    }
}
