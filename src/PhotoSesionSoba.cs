using UnityEngine;

public class PhotoSesionSoba : MonoBehaviour
{
	public DressCharacter dressCharacter;

	/// <summary>
	/// Posle videa trenutni element foto sobe je kupljen.
	/// </summary>
	public void OdgledaoVideoZaOdecu()
	{
		int kategorija = dressCharacter.getCurrentCategoryIndex();
		dressCharacter.BuyItem(kategorija, dressCharacter.getCurrentElementIndex(kategorija));
	}
}
