using UnityEngine;

public class DressUpSoba : MonoBehaviour
{
	public DressCharacter dressCharacter;

	/// <summary>
	/// Posle videa trenutni element je otkljucan i obucen: kostim pali rezim kostima, ostala odeca ga gasi.
	/// </summary>
	public void OdgledaoVideoZaDressUp()
	{
		int kategorija = dressCharacter.getCurrentCategoryIndex();
		dressCharacter.SetCurrentElementBought();
		if (kategorija >= 2)
		{
			dressCharacter.PodesiCostumesSelectedBool(kategorija == 2);
		}
		dressCharacter.SetActiveDataForCategory(kategorija);
	}
}
