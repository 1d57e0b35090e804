using UnityEngine;

public class DressUpSoba : MonoBehaviour
{
	public DressCharacter dressCharacter;

	/// <summary>
	/// Posle videa trenutni element je otkljucan i obucen.
	/// </summary>
	public void OdgledaoVideoZaDressUp()
	{
		int kategorija = dressCharacter.getCurrentCategoryIndex();
		dressCharacter.SetCurrentElementBought();
		dressCharacter.SetActiveDataForCategory(kategorija);
	}
}
