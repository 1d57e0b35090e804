using UnityEngine;

/// <summary>
/// Pali i gasi 3D sobe po indeksu: u jednom trenutku je upaljena najvise jedna soba.
/// </summary>
public class KontrolaEkrana3D : MonoBehaviour
{
	public GameObject[] sobe;

	public void PromeniSobu(int soba)
	{
		UgasiSveSpecijal(soba);
		sobe[soba].SetActive(true);
	}

	public void UgasiSve()
	{
		UgasiSveSpecijal(-1);
	}

	/// <summary>
	/// Gasi sve sobe osim sobe soba, koja ostaje kakva jeste.
	/// </summary>
	public void UgasiSveSpecijal(int soba)
	{
		for (int i = 0; i < sobe.Length; i++)
		{
			if (i != soba)
			{
				sobe[i].SetActive(false);
			}
		}
	}
}
