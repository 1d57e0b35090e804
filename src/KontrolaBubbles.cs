/*
 * Turns bubbles on one at a time by index, leaving the others as they are, and off as a whole
 * list, rooms and bedroom separately.
 */
using UnityEngine;

/// <summary>
/// Oblacici iznad ljubimca u sobama i u spavacoj sobi.
/// </summary>
public class KontrolaBubbles : MonoBehaviour
{
	public GameObject[] bubbles;
	public GameObject[] bubblesSpavaca;

	public void UgasiSveBubbles()
	{
		Ugasi(bubbles);
	}

	public void UgasiSveBubblesZaSpavacu()
	{
		Ugasi(bubblesSpavaca);
	}

	public void UpaliBubble(int bubble)
	{
		bubbles[bubble].SetActive(true);
	}

	public void UpaliBubbleZaSpavacu(int bubble)
	{
		bubblesSpavaca[bubble].SetActive(true);
	}

	public bool AktivanNekiEksterniBubble()
	{
		for (int i = 0; i < bubbles.Length; i++)
		{
			// activeInHierarchy: a bubble switched on under an inactive parent does not count as
			// shown.
			if (bubbles[i].activeInHierarchy)
			{
				return true;
			}
		}
		for (int i = 0; i < bubblesSpavaca.Length; i++)
		{
			if (bubblesSpavaca[i].activeInHierarchy)
			{
				return true;
			}
		}
		return false;
	}

	void Ugasi(GameObject[] lista)
	{
		for (int i = 0; i < lista.Length; i++)
		{
			lista[i].SetActive(false);
		}
	}
}
