using UnityEngine;

/// <summary>
/// Dekor sobe: sacuvani dekor ("aktivanDekor" + imeSobe) i znacka za nove, jos nevidjene elemente.
/// </summary>
public class DecorLogika : MonoBehaviour
{
	public string imeSobe;
	public GameObject[] dekori;
	public GameObject badge;

	public void GetActiveData()
	{
		int aktivan = PlayerPrefs.GetInt("aktivanDekor" + imeSobe, 0);
		for (int i = 0; i < dekori.Length; i++)
		{
			dekori[i].SetActive(i == aktivan);
		}
	}

	public void SetNewElementsBadgeMainInterface()
	{
		bool[] vidjeni = PlayerPrefsX.GetBoolArray("videnDekor" + imeSobe, false, dekori.Length);
		bool imaNovih = false;
		for (int i = 0; i < dekori.Length; i++)
		{
			if (i >= vidjeni.Length || !vidjeni[i])
			{
				imaNovih = true;
			}
		}
		badge.SetActive(imaNovih);
	}
}
