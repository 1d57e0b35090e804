using UnityEngine;

/// <summary>
/// Dugme sobe u HUD-u; oznaka pokazuje da je to trenutna soba.
/// </summary>
public class DugmeSoba : MonoBehaviour
{
	public GameObject oznaka;

	public void PodesiStanjeDugmeta(bool stanje)
	{
		oznaka.SetActive(stanje);
	}
}
