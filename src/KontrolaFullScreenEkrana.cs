using UnityEngine;

/// <summary>
/// Ekrani preko celog ekrana (shopovi, frizider, mini igrice...): upaljen je najvise jedan.
/// </summary>
public class KontrolaFullScreenEkrana : MonoBehaviour
{
	public GameObject[] ekrani;

	public void UkljuciEkran(int ekran)
	{
		UgasiSveEkrane();
		ekrani[ekran].SetActive(true);
	}

	public void UgasiSveEkrane()
	{
		for (int i = 0; i < ekrani.Length; i++)
		{
			ekrani[i].SetActive(false);
		}
	}
}
