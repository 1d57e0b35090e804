/*
 * Keeps the avatar's wardrobe catalog and drives both previewing and committing outfits. catArray
 * holds categories of Elements whose flags (bought, seen, boolNew, current, active) and unlock
 * rules feed the shop queries, while viewing an element either loads textures through
 * Resources.Load or toggles the GameObjects in partsOfCostumes. Much of the logic addresses
 * categories by position: 0 and 1 retexture eyesMat and the avatar head and body materials, 2 is
 * the costume category, and 3, 4 and 5 are parts shown together when no costume is chosen. A
 * preview (ViewElement) only moves the current flag and redraws, first restoring the committed eye
 * and fur textures; committing (SetActiveDataForCategory, BuyItem) moves the active flag, enforces
 * costume-versus-outfit exclusion and writes indices to PlayerPrefs. OnEnable loads the seen and
 * bought arrays through PlayerPrefsX and replays the saved active choices, and SetOnEnd writes
 * both arrays back and calls PlayerPrefs.Save.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using Malee;
using UnityEngine.UI;
using ArabicSupport;

/// <summary>
/// The costumeSelected field is shared state read by most redraw paths; it decides whether category
/// 2 or categories 3 to 5 are drawn, so the methods below must be called with it already matching
/// the committed choice.
/// </summary>
public class DressCharacter : MonoBehaviour {

	/// <summary>
	/// When true, Start, OnEnable and OnApplicationPause return at once, so no seen, bought or
	/// active state is loaded from PlayerPrefs and the catalog keeps its serialized values.
	/// </summary>
	public bool FaceBookSoba;

	/// <summary>
	/// Receives the texture named by a category 0 element's materialID under pathToResourcesEyes,
	/// both for previews and when committed eyes are restored.
	/// </summary>
	public Material eyesMat;
	/// <summary>
	/// Gets category 1 materialID2 from the body folder, while all three head materials below get
	/// the same materialID texture from the head folder.
	/// </summary>
	public Material avatarMatTelo;
	public Material avatarMatGlava;
	/// <summary>
	/// Set through SetTexture with "_MainTex" rather than mainTexture everywhere it is written;
	/// both name the same main texture slot.
	/// </summary>
	public Material avatarMatGlava2;
	public Material avatarMatGlava3;

	/// <summary>
	/// These prefixes are concatenated directly with element IDs, so each must end with a slash.
	/// Resources.Load returns null for a missing asset, and the as Texture2D cast then assigns
	/// null, clearing the material's texture.
	/// </summary>
	private string pathToResourcesEyes = "Avatar/Oci/";
	private string pathToResourcesFursGlava = "Avatar/Skinovi/Glava/";
	private string pathToResourcesFursTelo = "Avatar/Skinovi/Telo/";
	private string pathToResourcesOutFits = "Avatar/OutFits/";
	private string pathToResourcesCipele = "Avatar/Cipele/";
	private string pathToResourcesCostumes = "Avatar/Kostimi/";
	private string pathToResourcesFrizure = "Avatar/Frizure/";


	/// <summary>
	/// ViewElement dispatches on categoryType, but many helpers index catArray by position, so an
	/// entry's type and its slot in catArray must agree.
	/// </summary>
	[System.Serializable]
	public class Category
	{

		public string categoryName;
		public Type categoryType;
		[Reorderable]
		public ElementList elements;

		/// <summary>
		/// ViewElement has branches for every value except Clothes, so viewing a Clothes element
		/// only updates flags. ColorElement acts only on OutFits.
		/// </summary>
		public enum Type
		{
			Costumes,
			Clothes,
			Glasses,
			Furs,
			Hats,
			EyeColor,
			OutFits
		}
	}

	/// <summary>
	/// Subclassed so the Malee inspector can draw a reorderable list; the code here uses only its
	/// indexer and Length.
	/// </summary>
	[System.Serializable]
	public class ElementList : ReorderableArray<Element>
	{
	}

	/// <summary>
	/// One wardrobe item. Its state flags are mutated in place by the methods below, and only seen
	/// and bought are persisted by this class.
	/// </summary>
	[System.Serializable]
	public class Element
	{
		public string elementName;

		[Header("Sorter")]
		public int sortEl;

		[Header("Booleans")]
		public bool unlocked;
		/// <summary>
		/// Persisted per category as a bool array under "boughtCharacter" plus the category index.
		/// </summary>
		public bool bought;
		/// <summary>
		/// Persisted under "characterSeen" plus the category index; unseen elements drive the badge
		/// count.
		/// </summary>
		public bool seen;
		/// <summary>
		/// Cleared when the element is viewed; this class does not save it.
		/// </summary>
		public bool boolNew;
		/// <summary>
		/// The committed choice; SetActiveProp leaves at most one element per category active.
		/// </summary>
		public bool active;
		/// <summary>
		/// The previewed element; ViewElement clears it on every element of the category and sets
		/// it on one.
		/// </summary>
		public bool current;
		public bool premium;
		/// <summary>
		/// Compared against Konstante.DayType values to decide how the element is obtained (chest,
		/// daily bonus, install bonus, video, diamonds, collections).
		/// </summary>
		public Konstante.DayType tipOtklj;

		[Header("LevelAndPrice")]
		public int unlockAtLvl;
		/// <summary>
		/// Positive means purchasable; IsCurrentElementLocked also treats a negative price as not
		/// locked.
		/// </summary>
		public int price;

		[Header("MaterialObjects")]
		public Material matHaljina;
		public Material matCipele;
		public Material matMajica;
		public Material matFrizura;
		/// <summary>
		/// materialID is looked up in the outfit, costume, eye or head folder depending on the
		/// category, materialID2 in the shoes or body folder, materialID3 in the outfit folder and
		/// materialID4 in the pathToResourcesFrizure folder.
		/// </summary>
		public string materialID;
		public string materialID2;
		public string materialID3;
		public string materialID4;

		[Header("SimpleObjects")]
		public bool simpleObjects;
		public GameObject Object1;

		[Header("Colors")]
		public bool colorable;
		public bool coloredDress;
		public int currentColorIndex;
		public int colorIndexSpecificDress;
		public int defaultColorIndex;

		[Header("Localisation")]
		public int localizationIndex;
		public float localizationSize = 1f;

		[Header("Costumes&Outfits")]
		public GameObject[] partsOfCostumes;
		[Tooltip("za ustedu koristiti mat iz MaterialObjects kao materijal za deo kome se menja stil")]
		public bool hasDiferentStyles;


	}

	[System.Serializable]
	public class MaterialProps
	{
		public int xTiling;
		public int yTiling;
		public string pathToResource;

	}

	/// <summary>
	/// Set by ViewElement; every IsCurrentElement* query and the other current-element getters read
	/// the element flagged current in this category.
	/// </summary>
	int currentCategoryIndex;

	[System.Serializable]
	public class ColorCombination
	{
		public Color[] list;
	}

	[System.Serializable]
	public class ColoringPalette
	{
		public string name;
		public Color[] list;
	}

	[Space(10)]
	public Category[] catArray;
	public ColoringPalette palette;

	/// <summary>
	/// True while a costume (category 2) is the committed look. GetActiveData derives it from the
	/// saved category 2 index, ResetOtherParts from the active element, and
	/// PodesiCostumesSelectedBool sets it directly.
	/// </summary>
	bool costumeSelected;

	[Space(10)]
	[Header("KupaciKostim")]
	public GameObject[] kupaciKostim;

	public enum TipModela
	{
		VelikiModel,
		MaliModel
	}

	public GameObject MainDressUpBadge;
	public UnityEngine.UI.Text newElementsCountBadge;

	[Space(10)]
	public DressUpLocalization dressLocalization;

	[Space(10)]
	public bool showNumber = true;

	public enum TipSobeZaDressUp
	{
		DressUp,
		Dnevna,
		Kuhinja,
		Kupatilo,
		Spavaca,
		SminkanjeSoba
	}


	public void SetElementNames()
	{
	}

	private void SetNameOfElement(int indexInXML, float textSize)
	{
	}

	


	/// <summary>
	/// Sums the per-category unseen counts; for counts [0, 2, 1] the sum is 3, the badge is shown
	/// and the text reads "3". MainDressUpBadge is used without a null check, while the text is
	/// optional.
	/// </summary>
	public void SetNewElementsBadgeMainInterface()
	{
		List<int> resList = GetCategoryIndecesAndElementsNumberForUnseenElements();
		int sum = 0;

		for (int i = 0; i < resList.Count; i++)
		{
			sum += resList[i];
		}

		if (sum == 0)
		{
			MainDressUpBadge.SetActive(false);
		}
		else
		{
			MainDressUpBadge.SetActive(true);
		}

		if (newElementsCountBadge != null)
		{
			newElementsCountBadge.text = sum.ToString();
		}
	}

	/// <summary>
	/// Returns one count per category, in catArray order. An element counts when not seen and
	/// either 1 &lt;= unlockAtLvl &lt;= magazineLevel, or unlockAtLvl is 0 and it is bought. With
	/// magazineLevel 4, an element at level 5 is skipped and an unbought level 0 element is
	/// skipped.
	/// </summary>
	public List<int> GetCategoryIndecesAndElementsNumberForUnseenElements()
	{
		// Filled with zeros first so the indexed assignment below has a slot for every category.
		List<int> indices = new List<int>();
		for (int j = 0; j < catArray.Length; j++)
		{
			indices.Add(0);
		}
		for (int j = 0; j < catArray.Length; j++)
		{
			int unseenCount = 0;
			for (int i = 0; i < catArray[j].elements.Length; i++)
			{
				if (catArray[j].elements[i].seen == false && Konstante.magazineLevel >= catArray[j].elements[i].unlockAtLvl && catArray[j].elements[i].unlockAtLvl >= 1)
				{
					unseenCount += 1;
				}
				else if (catArray[j].elements[i].unlockAtLvl == 0 && catArray[j].elements[i].seen == false && catArray[j].elements[i].bought == true)
				{
					unseenCount += 1;
				}
			}

			indices[j] = unseenCount;
		}

		return indices;
	}

	/// <summary>
	/// Returns element indices (not sortEl values) with boolNew set, in array order; an empty list
	/// when none.
	/// </summary>
	public List<int> getNewElements(int categoryIndex)
	{
		List<int> indices = new List<int>();

		for (int i = 0; i < catArray[categoryIndex].elements.Length; i++)
		{
			if (catArray[categoryIndex].elements[i].boolNew)
			{
				indices.Add(i);
			}
		}
		return indices;
	}

	/// <summary>
	/// Uses the same unseen rule as GetCategoryIndecesAndElementsNumberForUnseenElements, but
	/// returns the matching indices for one category.
	/// </summary>
	public List<int> getUnseenElements(int categoryIndex)
	{
		List<int> indices = new List<int>();

		for (int i = 0; i < catArray[categoryIndex].elements.Length; i++)
		{
			if (catArray[categoryIndex].elements[i].seen == false && Konstante.magazineLevel >= catArray[categoryIndex].elements[i].unlockAtLvl && catArray[categoryIndex].elements[i].unlockAtLvl >= 1)
			{

				indices.Add(i);

			}
			else if (catArray[categoryIndex].elements[i].unlockAtLvl == 0 && catArray[categoryIndex].elements[i].seen == false && catArray[categoryIndex].elements[i].bought == true)
			{
				indices.Add(i);
			}
		}
		return indices;
	}

	public void UnlockElement(int categoryIndex, int elementIndex)
	{
		catArray[categoryIndex].elements[elementIndex].unlocked = true;
	}

	/// <summary>
	/// Hides every part of every element in categories 2 to 5; categories 0 and 1 only change
	/// textures and are not touched.
	/// </summary>
	public void DisableAllEllements()
	{
		for (int i = 0; i < catArray[2].elements.Length; i++)
		{

			for (int j = 0; j < catArray[2].elements[i].partsOfCostumes.Length; j++)
			{
				catArray[2].elements[i].partsOfCostumes[j].SetActive(false);
			}
		}
		for (int i = 0; i < catArray[3].elements.Length; i++)
		{

			for (int j = 0; j < catArray[3].elements[i].partsOfCostumes.Length; j++)
			{
				catArray[3].elements[i].partsOfCostumes[j].SetActive(false);
			}
		}
		for (int i = 0; i < catArray[4].elements.Length; i++)
		{

			for (int j = 0; j < catArray[4].elements[i].partsOfCostumes.Length; j++)
			{
				catArray[4].elements[i].partsOfCostumes[j].SetActive(false);
			}
		}
		for (int i = 0; i < catArray[5].elements.Length; i++)
		{

			for (int j = 0; j < catArray[5].elements[i].partsOfCostumes.Length; j++)
			{
				catArray[5].elements[i].partsOfCostumes[j].SetActive(false);
			}
		}

	}

	public void PodesiKupaciKostim(bool podesi)
	{
		kupaciKostim[0].SetActive(podesi);
	}

	public void UpaliPeskirNaGlavi(bool podesi)
	{
		kupaciKostim[1].SetActive(podesi);
	}

	/// <summary>
	/// Only records the mode; nothing is redrawn until a view or ResetOtherParts runs.
	/// </summary>
	public void PodesiCostumesSelectedBool(bool arg)
	{
		costumeSelected = arg;
	}

	/// <summary>
	/// Previews one element: draws it through the method matching the category type, records the
	/// category as current, clears boolNew, may mark it seen, and moves the current flag to it. The
	/// 1000 sentinel is mapped to element 0, so ViewElement(c, 1000) previews and flags element 0.
	/// </summary>
	public void ViewElement(int categoryIndex, int elementIndex)
	{
		if (elementIndex == 1000)
		{
			elementIndex = 0;
		}

		for (int i = 0; i < catArray[categoryIndex].elements.Length; i++)
		{
			if (i == elementIndex)
			{
				if (catArray[categoryIndex].categoryType == Category.Type.EyeColor)
				{
					ViewElementMaterialObject(categoryIndex, i);
				}
				else if (catArray[categoryIndex].categoryType == Category.Type.Furs)
				{
					ViewElementMaterialObject(categoryIndex, i);
				}
				else if (catArray[categoryIndex].categoryType == Category.Type.Costumes)
				{
					ViewElementCostumeObject(categoryIndex, i);
				}
				else if (catArray[categoryIndex].categoryType == Category.Type.OutFits)
				{
					ViewElementSimpleObject(categoryIndex, i);
				}
				else if (catArray[categoryIndex].categoryType == Category.Type.Glasses)
				{
					ViewElementSimpleObject(categoryIndex, i);
				}
				else if (catArray[categoryIndex].categoryType == Category.Type.Hats)
				{
					ViewElementSimpleObject(categoryIndex, i);
				}

				currentCategoryIndex = categoryIndex;
				if (catArray[categoryIndex].elements[i].boolNew)
				{
					catArray[categoryIndex].elements[i].boolNew = false;
				}
				// Unlike the unseen count there is no unlockAtLvl >= 1 test here. A reached
				// element becomes seen only if it has no unlock type, is a Diamonds or Video item,
				// or is already bought; chest, daily and install rewards stay unseen until bought.
				if (catArray[categoryIndex].elements[i].seen == false && Konstante.magazineLevel >= catArray[categoryIndex].elements[i].unlockAtLvl)
				{
					if (catArray[categoryIndex].elements[i].tipOtklj == Konstante.DayType.None || catArray[categoryIndex].elements[i].bought == true || catArray[categoryIndex].elements[i].tipOtklj == Konstante.DayType.Diamonds || catArray[categoryIndex].elements[i].tipOtklj == Konstante.DayType.Video)
					{
						catArray[categoryIndex].elements[i].seen = true;
					}
				}


			}
			// Runs for every element, including the one just drawn, so the flag is set again after
			// the loop.
			catArray[categoryIndex].elements[i].current = false;
		}
		if (elementIndex < 1000)
			catArray[categoryIndex].elements[elementIndex].current = true;
		
		// oslobadja se memorija koja nije u uptotrebi
		Resources.UnloadUnusedAssets();
	}

	/// <summary>
	/// Rebuilds clothing from the committed active flags rather than from the preview.
	/// getActiveElementIndex(2) returns 0 both for element 0 and for no active costume, and either
	/// case means outfit mode. Outfit mode shows the active elements of categories 3, 4 and 5 with
	/// their textures and tint; costume mode shows only the active costume.
	/// </summary>
	void ResetOtherParts()
	{
		DisableAllEllements();
		if (getActiveElementIndex(2) == 0)
			costumeSelected = false;
		else
			costumeSelected = true;

		int indexOutfit = getActiveElementIndex(3);
		// aktiviramo deo
		if (!costumeSelected)
		{
			for (int j = 0; j < catArray[3].elements[indexOutfit].partsOfCostumes.Length; j++)
			{
				if (catArray[3].elements[indexOutfit].partsOfCostumes[j] != null)
					catArray[3].elements[indexOutfit].partsOfCostumes[j].SetActive(true);

				// pozivamo promenu materijala ukoliko postoji promena
				if (catArray[3].elements[indexOutfit].hasDiferentStyles)
				{
					if (catArray[3].elements[indexOutfit].matHaljina != null)
					{
						catArray[3].elements[indexOutfit].matHaljina.mainTexture = Resources.Load(pathToResourcesOutFits + catArray[3].elements[indexOutfit].materialID) as Texture2D;
					}
					if (catArray[3].elements[indexOutfit].matCipele != null)
					{
						catArray[3].elements[indexOutfit].matCipele.mainTexture = Resources.Load(pathToResourcesCipele + catArray[3].elements[indexOutfit].materialID2) as Texture2D;
					}
					if (catArray[3].elements[indexOutfit].matMajica != null)
					{
						catArray[3].elements[indexOutfit].matMajica.mainTexture = Resources.Load(pathToResourcesOutFits + catArray[3].elements[indexOutfit].materialID3) as Texture2D;
					}
				}

				// bojimo element
				if (catArray[3].elements[indexOutfit].colorable)
				{
					ColorElement(3, indexOutfit, getCurrentColorIndex(3, indexOutfit));
				}
				else if (catArray[3].elements[indexOutfit].coloredDress)
				{
					ColorElement(3, indexOutfit, getColorIndexForSpecificDress(3, indexOutfit));
				}
				else
					ColorElementToWhite(3, indexOutfit);
			}

			// Glasses and hair are drawn only in outfit mode, since a costume replaces them.
			int indexNaocare = getActiveElementIndex(4);
			for (int j = 0; j < catArray[4].elements[indexNaocare].partsOfCostumes.Length; j++)
			{
				if (catArray[4].elements[indexNaocare].partsOfCostumes[j] != null)
					catArray[4].elements[indexNaocare].partsOfCostumes[j].SetActive(true);
			}

			int indexFrizura = getActiveElementIndex(5);
			for (int j = 0; j < catArray[5].elements[indexFrizura].partsOfCostumes.Length; j++)
			{
				if (catArray[5].elements[indexFrizura].partsOfCostumes[j] != null)
					catArray[5].elements[indexFrizura].partsOfCostumes[j].SetActive(true);
				if (catArray[5].elements[indexFrizura].matFrizura != null)
				{
					catArray[5].elements[indexFrizura].matFrizura.mainTexture = Resources.Load(pathToResourcesFrizure + catArray[5].elements[indexFrizura].materialID4) as Texture2D;
				}
			}
		}

		// In costume mode only the costume's own parts are turned on here; categories 3 to 5 stay
		// hidden from DisableAllEllements.
		int indexKostim = getActiveElementIndex(2);

		// aktiviramo deo
		if (costumeSelected)
		{
			for (int j = 0; j < catArray[2].elements[indexKostim].partsOfCostumes.Length; j++)
			{
				if (catArray[2].elements[indexKostim].partsOfCostumes[j] != null)
					catArray[2].elements[indexKostim].partsOfCostumes[j].SetActive(true);

				// pozivamo promenu materijala ukoliko postoji promena
				if (catArray[2].elements[indexKostim].hasDiferentStyles)
				{
					if (catArray[2].elements[indexKostim].matHaljina != null)
					{
						if (costumeSelected)
						{

							catArray[2].elements[indexKostim].matHaljina.mainTexture = Resources.Load(pathToResourcesCostumes + catArray[2].elements[indexKostim].materialID) as Texture2D;
						}
						else
						{
							catArray[2].elements[indexKostim].matHaljina.mainTexture = Resources.Load(pathToResourcesOutFits + catArray[2].elements[indexKostim].materialID) as Texture2D;
						}
					}
					if (catArray[2].elements[indexKostim].matCipele != null)
					{
						catArray[2].elements[indexKostim].matCipele.mainTexture = Resources.Load(pathToResourcesCipele + catArray[2].elements[indexKostim].materialID2) as Texture2D;
					}
					if (catArray[2].elements[indexKostim].matMajica != null)
					{
						catArray[2].elements[indexKostim].matMajica.mainTexture = Resources.Load(pathToResourcesOutFits + catArray[2].elements[indexKostim].materialID3) as Texture2D;
					}
					if (catArray[2].elements[indexKostim].matFrizura != null)
					{
						catArray[2].elements[indexKostim].matFrizura.mainTexture = Resources.Load(pathToResourcesFrizure + catArray[2].elements[indexKostim].materialID4) as Texture2D;
					}
				}
			}

		}
	}

	/// <summary>
	/// Shows the committed elements of categories 4, 5 and 3, with hair texture and outfit textures
	/// and tint, without hiding anything first; callers are expected to hide other parts before
	/// calling it.
	/// </summary>
	public void VratiPrethodneNaocareOutFiteKape()
	{
		int indexNaocare = getActiveElementIndex(4);
		for (int j = 0; j < catArray[4].elements[indexNaocare].partsOfCostumes.Length; j++)
		{
			if (catArray[4].elements[indexNaocare].partsOfCostumes[j] != null)
				catArray[4].elements[indexNaocare].partsOfCostumes[j].SetActive(true);
		}

		int indexFrizura = getActiveElementIndex(5);
		for (int j = 0; j < catArray[5].elements[indexFrizura].partsOfCostumes.Length; j++)
		{
			if (catArray[5].elements[indexFrizura].partsOfCostumes[j] != null)
				catArray[5].elements[indexFrizura].partsOfCostumes[j].SetActive(true);
			if (catArray[5].elements[indexFrizura].matFrizura != null)
			{
				catArray[5].elements[indexFrizura].matFrizura.mainTexture = Resources.Load(pathToResourcesFrizure + catArray[5].elements[indexFrizura].materialID4) as Texture2D;
			}
		}

		int indexOutfit = getActiveElementIndex(3);

		// aktiviramo deo
		for (int j = 0; j < catArray[3].elements[indexOutfit].partsOfCostumes.Length; j++)
		{
			if (catArray[3].elements[indexOutfit].partsOfCostumes[j] != null)
				catArray[3].elements[indexOutfit].partsOfCostumes[j].SetActive(true);

			// pozivamo promenu materijala ukoliko postoji promena
			if (catArray[3].elements[indexOutfit].hasDiferentStyles)
			{
				if (catArray[3].elements[indexOutfit].matHaljina != null)
				{
					catArray[3].elements[indexOutfit].matHaljina.mainTexture = Resources.Load(pathToResourcesOutFits + catArray[3].elements[indexOutfit].materialID) as Texture2D;
				}
				if (catArray[3].elements[indexOutfit].matCipele != null)
				{
					catArray[3].elements[indexOutfit].matCipele.mainTexture = Resources.Load(pathToResourcesCipele + catArray[3].elements[indexOutfit].materialID2) as Texture2D;
				}
				if (catArray[3].elements[indexOutfit].matMajica != null)
				{
					catArray[3].elements[indexOutfit].matMajica.mainTexture = Resources.Load(pathToResourcesOutFits + catArray[3].elements[indexOutfit].materialID3) as Texture2D;
				}
			}

			// bojimo element
			if (catArray[3].elements[indexOutfit].colorable)
			{
				ColorElement(3, indexOutfit, getCurrentColorIndex(3, indexOutfit));
			}
			else if (catArray[3].elements[indexOutfit].coloredDress)
			{
				ColorElement(3, indexOutfit, getColorIndexForSpecificDress(3, indexOutfit));
			}
			else
				ColorElementToWhite(3, indexOutfit);
		}
	}

	/// <summary>
	/// Reapplies the committed fur and eye textures so a preview in another category drops any
	/// unsaved eye or fur change. It expects categories 0 and 1 each to have an active element,
	/// since getActiveElementIndex returns 1000 for them otherwise.
	/// </summary>
	public void VratiPrethodnoKrznoIOci()
	{

		int indexKrzno = getActiveElementIndex(1);
		avatarMatGlava.mainTexture = Resources.Load(pathToResourcesFursGlava + catArray[1].elements[indexKrzno].materialID) as Texture2D;
		avatarMatGlava3.mainTexture = Resources.Load(pathToResourcesFursGlava + catArray[1].elements[indexKrzno].materialID) as Texture2D;
		avatarMatGlava2.SetTexture("_MainTex", Resources.Load(pathToResourcesFursGlava + catArray[1].elements[indexKrzno].materialID) as Texture2D);

		avatarMatTelo.mainTexture = Resources.Load(pathToResourcesFursTelo + catArray[1].elements[indexKrzno].materialID2) as Texture2D;

		int indexOci = getActiveElementIndex(0);
		eyesMat.mainTexture = Resources.Load(pathToResourcesEyes + catArray[0].elements[indexOci].materialID) as Texture2D;

	}

	/// <summary>
	/// Previews an outfit part. In outfit mode, previewing category 3, 4 or 5 first hides all
	/// costume parts and categories 2 to 5, then redraws the committed 3, 4 and 5, so the preview
	/// replaces only its own category. In costume mode that reset is skipped and the previewed part
	/// is drawn over whatever is showing.
	/// </summary>
	public void ViewElementSimpleObject(int categoryIndex, int elementIndex)
	{
		VratiPrethodnoKrznoIOci();

		// proveravamo da ukoliko je premoventuti odlucio da koristi outfit umesto kostima
		// ostali koji se menjaju oko outfita moraju da se ponisti zbog ne kompatibilnosti
		if (!costumeSelected)
		{
			if (categoryIndex == 3 || categoryIndex == 4 || categoryIndex == 5)
			{
				// kostim - categoryIndex = 2
				for (int i = 0; i < catArray[2].elements.Length; i++)
				{
					for (int j = 0; j < catArray[2].elements[i].partsOfCostumes.Length; j++)
					{
						catArray[2].elements[i].partsOfCostumes[j].SetActive(false);

					}
				}

				DisableAllEllements();
				VratiPrethodneNaocareOutFiteKape();
			}
		}

		// OUTFIT - promena dela za outfit
		if (categoryIndex == 3)
		{

			// vracanje svih elemenata na false
			for (int i = 0; i < catArray[3].elements.Length; i++)
			{

				for (int j = 0; j < catArray[categoryIndex].elements[i].partsOfCostumes.Length; j++)
				{
					catArray[3].elements[i].partsOfCostumes[j].SetActive(false);
				}
			}

			// aktiviramo deo
			for (int j = 0; j < catArray[categoryIndex].elements[elementIndex].partsOfCostumes.Length; j++)
			{
				catArray[categoryIndex].elements[elementIndex].partsOfCostumes[j].SetActive(true);
			}

			// pozivamo promenu materijala ukoliko postoji promena
			if (catArray[categoryIndex].elements[elementIndex].hasDiferentStyles)
			{
				if (catArray[categoryIndex].elements[elementIndex].matHaljina != null)
				{
					// In costume mode the dress texture comes from the costume folder, otherwise
					// from the outfit folder, with the same materialID.
					if (costumeSelected)
					{
						catArray[categoryIndex].elements[elementIndex].matHaljina.mainTexture = Resources.Load(pathToResourcesCostumes + catArray[categoryIndex].elements[elementIndex].materialID) as Texture2D;
					}
					else
					{
						catArray[categoryIndex].elements[elementIndex].matHaljina.mainTexture = Resources.Load(pathToResourcesOutFits + catArray[categoryIndex].elements[elementIndex].materialID) as Texture2D;
					}
				}
				if (catArray[categoryIndex].elements[elementIndex].matCipele != null)
				{
					catArray[categoryIndex].elements[elementIndex].matCipele.mainTexture = Resources.Load(pathToResourcesCipele + catArray[categoryIndex].elements[elementIndex].materialID2) as Texture2D;
				}
				if (catArray[categoryIndex].elements[elementIndex].matMajica != null)
				{
					catArray[categoryIndex].elements[elementIndex].matMajica.mainTexture = Resources.Load(pathToResourcesOutFits + catArray[categoryIndex].elements[elementIndex].materialID3) as Texture2D;
				}

			}


			// bojimo element
			if (catArray[categoryIndex].elements[elementIndex].colorable)
			{
				ColorElement(categoryIndex, elementIndex, getCurrentColorIndex(categoryIndex, elementIndex));
			}
			else if (catArray[categoryIndex].elements[elementIndex].coloredDress)
			{
				ColorElement(categoryIndex, elementIndex, getColorIndexForSpecificDress(categoryIndex, elementIndex));
			}
			else
				ColorElementToWhite(categoryIndex, elementIndex);
		}
		// NAOCARE  del za outfit
		else if (categoryIndex == 4)
		{

			// vracanje svih elemenata na false
			for (int i = 0; i < catArray[4].elements.Length; i++)
			{

				for (int j = 0; j < catArray[categoryIndex].elements[i].partsOfCostumes.Length; j++)
				{
					catArray[4].elements[i].partsOfCostumes[j].SetActive(false);
				}
			}

			// aktiviramo deo
			for (int j = 0; j < catArray[categoryIndex].elements[elementIndex].partsOfCostumes.Length; j++)
			{
				catArray[categoryIndex].elements[elementIndex].partsOfCostumes[j].SetActive(true);
			}
		}
		// FRIZURA  del za outfit
		else if (categoryIndex == 5)
		{

			// vracanje svih elemenata na false
			for (int i = 0; i < catArray[5].elements.Length; i++)
			{

				for (int j = 0; j < catArray[categoryIndex].elements[i].partsOfCostumes.Length; j++)
				{
					catArray[5].elements[i].partsOfCostumes[j].SetActive(false);
				}
			}

			// aktiviramo deo
			for (int j = 0; j < catArray[categoryIndex].elements[elementIndex].partsOfCostumes.Length; j++)
			{
				catArray[categoryIndex].elements[elementIndex].partsOfCostumes[j].SetActive(true);
				if (catArray[categoryIndex].elements[elementIndex].matFrizura != null)
				{
					catArray[categoryIndex].elements[elementIndex].matFrizura.mainTexture = Resources.Load(pathToResourcesFrizure + catArray[categoryIndex].elements[elementIndex].materialID4) as Texture2D;
				}
			}
		}
	}

	/// <summary>
	/// Previews eyes or fur. Committed eye and fur textures are restored and clothing is rebuilt
	/// from committed state first, so the previewed texture applied last wins and any unsaved
	/// clothing preview is dropped.
	/// </summary>
	public void ViewElementMaterialObject(int categoryIndex, int elementIndex)
	{
        VratiPrethodnoKrznoIOci(); 
		ResetOtherParts();

		// fursati delovi - biraju se celi skinovi telo glava
		if (catArray[categoryIndex].categoryType == Category.Type.Furs)
		{
			avatarMatGlava.mainTexture = Resources.Load(pathToResourcesFursGlava + catArray[categoryIndex].elements[elementIndex].materialID) as Texture2D;
			avatarMatGlava3.mainTexture = Resources.Load(pathToResourcesFursGlava + catArray[categoryIndex].elements[elementIndex].materialID) as Texture2D;
			avatarMatGlava2.SetTexture("_MainTex", Resources.Load(pathToResourcesFursGlava + catArray[categoryIndex].elements[elementIndex].materialID) as Texture2D);

			avatarMatTelo.mainTexture = Resources.Load(pathToResourcesFursTelo + catArray[categoryIndex].elements[elementIndex].materialID2) as Texture2D;

		}
		// delovi za promenu boje zenica
		else if (catArray[categoryIndex].categoryType == Category.Type.EyeColor)
		{
			
			eyesMat.mainTexture = Resources.Load(pathToResourcesEyes + catArray[categoryIndex].elements[elementIndex].materialID) as Texture2D;
		}
	}

	/// <summary>
	/// Previews a costume: hides every part of categories 2 to 5, shows the chosen costume, resets
	/// its dress tint to white, then reloads textures. costumeSelected still reflects the committed
	/// mode here, so when an outfit is committed the dress texture is taken from the outfit folder.
	/// </summary>
	public void ViewElementCostumeObject(int categoryIndex, int elementIndex)
	{
        VratiPrethodnoKrznoIOci();

		// iskljuci sve na jednom mestu
		for (int i = 0; i < catArray[3].elements.Length; i++)
		{
			for (int j = 0; j < catArray[3].elements[i].partsOfCostumes.Length; j++)
			{
				catArray[3].elements[i].partsOfCostumes[j].SetActive(false);
			}
		}
		for (int i = 0; i < catArray[4].elements.Length; i++)
		{
			for (int j = 0; j < catArray[4].elements[i].partsOfCostumes.Length; j++)
			{
				catArray[4].elements[i].partsOfCostumes[j].SetActive(false);
			}
		}
		for (int i = 0; i < catArray[5].elements.Length; i++)
		{
			for (int j = 0; j < catArray[5].elements[i].partsOfCostumes.Length; j++)
			{
				catArray[5].elements[i].partsOfCostumes[j].SetActive(false);
			}
		}
		for (int i = 0; i < catArray[2].elements.Length; i++)
		{
			for (int j = 0; j < catArray[2].elements[i].partsOfCostumes.Length; j++)
			{
				catArray[2].elements[i].partsOfCostumes[j].SetActive(false);
			}
		}

		// kostim
		if (categoryIndex == 2)
		{
			for (int j = 0; j < catArray[categoryIndex].elements[elementIndex].partsOfCostumes.Length; j++)
			{
				catArray[categoryIndex].elements[elementIndex].partsOfCostumes[j].SetActive(true);
			}
			ColorElementToWhite(categoryIndex, elementIndex);
		}

		// pozivamo promenu materijala ukoliko postoji promena
		if (catArray[categoryIndex].elements[elementIndex].hasDiferentStyles)
		{
			if (catArray[categoryIndex].elements[elementIndex].matHaljina != null)
			{
				if (costumeSelected)
				{
					catArray[categoryIndex].elements[elementIndex].matHaljina.mainTexture = Resources.Load(pathToResourcesCostumes + catArray[categoryIndex].elements[elementIndex].materialID) as Texture2D;
				}
				else
				{
					catArray[categoryIndex].elements[elementIndex].matHaljina.mainTexture = Resources.Load(pathToResourcesOutFits + catArray[categoryIndex].elements[elementIndex].materialID) as Texture2D;
				}
			}
			if (catArray[categoryIndex].elements[elementIndex].matFrizura != null)
			{
				catArray[categoryIndex].elements[elementIndex].matFrizura.mainTexture = Resources.Load(pathToResourcesFrizure + catArray[categoryIndex].elements[elementIndex].materialID4) as Texture2D;
			}
			if (catArray[categoryIndex].elements[elementIndex].matCipele != null)
			{
				catArray[categoryIndex].elements[elementIndex].matCipele.mainTexture = Resources.Load(pathToResourcesCipele + catArray[categoryIndex].elements[elementIndex].materialID2) as Texture2D;
			}
			if (catArray[categoryIndex].elements[elementIndex].matMajica != null)
			{
				catArray[categoryIndex].elements[elementIndex].matMajica.mainTexture = Resources.Load(pathToResourcesOutFits + catArray[categoryIndex].elements[elementIndex].materialID3) as Texture2D;
			}

		}
	}

	// return default colorIndex for element
	public int getDefaultColorIndex(int categoryIndex, int elementIndex)
	{
		// Reads the serialized default; nothing in this class writes it.
		return catArray[categoryIndex].elements[elementIndex].defaultColorIndex;
	}


	public bool ReturnIsColorableElement()
	{
		// Reads the current flag of the current category; for categories 0 and 1 with no current
		// element getCurrentElementIndex yields 1000.
		return catArray[getCurrentCategoryIndex()].elements[getCurrentElementIndex(getCurrentCategoryIndex())].colorable;
	}

	// reset obojeni element
	public void ColorElementToWhite(int categoryIndex, int elementIndex)
	{
		// Only matHaljina is reset; the other materials keep whatever color they have.
		if (catArray[categoryIndex].elements[elementIndex].matHaljina != null)
		{
			catArray[categoryIndex].elements[elementIndex].matHaljina.color = Color.white;
		}
	}

	public int getCurrentCategoryIndex()
	{
		return currentCategoryIndex;
	}

	/// <summary>
	/// Tints the dress material only for OutFits categories; for other types the call does nothing.
	/// palletteColorIndex must lie within palette.list. Colorable and coloredDress elements receive
	/// the same palette entry, any other element is reset to white.
	/// </summary>
	public void ColorElement(int categoryIndex, int elementIndex, int palletteColorIndex)
	{
		// obezbediti da se boja OUTFITU
		if (catArray[categoryIndex].categoryType == Category.Type.OutFits)
		{

			// custom obojiv element
			if (catArray[categoryIndex].elements[elementIndex].colorable)
			{

				catArray[categoryIndex].elements[elementIndex].matHaljina.color = palette.list[palletteColorIndex];
			}
			else if (catArray[categoryIndex].elements[elementIndex].coloredDress)
			{
				catArray[categoryIndex].elements[elementIndex].matHaljina.color = palette.list[palletteColorIndex];
			}
			else
			{
				ColorElementToWhite(categoryIndex, elementIndex);
			}

		}
	}

	public int getCurrentColorIndex(int categoryIndex, int elementIndex)
	{
		return catArray[categoryIndex].elements[elementIndex].currentColorIndex;
	}

	public int getColorIndexForSpecificDress(int categoryIndex, int elementIndex)
	{
		return catArray[categoryIndex].elements[elementIndex].colorIndexSpecificDress;
	}

	/// <summary>
	/// Keeps the index in memory and writes it under "colorActiveCharacterC" + category + "E" +
	/// element, for example "colorActiveCharacterC3E7" for category 3, element 7. PlayerPrefs.Save
	/// is not called here; SetOnEnd saves.
	/// </summary>
	public void setCurrentColorIndex(int categoryIndex, int elementIndex, int colorIndex)
	{
		catArray[categoryIndex].elements[elementIndex].currentColorIndex = colorIndex;
		PlayerPrefs.SetInt("colorActiveCharacterC" + categoryIndex + "E" + elementIndex, colorIndex);
	}

	public int getColorPaletteLengthForCurrentElement(int elementIndex)
	{
        // This getter and the two below ignore their argument and return the length of the shared
        // palette.
        return palette.list.Length;
	}

	public int getColorPaletteLengthForNextElement(int categoryIndex)
	{
		return palette.list.Length;
	}

	public int getColorPaletteLengthForPreviousElement(int categoryIndex)
	{
		return palette.list.Length;
	}
	/// <summary>
	/// Browsing cursor: the next and previous values hold the sortEl to look up on the following
	/// call, the final values hold the last element index found, and the lastCategory fields record
	/// which category the cursor belongs to. A value of -1 forces reseeding from the current
	/// element, as done by ResetujeIndekse and SetOnEnd.
	/// </summary>
	int nextElementIndex;
	int finalNextElementIndex;
	int lastCategoryNext = -1;
	int lastCategoryPrev = -1;

	int prevElementIndex;
	int finalPrevElementIndex;

	public void ResetujeIndekse()
	{
		lastCategoryNext = -1;
		lastCategoryPrev = -1;
	}

	/// <summary>
	/// Returns the array index of the element whose sortEl follows the cursor, wrapping at the end.
	/// Example with five elements and the current one at sortEl 4: the seed is 5, which exceeds 4
	/// and wraps to 0; if the element with sortEl 0 sits at index 2, index 2 is returned and the
	/// cursor becomes 1. In category 2, wrapping and seeding both go to 1, so sortEl 0 is never
	/// reached by stepping.
	/// </summary>
	public int getNextElementIndex(int categoryIndex)
	{
		if (lastCategoryNext != categoryIndex)
		{

			// dodavanje jedinice zato sto ovaj element se nalazi na nultoj poziciji kod izbora pola i vec je unesen
			Debug.Log("Menja se kategorija next na : " + categoryIndex);
			lastCategoryNext = categoryIndex;
			// poseban slucaj za fizuer - preskakanje nultog elementa
			if (categoryIndex == 2)
			{
				nextElementIndex = catArray[categoryIndex].elements[getCurrentElementIndex(categoryIndex)].sortEl;
				if (nextElementIndex == 0)
				{
					nextElementIndex = 1;
				}
				else
				{
					nextElementIndex++;
				}
			}
			else
			{
				nextElementIndex = catArray[categoryIndex].elements[getCurrentElementIndex(categoryIndex)].sortEl;
				nextElementIndex++;
			}
		}

		if (nextElementIndex > catArray[categoryIndex].elements.Length - 1)
		{
			// priliz na iduci element je veci od brojaa elemenata, onda reset na nultu ili prvu (0,1) vrednost
			if (categoryIndex == 2)
			{
				nextElementIndex = 1;
			}
			else
			{
				nextElementIndex = 0;
			}
		}


		// prolaz kroz elementse da bi se ustanovio indeks prethodnika nove sort promenljive
		for (int i = 0; i < catArray[categoryIndex].elements.Length; i++)
		{
			if (catArray[categoryIndex].elements[i].sortEl == nextElementIndex)
			{
				finalNextElementIndex = i;
				break;
			}


		}

		// Advances the cursor from the found element's sortEl, so repeated calls keep stepping
		// without reading the current flag again.
		nextElementIndex = catArray[categoryIndex].elements[finalNextElementIndex].sortEl;
		nextElementIndex++;

		return finalNextElementIndex;
	}

	/// <summary>
	/// Mirror of getNextElementIndex, stepping back through sortEl. In category 2, values at or
	/// below 0 wrap to Length-1, so sortEl 0 is skipped: with six elements and the current at
	/// sortEl 1, the cursor becomes 0, then wraps to 5. Other categories wrap only below 0, so
	/// sortEl 0 maps to -1 and then to Length-1.
	/// </summary>
	public int getPreviousElementIndex(int categoryIndex)
	{
		if (lastCategoryPrev != categoryIndex)
		{

			// dodavanje jedinice zato sto ovaj element se nalazi na nultoj poziciji kod izbora pola i vec je unesen
			Debug.Log("Menja se kategorija prev na : " + categoryIndex);
			lastCategoryPrev = categoryIndex;
			// poseban slucaj za fizuer - preskakanje nultog elementa
			if (categoryIndex == 2)
			{
				prevElementIndex = catArray[categoryIndex].elements[getCurrentElementIndex(categoryIndex)].sortEl;
				if (prevElementIndex == 0)
				{
					prevElementIndex = catArray[categoryIndex].elements.Length - 1;
				}
				else
				{
					prevElementIndex--;
				}
			}
			else
			{
				prevElementIndex = catArray[categoryIndex].elements[getCurrentElementIndex(categoryIndex)].sortEl;
				prevElementIndex--;
			}
		}
		if (categoryIndex == 2)
		{

			if (prevElementIndex <= 0)
			{
				// priliz na iduci element je veci od broja elemenata, onda reset na nultu ili prvu (0,1) vrednost

				prevElementIndex = catArray[categoryIndex].elements.Length - 1;
			}
		}
		else
		{
			if (prevElementIndex < 0)
			{
				// priliz na iduci element je veci od broja elemenata, onda reset na nultu ili prvu (0,1) vrednost

				prevElementIndex = catArray[categoryIndex].elements.Length - 1;
			}
		}




		// prolaz kroz elementse da bi se ustanovio indeks prethodnika nove sort promenljive
		for (int i = 0; i < catArray[categoryIndex].elements.Length; i++)
		{
			if (catArray[categoryIndex].elements[i].sortEl == prevElementIndex)
			{
				finalPrevElementIndex = i;
				break;
			}

		}

		prevElementIndex = catArray[categoryIndex].elements[finalPrevElementIndex].sortEl;
		prevElementIndex--;

		return finalPrevElementIndex;
	}

	// vraca paletu boja za element
	public Color[] getColorsForElement(int categoryIndex, int elementIndex)
	{
		// Copies the whole shared palette into a new array; elementIndex only reaches the length
		// getter, which ignores it.
		Color[] colors = new Color[getColorPaletteLengthForCurrentElement(elementIndex)];
		for (int i = 0; i < getColorPaletteLengthForCurrentElement(elementIndex); i++)
		{
			colors[i] = palette.list[i];
		}
		return colors;
	}


	// vraca da li se na trenutni element dobija od dnevnih poklona, da mozemo proveriti da se ne moze biter vise puta dnevni poklon
	private bool IsElementGetNotOnLevel(int cat, int index)
	{
		// True for unlock types granted outside level progression: the three chests, both install
		// bonuses and the Day5 to Day30 rewards.
		if (catArray[cat].elements[index].tipOtklj == Konstante.DayType.Chest1 || catArray[cat].elements[index].tipOtklj == Konstante.DayType.Chest2 ||
				catArray[cat].elements[index].tipOtklj == Konstante.DayType.Chest3 ||
				catArray[cat].elements[index].tipOtklj == Konstante.DayType.InstallGame1 ||
				catArray[cat].elements[index].tipOtklj == Konstante.DayType.InstallGame2 ||
				catArray[cat].elements[index].tipOtklj == Konstante.DayType.Day5 ||
				catArray[cat].elements[index].tipOtklj == Konstante.DayType.Day10 ||
				catArray[cat].elements[index].tipOtklj == Konstante.DayType.Day15 ||
				catArray[cat].elements[index].tipOtklj == Konstante.DayType.Day20 ||
				catArray[cat].elements[index].tipOtklj == Konstante.DayType.Day25 ||
				catArray[cat].elements[index].tipOtklj == Konstante.DayType.Day30)
		{

			return true;
		}

		return false;
	}

	//View the first new element ... Only New!
	public void ViewNextNewElement(int categoryIndex)
	{
		// Previews the first element in array order with boolNew set, clearing that flag; does
		// nothing when none is new.
		for (int i = 0; i < catArray[categoryIndex].elements.Length; i++)
		{

			if (catArray[categoryIndex].elements[i].boolNew)
			{
				catArray[categoryIndex].elements[i].boolNew = false;
				ViewElement(categoryIndex, i);
				break;
			}
		}
	}

	//uzima prvi neviden element sa trenutnog nivoa ili ispod
	//za kovcege
	public void ViewNextUnseenElement(int categoryIndex)
	{
		// Applies the same unseen rule as getUnseenElements and previews the first match;
		// ViewElement may then mark it seen.
		for (int i = 0; i < catArray[categoryIndex].elements.Length; i++)
		{
			if (catArray[categoryIndex].elements[i].seen == false && Konstante.magazineLevel >= catArray[categoryIndex].elements[i].unlockAtLvl && catArray[categoryIndex].elements[i].unlockAtLvl >= 1)
			{
				ViewElement(categoryIndex, i);
				break;
			}
			else if (catArray[categoryIndex].elements[i].unlockAtLvl == 0 && catArray[categoryIndex].elements[i].seen == false && catArray[categoryIndex].elements[i].bought == true)
			{
				ViewElement(categoryIndex, i);
				break;
			}
		}
	}


	public void ViewNextElement(int categoryIndex)
	{
		// Only previews; the step is not committed until SetActiveDataForCategory or BuyItem runs.
		ViewElement(categoryIndex, getNextElementIndex(categoryIndex));
	}

	public void ViewPrevElement(int categoryIndex)
	{
		ViewElement(categoryIndex, getPreviousElementIndex(categoryIndex));
	}

	public void SetItemsUnlocked(Konstante.DayType kojiDan)
	{
		// Marks every element, in every category, with the given unlock type as bought, then
		// writes all bought arrays. PlayerPrefs.Save is left to a later SetOnEnd.
		for (int i = 0; i < catArray.Length; i++)
		{
			for (int j = 0; j < catArray[i].elements.Length; j++)
			{
				if (catArray[i].elements[j].tipOtklj == kojiDan)
				{
					catArray[i].elements[j].bought = true;
				}
			}
		}
		SetBoughtElements();
	}

	public void UnlockAllItems()
	{
		// Marks every element bought and writes the bought arrays, without calling
		// PlayerPrefs.Save.
		for (int i = 0; i < catArray.Length; i++)
		{
			for (int j = 0; j < catArray[i].elements.Length; j++)
			{

				catArray[i].elements[j].bought = true;

			}

		}
		SetBoughtElements();
	}

	public void LockAllItems()
	{
		// Clears bought on every element except the active ones; the change is not written to
		// PlayerPrefs here.
		for (int i = 0; i < catArray.Length; i++)
		{
			for (int j = 0; j < catArray[i].elements.Length; j++)
			{
				if (catArray[i].elements[j].active == false)
				{
					catArray[i].elements[j].bought = false;
				}
			}
		}
	}

	public int getCurrentElementIndex(int categoryIndex)
	{
		// Returns the first element flagged current. With none, categories 2 and up fall back to
		// 0, while 0 and 1 return the 1000 sentinel, which ViewElement and SetActiveProp treat
		// specially.
		for (int i = 0; i < catArray[categoryIndex].elements.Length; i++)
		{

			if (catArray[categoryIndex].elements[i].current)
			{
				return i;
			}

		}

		// ako je kategorija za fiksiranje boja zenica..- boja deskle/uglovi kaveza, pod, zid, povez oko usta
		// ako je kategirija za outife promenljiva se ne menja posto nikad nije vracence na stnadartnu jer nema unseta nikada svaka se kupuje je odvojena promenldiva
		if (categoryIndex >= 2)
		{
			return 0;
		}

		// 1000 se vraca kao nemoguci indeks da bi se neko radnje ignorisale kao sto je inace podesavanje dress up delova koji su bili skinuti tj nisu nitni selektovani 
		return 1000;
	}

	public int getActiveElementIndex(int categoryIndex)
	{
		// Same lookup on the active flag with the same fallbacks: 0 for categories 2 and up, 1000
		// for categories 0 and 1.
		for (int i = 0; i < catArray[categoryIndex].elements.Length; i++)
		{
			if (catArray[categoryIndex].elements[i].active)
			{
				return i;
			}

		}
		// ako je kategorija za fiksiranje boja zenica..
		// ako je kategorija za outite promenljiva se ne menja posto nikad nije vracana na standardnu jer nema unseta nikada svaka se kupuje je odvojena promenljiva
		if (categoryIndex >= 2)
		{
			return 0;
		}

		// 1000 se vraca kao nemoguci indeks da bi se neko radnje ignorisale kao sto je inace podesavanje dress up delova koji su bili skinuti tj nisu nitni selektovani 
		return 1000;
	}

	/// <summary>
	/// Commits the previewed element of a category. Committing an outfit, glasses or hair clears
	/// the saved and active costume; committing a costume clears categories 3, 4 and 5.
	/// costumeSelected is not changed here, and SetActiveProp marks a costume active only when it
	/// is true, so callers must set the mode before committing category 2.
	/// </summary>
	public void SetActiveDataForCategory(int categoryIndex)
	{
		Debug.Log("Zobe SetActiveDataForCategory - kad se kupi nesto ili vec kupljeno: " + categoryIndex);

		//resetovanje elemenata pod jedne kategorije, tj kad se kupi outfit resetika se kostim na no kostim i frizura i naocare na svoje clear kao i kad se kupuje normalan komad iz kostima, onda se resetuje outfit na no outfit position
		if (categoryIndex == 3 || categoryIndex == 4 || categoryIndex == 5)
		{
			//set na 1000 je da nista ne bude aktiviran da bi se obezbedilo da frizura i napraveni delovi budu uvek aktivni dok se ne selektuje kostim
			PlayerPrefs.SetInt("characterActive" + 2, 0);
			SetActiveProp(2, 1000);
		}
		else if (categoryIndex == 2)
		{
			//set na 1000 je da nista ne bude aktiviran da bi se obezbedilo da frizura i napraveni delovi budu uvek aktivni dok se ne selektuje outfit
			PlayerPrefs.SetInt("characterActive" + 3, 0);
			PlayerPrefs.SetInt("characterActive" + 4, 0);
			PlayerPrefs.SetInt("characterActive" + 5, 0);

			SetActiveProp(3, 1000);
			SetActiveProp(4, 1000);
			SetActiveProp(5, 1000);
		}

		// Saves the current element under "characterActive" plus the category index; the value is
		// read back by GetActiveData.
		PlayerPrefs.SetInt("characterActive" + categoryIndex, getCurrentElementIndex(categoryIndex));

		//ukoliko je isprobana boja za prom. m ID je , onda se iscitava boja sa tim indeksom i cuva kao aktivna tj kupljena i trajna za tu boju
		if (catArray[categoryIndex].categoryType == Category.Type.OutFits)
		{
			PlayerPrefs.SetInt("colorActiveCharacterC" + categoryIndex + "E" + getCurrentElementIndex(categoryIndex), catArray[categoryIndex].elements[getCurrentElementIndex(categoryIndex)].currentColorIndex);
		}

		// The view is rebuilt from the choice just committed above, which SetElement also marks
		// active.
		SetElement(categoryIndex, getCurrentElementIndex(categoryIndex));
	}

	/// <summary>
	/// Draws first, then moves the active flag, so the redraw inside ViewElement still sees the
	/// previous active flags for this category.
	/// </summary>
	public void SetElement(int categoryIndex, int elementIndex)
	{
		ViewElement(categoryIndex, elementIndex);
		SetActiveProp(categoryIndex, elementIndex);
	}

	/// <summary>
	/// Clears active across the category, then sets one element. The 1000 sentinel leaves the
	/// category with none active, and a costume is marked active only in costume mode.
	/// </summary>
	public void SetActiveProp(int categoryIndex, int elementIndex)
	{

		for (int i = 0; i < catArray[categoryIndex].elements.Length; i++)
		{
			catArray[categoryIndex].elements[i].active = false;
		}
		if (elementIndex != 1000 && categoryIndex != 2)
		{
			catArray[categoryIndex].elements[elementIndex].active = true;
		}
		else if (elementIndex != 1000 && categoryIndex == 2 && costumeSelected)
		{
			catArray[categoryIndex].elements[elementIndex].active = true;
		}
	}

	/// <summary>
	/// Restores the committed look on enable. Costume mode is taken from the saved category 2 index
	/// being non-zero. Categories are replayed from last to first, so clothing is marked active
	/// before the eye and fur views run ResetOtherParts. Without a saved key, the serialized active
	/// element is used, and currentCategoryIndex ends at 0.
	/// </summary>
	public void GetActiveData()
	{
		// prvo ispitivanje da li GetActiveData po prvi put povezan sobom koji obuhvata outfitakive ili kostimaktive
		int aktivanKostim = PlayerPrefs.GetInt("characterActive" + 2, 0);
		if (aktivanKostim != 0)
		{
			costumeSelected = true;
		}
		else
		{
			costumeSelected = false;
		}
		Debug.Log("GetActiveData dressup-Kostim na ulazu: " + costumeSelected);

		for (int i = catArray.Length - 1; i >= 0; i--)
		{

			SetElement(i, PlayerPrefs.GetInt("characterActive" + i, getActiveElementIndex(i)));
		}

		SetNewElementsBadgeMainInterface();
	}

	// reset categoriju
	public void ResetCategory(int categoryIndex)
	{
		// Only logs the category; no state changes.
		Debug.Log("ResetCategory " + categoryIndex);
	}

	// Returns element name
	public string GetElementName(int categoryIndex, int elementIndex)
	{
		// Looks up the name through the localization component by the element's localizationIndex.
		return dressLocalization.VratiMiTekstBezEntera(catArray[categoryIndex].elements[elementIndex].localizationIndex);
	}

	public string GetCurrentElementName()
	{
		return dressLocalization.VratiMiTekstBezEntera(catArray[getCurrentCategoryIndex()].elements[getCurrentElementIndex(getCurrentCategoryIndex())].localizationIndex);
	}

	public bool IsCurrentElementSelected()
	{
		// True when the previewed element is also the committed one.
		if (catArray[getCurrentCategoryIndex()].elements[getCurrentElementIndex(getCurrentCategoryIndex())].active)
		{
			return true;
		}
		else
		{
			return false;
		}
	}

	// ne sme da se proverava IsCurrentElementSelected koji je kod Locked - to su veoma bitne logike - sigurno morali da se promene u zavisnosti od sobe koja se posmatra
	public bool IsCurrentElementLocked()
	{




		// Not locked once the level is reached. Above the level, an unbought premium element, a
		// negative price or a bought element also count as unlocked. Example: magazineLevel 3,
		// element level 5, price 100, not premium, not bought: locked.
		if (catArray[getCurrentCategoryIndex()].elements[getCurrentElementIndex(getCurrentCategoryIndex())].unlockAtLvl <= Konstante.magazineLevel)
		{
			return false;

		}
		else
		{
			if (catArray[getCurrentCategoryIndex()].elements[getCurrentElementIndex(getCurrentCategoryIndex())].premium && catArray[getCurrentCategoryIndex()].elements[getCurrentElementIndex(getCurrentCategoryIndex())].bought == false)
			{
				return false;
			}
			else if (catArray[getCurrentCategoryIndex()].elements[getCurrentElementIndex(getCurrentCategoryIndex())].price < 0 || catArray[getCurrentCategoryIndex()].elements[getCurrentElementIndex(getCurrentCategoryIndex())].bought)
			{

				return false;
			}

			return true;
		}
	}

	// ovo je za element koji se nalazi u ormanu - koji se otkljuauju sa gemovima, zlatom iliiii za placene stvari koje su izvan arcusa
	public bool IsCurrentElementSelect()
	{
		//koji nisu za hacking, mg level tj sadrze ga u arcusu
		if (catArray[getCurrentCategoryIndex()].elements[getCurrentElementIndex(getCurrentCategoryIndex())].unlockAtLvl <= Konstante.magazineLevel && catArray[getCurrentCategoryIndex()].elements[getCurrentElementIndex(getCurrentCategoryIndex())].unlockAtLvl != 0 && catArray[getCurrentCategoryIndex()].elements[getCurrentElementIndex(getCurrentCategoryIndex())].tipOtklj != Konstante.DayType.Video)
		{
			//premium - za premium
			if (catArray[getCurrentCategoryIndex()].elements[getCurrentElementIndex(getCurrentCategoryIndex())].premium && Konstante.fullGame == false)
			{
				// Within the level-gated branch (1 <= unlockAtLvl <= magazineLevel, not a Video
				// unlock), a premium element is selectable only when Konstante.fullGame is true,
				// and a priced one only once bought. Outside that branch, covering level 0, higher
				// levels and Video items, only bought elements are selectable.
				return false;
			}

			//buyable element

			if (catArray[getCurrentCategoryIndex()].elements[getCurrentElementIndex(getCurrentCategoryIndex())].price > 0 && catArray[getCurrentCategoryIndex()].elements[getCurrentElementIndex(getCurrentCategoryIndex())].bought == false)
			{
				return false;
			}
			return true;
		}
		else
		{
			//izvan arcusa tj. za ogrlice koje su kupljene ili pak mg level 0, lvl 0, bonus installl game, dnevna naknada
			if (catArray[getCurrentCategoryIndex()].elements[getCurrentElementIndex(getCurrentCategoryIndex())].bought == true)
			{
				return true;
			}
		}



		return false;
	}

	public bool IsCurrentElementPremium()
	{
		// Decides by unlock type, not by the premium field: an unbought chest element counts as
		// premium.
		if (catArray[getCurrentCategoryIndex()].elements[getCurrentElementIndex(getCurrentCategoryIndex())].tipOtklj == Konstante.DayType.Chest1 || catArray[getCurrentCategoryIndex()].elements[getCurrentElementIndex(getCurrentCategoryIndex())].tipOtklj == Konstante.DayType.Chest2 || catArray[getCurrentCategoryIndex()].elements[getCurrentElementIndex(getCurrentCategoryIndex())].tipOtklj == Konstante.DayType.Chest3)
		{
			if (catArray[getCurrentCategoryIndex()].elements[getCurrentElementIndex(getCurrentCategoryIndex())].bought == false)
			{
				return true;
			}
		}
		return false;
	}

	public Konstante.DayType tipKovcega()
	{
		// Returns the unlock type of the previewed element as is.
		return catArray[getCurrentCategoryIndex()].elements[getCurrentElementIndex(getCurrentCategoryIndex())].tipOtklj;
	}

	public bool IsCurrentElementForDialyBonus()
	{
		// True only for an unbought element granted by one of the Day5 to Day30 rewards.
		if (catArray[getCurrentCategoryIndex()].elements[getCurrentElementIndex(getCurrentCategoryIndex())].tipOtklj == Konstante.DayType.Day5 || catArray[getCurrentCategoryIndex()].elements[getCurrentElementIndex(getCurrentCategoryIndex())].tipOtklj == Konstante.DayType.Day10 || catArray[getCurrentCategoryIndex()].elements[getCurrentElementIndex(getCurrentCategoryIndex())].tipOtklj == Konstante.DayType.Day15 || catArray[getCurrentCategoryIndex()].elements[getCurrentElementIndex(getCurrentCategoryIndex())].tipOtklj == Konstante.DayType.Day20 || catArray[getCurrentCategoryIndex()].elements[getCurrentElementIndex(getCurrentCategoryIndex())].tipOtklj == Konstante.DayType.Day25 || catArray[getCurrentCategoryIndex()].elements[getCurrentElementIndex(getCurrentCategoryIndex())].tipOtklj == Konstante.DayType.Day30)
		{
			if (catArray[getCurrentCategoryIndex()].elements[getCurrentElementIndex(getCurrentCategoryIndex())].bought == false)
			{
				return true;
			}
		}
		return false;
	}

	public bool IsCurrentElementForInstallGame()
	{
		// True only for an unbought element granted by one of the two install bonuses.
		if (catArray[getCurrentCategoryIndex()].elements[getCurrentElementIndex(getCurrentCategoryIndex())].tipOtklj == Konstante.DayType.InstallGame1 || catArray[getCurrentCategoryIndex()].elements[getCurrentElementIndex(getCurrentCategoryIndex())].tipOtklj == Konstante.DayType.InstallGame2)
		{
			if (catArray[getCurrentCategoryIndex()].elements[getCurrentElementIndex(getCurrentCategoryIndex())].bought == false)
			{
				return true;
			}
		}
		return false;
	}

	public bool IsCurrentElementForVideo()
	{
		// True only for an unbought Video element whose unlock level has been reached.
		if (catArray[getCurrentCategoryIndex()].elements[getCurrentElementIndex(getCurrentCategoryIndex())].tipOtklj == Konstante.DayType.Video)
		{
			if (catArray[getCurrentCategoryIndex()].elements[getCurrentElementIndex(getCurrentCategoryIndex())].bought == false && catArray[getCurrentCategoryIndex()].elements[getCurrentElementIndex(getCurrentCategoryIndex())].unlockAtLvl <= Konstante.magazineLevel)
			{
				return true;
			}
		}
		return false;
	}

	//za dressup odeljak samo da se proverava da nije kupljen
	public bool IsCurrentElementForStones()
	{
		// True for an unbought element from one of the four collection types or the
		// BlackandWhiteFur type.
		if (catArray[getCurrentCategoryIndex()].elements[getCurrentElementIndex(getCurrentCategoryIndex())].tipOtklj == Konstante.DayType.ColecctSweetheart ||
		   catArray[getCurrentCategoryIndex()].elements[getCurrentElementIndex(getCurrentCategoryIndex())].tipOtklj == Konstante.DayType.ColecctGiggly ||
		   catArray[getCurrentCategoryIndex()].elements[getCurrentElementIndex(getCurrentCategoryIndex())].tipOtklj == Konstante.DayType.ColecctDiva ||
		   catArray[getCurrentCategoryIndex()].elements[getCurrentElementIndex(getCurrentCategoryIndex())].tipOtklj == Konstante.DayType.ColecctPrincess ||
		   catArray[getCurrentCategoryIndex()].elements[getCurrentElementIndex(getCurrentCategoryIndex())].tipOtklj == Konstante.DayType.BlackandWhiteFur)
		{
			if (catArray[getCurrentCategoryIndex()].elements[getCurrentElementIndex(getCurrentCategoryIndex())].bought == false)
			{
				return true;
			}
		}
		return false;
	}

	public bool IsCurrentElementBuyable()
	{

		// Purchasable with the regular price: positive price, not bought, level reached, and
		// neither a Diamonds nor a Video unlock.
		if (catArray[getCurrentCategoryIndex()].elements[getCurrentElementIndex(getCurrentCategoryIndex())].price > 0 && catArray[getCurrentCategoryIndex()].elements[getCurrentElementIndex(getCurrentCategoryIndex())].bought == false && catArray[getCurrentCategoryIndex()].elements[getCurrentElementIndex(getCurrentCategoryIndex())].unlockAtLvl <= Konstante.magazineLevel && catArray[getCurrentCategoryIndex()].elements[getCurrentElementIndex(getCurrentCategoryIndex())].tipOtklj != Konstante.DayType.Diamonds && catArray[getCurrentCategoryIndex()].elements[getCurrentElementIndex(getCurrentCategoryIndex())].tipOtklj != Konstante.DayType.Video)
		{
			return true;
		}
		return false;
	}

	public bool IsCurrentElementBuyableForDiamonds()
	{

		// Same conditions as IsCurrentElementBuyable, but only for Diamonds unlocks.
		if (catArray[getCurrentCategoryIndex()].elements[getCurrentElementIndex(getCurrentCategoryIndex())].price > 0 && catArray[getCurrentCategoryIndex()].elements[getCurrentElementIndex(getCurrentCategoryIndex())].bought == false && catArray[getCurrentCategoryIndex()].elements[getCurrentElementIndex(getCurrentCategoryIndex())].unlockAtLvl <= Konstante.magazineLevel && catArray[getCurrentCategoryIndex()].elements[getCurrentElementIndex(getCurrentCategoryIndex())].tipOtklj == Konstante.DayType.Diamonds)
		{
			return true;
		}
		return false;
	}



	public void SetCurrentElementBought()
	{
		// Marks the previewed element bought and saves through SetOnEnd, which also resets the
		// browsing cursor.
		catArray[getCurrentCategoryIndex()].elements[getCurrentElementIndex(getCurrentCategoryIndex())].bought = true;
		SetOnEnd();
	}

	public int getCurrentElementPrice()
	{
		return catArray[getCurrentCategoryIndex()].elements[getCurrentElementIndex(getCurrentCategoryIndex())].price;
	}

	public int getCurrentElementUnlockLvl()
	{
		return catArray[getCurrentCategoryIndex()].elements[getCurrentElementIndex(getCurrentCategoryIndex())].unlockAtLvl;
	}

	public void UnlockAllUntilLvl(int lvl)
	{

	}

	public void GetNotSeenObj()
	{
		for (int i = 0; i < catArray.Length; i++)
		{
			// PlayerPrefsX supplies the stored array, or false-filled defaults of the category's
			// length. A stored array shorter than the category leaves its extra elements unseen.
			var tempArray = PlayerPrefsX.GetBoolArray("characterSeen" + i, false, catArray[i].elements.Length);
			for (int j = 0; j < catArray[i].elements.Length; j++)
			{
				if (j < tempArray.Length)
				{
					// Only true values are copied, so a stored false never clears a seen flag
					// already set on the element.
					if (tempArray[j])
						catArray[i].elements[j].seen = tempArray[j];
				}
				else
				{
					catArray[i].elements[j].seen = false;
				}
			}
		}
	}

	public void SetNotSeenObj()
	{
		for (int i = 0; i < catArray.Length; i++)
		{
			// Snapshots every element's seen flag; the array length follows the current element
			// count.
			bool[] tempArray = new bool[catArray[i].elements.Length];
			for (int j = 0; j < catArray[i].elements.Length; j++)
			{
				tempArray[j] = catArray[i].elements[j].seen;
			}
			PlayerPrefsX.SetBoolArray("characterSeen" + i, tempArray);
		}
	}

	private void SetBoughtElements()
	{
		for (int i = 0; i < catArray.Length; i++)
		{
			bool[] tempArray = new bool[catArray[i].elements.Length];
			for (int j = 0; j < catArray[i].elements.Length; j++)
			{
				// Saves every bought flag per category; PlayerPrefs.Save is only called by
				// SetOnEnd.
				tempArray[j] = catArray[i].elements[j].bought;
			}
			PlayerPrefsX.SetBoolArray("boughtCharacter" + i, tempArray);
		}
	}

	private void GetBoughtElements()
	{
		for (int i = 0; i < catArray.Length; i++)
		{
			var tempArray = PlayerPrefsX.GetBoolArray("boughtCharacter" + i, false, catArray[i].elements.Length);
			for (int j = 0; j < catArray[i].elements.Length; j++)
			{
				if (j < tempArray.Length)
				{
					// Unlike the seen load, false values are copied too, so stored data overrides
					// serialized bought flags for every element it covers.
					catArray[i].elements[j].bought = tempArray[j];
				}
			}
		}
	}



	/// <summary>
	/// Set in Start unless FaceBookSoba is true; OnApplicationPause checks it.
	/// </summary>
	bool pauzaDozvoljena;

	void Awake()
	{

		


	}
	void Start()
	{
		if (FaceBookSoba)
			return;
		pauzaDozvoljena = true;
	}

	/// <summary>
	/// Order matters: seen and bought flags are loaded before GetActiveData replays choices and
	/// refreshes the badge, which counts unseen and bought elements.
	/// </summary>
	void OnEnable()
	{
		if (FaceBookSoba)
			return;
		Debug.Log("****************** on enable dress character Logic *****************");

		GetNotSeenObj();
		GetBoughtElements();
		GetActiveData();
	}

	void CheckIfExternalGamesInstalled()
	{
		if (GameObject.Find("Komunikacija") == null)
		{
		}

	}
	/// <summary>
	/// Resets the browsing cursor so the next step reseeds from the current element, writes the
	/// seen and bought arrays, then flushes PlayerPrefs to disk.
	/// </summary>
	public void SetOnEnd()
	{

		lastCategoryNext = -1;
		lastCategoryPrev = -1;
		SetNotSeenObj();
		SetBoughtElements();
		PlayerPrefs.Save();
	}






	void ReorderElements()
	{
		//redosled frizura
		int[] orderKrznoGlava = new int[] { 0, 5, 9, 13, 18, 25, 1, 2, 3, 4, 20, 22, 23, 27, 30, 6, 7, 24, 16, 19, 17, 14, 8, 10, 29, 28, 26, 15, 11, 12, 21 };

		// Each category is rebuilt as a permutation: new position i receives the element from old
		// position order[i]. The first loop runs to the category's length and the second to the
		// order array's length, so each table must have exactly one entry per element.
		List<Element> ListKrzno = new List<Element>();

		for (int i = 0; i < catArray[1].elements.Length; i++)
		{
			ListKrzno.Add(catArray[1].elements[orderKrznoGlava[i]]);
		}

		for (int i = 0; i < orderKrznoGlava.Length; i++)
		{
			catArray[1].elements[i] = ListKrzno[i];
		}

		int[] orderKrznoDevojcice = new int[] { 0, 1, 2, 3, 7, 6, 8, 4, 9, 10, 11, 12, 13, 14, 15, 5, 16, 17, 18, 19, 20, 21, 22, 23, 24, 25, 26, 27 };

		List<Element> ListKrznoDevojcice = new List<Element>();

		for (int i = 0; i < catArray[0].elements.Length; i++)
		{
			ListKrznoDevojcice.Add(catArray[0].elements[orderKrznoDevojcice[i]]);
		}

		for (int i = 0; i < orderKrznoDevojcice.Length; i++)
		{
			catArray[0].elements[i] = ListKrznoDevojcice[i];
		}

		int[] orderIzgleda = new int[] { 0, 30, 28, 34, 40, 44, 48, 1, 2, 3, 32, 37, 27, 4, 5, 31, 35, 29, 6, 8, 33, 36, 7, 9, 10, 38, 39, 41, 43, 11, 13, 12, 42, 14, 45, 21, 16, 17, 18, 19, 15, 46, 20, 22, 23, 24, 25, 26, 47 };

		List<Element> ListIzgleda = new List<Element>();

		for (int i = 0; i < catArray[3].elements.Length; i++)
		{
			ListIzgleda.Add(catArray[3].elements[orderIzgleda[i]]);
		}

		for (int i = 0; i < orderIzgleda.Length; i++)
		{
			catArray[3].elements[i] = ListIzgleda[i];



		}



	}

	void PrintBoolArray(bool[] array)
	{
		string tmp = string.Empty;
		// Builds a space-separated string of the values.
		for (int i = 0; i < array.Length; i++)
		{
			tmp += " " + array[i].ToString();
		}
	}

	/// <summary>
	/// Returns early for FaceBookSoba and otherwise takes no action on pause or resume.
	/// </summary>
	void OnApplicationPause(bool paused)
	{
		if (FaceBookSoba)
			return;
		if (pauzaDozvoljena == true)
		{
			if (paused == false)
			{

			}
		}
	}

	void OnDisable()
	{

	}

	/// <summary>
	/// Commits a purchase: marks the element active, makes it the only current element, marks it
	/// seen and bought, saves through SetOnEnd, then applies the category exclusion and saved
	/// indices. Unlike SetActiveDataForCategory, nothing is redrawn.
	/// </summary>
	public void BuyItem(int kategorija, int element)
	{
		Debug.Log("BuyItem: " + kategorija + " el: " + element);
		SetActiveProp(kategorija, element);

		for (int i = 0; i < catArray[kategorija].elements.Length; i++)
		{
			catArray[kategorija].elements[i].current = false;
		}
		catArray[kategorija].elements[element].current = true;

		catArray[kategorija].elements[element].seen = true;

		catArray[kategorija].elements[element].bought = true;
		SetOnEnd();
		SetActiveDataForCategoryPhotoRoom(kategorija);

	}

	/// <summary>
	/// Same exclusion and saving as SetActiveDataForCategory, without the final SetElement, so the
	/// shown model is left as it is.
	/// </summary>
	public void SetActiveDataForCategoryPhotoRoom(int categoryIndex)
	{
		Debug.Log("Zobe SetActiveDataForCategory - kad se kupi nesto ili vec kupljeno: " + categoryIndex);



		//resetovanje elemenata pod jedne kategorije, tj kad se kupi outfit resetika se kostim na no kostim i frizura i naocare na svoje clear kao i kad se kupuje normalan komad iz kostima, onda se resetuje outfit na no outfit position
		if (categoryIndex == 3 || categoryIndex == 4 || categoryIndex == 5)
		{
			//set na 1000 je da nista ne bude aktiviran da bi se obezbedilo da frizura i napraveni delovi budu uvek aktivni dok se ne selektuje kostim
			PlayerPrefs.SetInt("characterActive" + 2, 0);
			SetActiveProp(2, 1000);
		}
		else if (categoryIndex == 2)
		{
			//set na 1000 je da nista ne bude aktiviran da bi se obezbedilo da frizura i napraveni delovi budu uvek aktivni dok se ne selektuje outfit
			PlayerPrefs.SetInt("characterActive" + 3, 0);
			PlayerPrefs.SetInt("characterActive" + 4, 0);
			PlayerPrefs.SetInt("characterActive" + 5, 0);

			SetActiveProp(3, 1000);
			SetActiveProp(4, 1000);
			SetActiveProp(5, 1000);
		}

		PlayerPrefs.SetInt("characterActive" + categoryIndex, getCurrentElementIndex(categoryIndex));

		//ukoliko je isprobana boja za prom. m ID je , onda se iscitava boja sa tim indeksom i cuva kao aktivna tj kupljena i trajna za tu boju
		if (catArray[categoryIndex].categoryType == Category.Type.OutFits)
		{
			PlayerPrefs.SetInt("colorActiveCharacterC" + categoryIndex + "E" + getCurrentElementIndex(categoryIndex), catArray[categoryIndex].elements[getCurrentElementIndex(categoryIndex)].currentColorIndex);
		}

	}

	public int ReturnPriceForItem(int kategorija, int element)
	{
		return catArray[kategorija].elements[element].price;
	}

	public int ReturnButtonType(int kategorija, int element)
	{
		// Maps the unlock type to a button kind: 1 for Video, 2 for Diamonds, 0 for everything
		// else.
		int tipOglasa = 0;
		if (catArray[kategorija].elements[element].tipOtklj == Konstante.DayType.Video)
		{
			tipOglasa = 1;
		}

		else if (catArray[kategorija].elements[element].tipOtklj == Konstante.DayType.Diamonds)
		{
			tipOglasa = 2;
		}
		else
		{
			tipOglasa = 0;
		}

		return tipOglasa;
	}
	/// <summary>
	/// Dresses the model from explicit indices instead of the saved flags; -1 for any index leaves
	/// that part untouched. Glasses are always hidden first, a costume index hides all costumes and
	/// hair before showing the costume, and an outfit index hides outfits and costumes and also
	/// hair when a hair index is given. Eyes and fur only set textures.
	/// </summary>
	public void PodesiGarderobuZaFotoSobu(int ociIndex, int krznaIndex, int kostimIndex, int outfitIndex, int naocareIndex, int frizuraIndex)
	{

		// iksjucavamo naocare za foto sobu na pocetku
		for (int j = 0; j < catArray[4].elements.Length; j++)
		{
			for (int u = 0; u < catArray[4].elements[j].partsOfCostumes.Length; u++)
			{
				catArray[4].elements[j].partsOfCostumes[u].SetActive(false);

			}
		}

		//ocicu
		if (ociIndex != -1)
		{
			eyesMat.mainTexture = Resources.Load(pathToResourcesEyes + catArray[0].elements[ociIndex].materialID) as Texture2D;
		}

		//krznoI glava i telo
		if (krznaIndex != -1)
		{
			avatarMatGlava.mainTexture = Resources.Load(pathToResourcesFursGlava + catArray[1].elements[krznaIndex].materialID) as Texture2D;
			avatarMatGlava3.mainTexture = Resources.Load(pathToResourcesFursGlava + catArray[1].elements[krznaIndex].materialID) as Texture2D;
			avatarMatGlava2.SetTexture("_MainTex", Resources.Load(pathToResourcesFursGlava + catArray[1].elements[krznaIndex].materialID) as Texture2D);

			avatarMatTelo.mainTexture = Resources.Load(pathToResourcesFursTelo + catArray[1].elements[krznaIndex].materialID2) as Texture2D;
		}

		if (kostimIndex != -1)
		{

			// iskljuci sve na jednom mestu za kostim
			for (int i = 0; i < catArray[2].elements.Length; i++)
			{
				for (int j = 0; j < catArray[2].elements[i].partsOfCostumes.Length; j++)
				{
					catArray[2].elements[i].partsOfCostumes[j].SetActive(false);
				}
			}



			// iksjucavamo frizuru za foto sobu na pocetku kada je kostim u pitanju
			for (int j = 0; j < catArray[5].elements.Length; j++)
			{
				for (int u = 0; u < catArray[5].elements[j].partsOfCostumes.Length; u++)
				{
					catArray[5].elements[j].partsOfCostumes[u].SetActive(false);

				}
			}






			// primanje koriscenog kostima kao foto sobe - kostimm
			for (int j = 0; j < catArray[2].elements[kostimIndex].partsOfCostumes.Length; j++)
			{
				catArray[2].elements[kostimIndex].partsOfCostumes[j].SetActive(true);
			}
			ColorElementToWhite(2, kostimIndex);

			// pozivamo promenu materijala ukoliko postoji promena
			if (catArray[2].elements[kostimIndex].hasDiferentStyles)
			{
				if (catArray[2].elements[kostimIndex].matHaljina != null)
				{
					catArray[2].elements[kostimIndex].matHaljina.mainTexture = Resources.Load(pathToResourcesCostumes + catArray[2].elements[kostimIndex].materialID) as Texture2D;

				}
				if (catArray[2].elements[kostimIndex].matFrizura != null)
				{
					catArray[2].elements[kostimIndex].matFrizura.mainTexture = Resources.Load(pathToResourcesFrizure + catArray[2].elements[kostimIndex].materialID4) as Texture2D;
				}
				if (catArray[2].elements[kostimIndex].matCipele != null)
				{
					catArray[2].elements[kostimIndex].matCipele.mainTexture = Resources.Load(pathToResourcesCipele + catArray[2].elements[kostimIndex].materialID2) as Texture2D;
				}
				if (catArray[2].elements[kostimIndex].matMajica != null)
				{
					catArray[2].elements[kostimIndex].matMajica.mainTexture = Resources.Load(pathToResourcesOutFits + catArray[2].elements[kostimIndex].materialID3) as Texture2D;
				}

			}
		}

		if (outfitIndex != -1)
		{



			// iskljuci sve na jednom mestu za OUTFIT
			for (int i = 0; i < catArray[3].elements.Length; i++)
			{
				for (int j = 0; j < catArray[3].elements[i].partsOfCostumes.Length; j++)
				{
					catArray[3].elements[i].partsOfCostumes[j].SetActive(false);
				}
			}

			// iksjucavamo kostim desava se u outfit slucaju
			for (int j = 0; j < catArray[2].elements.Length; j++)
			{
				for (int u = 0; u < catArray[2].elements[j].partsOfCostumes.Length; u++)
				{
					catArray[2].elements[j].partsOfCostumes[u].SetActive(false);

				}
			}


			// A hair index, including -100, hides every hair here as well as in the hair block at
			// the end.
			if (frizuraIndex != -1)
			{
				// iksjucavamo frizuurj na kaostim i na outfit - desava se u outfit slucaju ovde ila na kraju 
				for (int j = 0; j < catArray[5].elements.Length; j++)
				{
					for (int u = 0; u < catArray[5].elements[j].partsOfCostumes.Length; u++)
					{
						catArray[5].elements[j].partsOfCostumes[u].SetActive(false);


					}
				}
			}

			// primanje ispravnog outfita

			// aktiviramo deo
			for (int j = 0; j < catArray[3].elements[outfitIndex].partsOfCostumes.Length; j++)
			{
				catArray[3].elements[outfitIndex].partsOfCostumes[j].SetActive(true);
			}

			// pozivamo promenu materijala ukoliko postoji promena
			if (catArray[3].elements[outfitIndex].hasDiferentStyles)
			{
				if (catArray[3].elements[outfitIndex].matHaljina != null)
				{
					catArray[3].elements[outfitIndex].matHaljina.mainTexture = Resources.Load(pathToResourcesOutFits + catArray[3].elements[outfitIndex].materialID) as Texture2D;
				}
				if (catArray[3].elements[outfitIndex].matCipele != null)
				{
					catArray[3].elements[outfitIndex].matCipele.mainTexture = Resources.Load(pathToResourcesCipele + catArray[3].elements[outfitIndex].materialID2) as Texture2D;
				}
				if (catArray[3].elements[outfitIndex].matMajica != null)
				{
					catArray[3].elements[outfitIndex].matMajica.mainTexture = Resources.Load(pathToResourcesOutFits + catArray[3].elements[outfitIndex].materialID3) as Texture2D;
				}
			}
			if (catArray[3].elements[outfitIndex].colorable)
			{
				ColorElement(3, outfitIndex, getCurrentColorIndex(3, outfitIndex));
			}
			else if (catArray[3].elements[outfitIndex].coloredDress)
			{
				ColorElement(3, outfitIndex, getColorIndexForSpecificDress(3, outfitIndex));
			}
			else
				ColorElementToWhite(3, outfitIndex);
		}
		// Glasses are shown with any costume or outfit, since all of them were hidden at the
		// start.
		if (naocareIndex != -1)
		{
			// primanje koriscenih naocara za foto sobu - desava se kostim i outfit
			for (int u = 0; u < catArray[4].elements[naocareIndex].partsOfCostumes.Length; u++)
			{
				catArray[4].elements[naocareIndex].partsOfCostumes[u].SetActive(true);
			}
		}
		if (frizuraIndex != -1)
		{


			// iskljuci frizure svuda kad se primi indeks -1 - moze se desiti u desavanju reseta svega ili primanje reset sobe
			for (int j = 0; j < catArray[5].elements.Length; j++)
			{
				for (int u = 0; u < catArray[5].elements[j].partsOfCostumes.Length; u++)
				{
					catArray[5].elements[j].partsOfCostumes[u].SetActive(false);
				}
			}
			// -100 means no hair: all hair parts were just hidden and the method ends without
			// showing any.
			if (frizuraIndex == -100)
			{
				return;
			}

			// primanje koriscene frizure za foto sobu
			for (int j = 0; j < catArray[5].elements[frizuraIndex].partsOfCostumes.Length; j++)
			{
				catArray[5].elements[frizuraIndex].partsOfCostumes[j].SetActive(true);
				if (catArray[5].elements[frizuraIndex].matFrizura != null)
				{
					// Hair elements 2 and 20 always load a fixed texture name rather than their
					// materialID4.
					if (frizuraIndex == 2)
					{
						catArray[5].elements[frizuraIndex].matFrizura.mainTexture = Resources.Load(pathToResourcesFrizure + "Black and white gear hair") as Texture2D;
					}
					else if (frizuraIndex == 20)
					{
						catArray[5].elements[frizuraIndex].matFrizura.mainTexture = Resources.Load(pathToResourcesFrizure + "Bridal set hair") as Texture2D;
					}
					else
					{
						catArray[5].elements[frizuraIndex].matFrizura.mainTexture = Resources.Load(pathToResourcesFrizure + catArray[5].elements[frizuraIndex].materialID4) as Texture2D;
					}
				}
			}
		}
	}
}
