using UnityEngine;
using System.Xml;

/// <summary>
/// Imena odece iz XML-a jezika (Resources/Lokalizacija/DressUp/), engleska kada za jezik nema fajla.
/// </summary>
public class DressUpLocalization : MonoBehaviour
{
	const string putanja = "Lokalizacija/DressUp/";

	public string VratiMiTekstBezEntera(int index)
	{
		TextAsset aset = Resources.Load(putanja + PlayerPrefs.GetString("jezik", "Engleski")) as TextAsset;
		if (aset == null)
		{
			aset = Resources.Load(putanja + "Engleski") as TextAsset;
		}
		XmlDocument dokument = new XmlDocument();
		dokument.LoadXml(aset.text);
		return dokument.FirstChild.ChildNodes[index].InnerText.Replace("\r", "").Replace("\n", " ");
	}
}
