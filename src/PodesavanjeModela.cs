using UnityEngine;

/// <summary>
/// Postavlja ljubimca na njegovo mesto u sobi.
/// </summary>
public class PodesavanjeModela : MonoBehaviour
{
	public Transform model;
	public Vector3 pozicijaKuhinja;
	public Vector3 pozicijaKupatilo;

	public void PodesiModelKuhinja()
	{
		model.localPosition = pozicijaKuhinja;
	}

	public void PodesiModelKupatilo()
	{
		model.localPosition = pozicijaKupatilo;
	}
}
