/*
 * Localises a set of day labels. Start gathers the label under each child plus sedmiDanText.
 * PromeniJezik fills these labels from an XML TextAsset in Resources named after the language
 * saved under the PlayerPrefs key jezik, switches their font by language, and reshapes Arabic
 * text. OnEnable reapplies the text when the saved language differs from the one last applied.
 */
using System;
using System.Xml;
using UnityEngine;
using UnityEngine.UI;
using Malee;
using ArabicSupport;

public class LokalizujDane : MonoBehaviour
{
    private readonly string[] ImenaLok ={"Engleski","Francuski","Spanski","Ruski","Portugalski","Nemacki",
        "Arapski","Holandski","Turski","Danski","Italijanski","Vijetnamski","Malezijski","Indonezanski","Tajlandski","Poljski",
        "Srpski","Hrvatski","Kineski","Norveski","Svedski","Japanski","Ceski","Koreanski","Madjarski","Rumunski" };
    
    /// <summary>
    /// Language last applied; it stays empty until Start applies one.
    /// </summary>
    private string trenutniJezik = string.Empty;
    
    private static string pathToLocalizationFile = "Lokalizacija/Interfejs/";

    public Font ParamecFont;
    
    public Font StandardFont;

    public Font thaiFont;

    /// <summary>
    /// Index of the node, under the XML document's first node, whose text is the day label
    /// template.
    /// </summary>
    public int indexZaDanULok = 0;

    private int brojPom = 0;

    private TextAsset aset = null;
    
    [Serializable]
    public class TextElementList : ReorderableArray<Texts> { }
    [Reorderable]
    public TextElementList texts;
    
    [Serializable]
    public class Texts
    {
        public string description = string.Empty;
        /// <summary>
        /// Transform whose Text component receives the label and the font.
        /// </summary>
        public Transform textTransform = null;
        public float textScale = 1f;
    }

    /// <summary>
    /// Set only after Start applies a language. Unity calls OnEnable before Start on the first
    /// enable, so this keeps OnEnable from applying text before the list is built.
    /// </summary>
    private bool prviPut = false;

    /// <summary>
    /// True only when a resource existed for the language saved at Start; otherwise neither Start
    /// nor OnEnable applies any text.
    /// </summary>
    private bool proveriLokalizaciju = false;

    public Text sedmiDanText;
    
    Texts sedmiDan = new Texts();
    
    private void Update()
    {
      
    }

    private void Start()
    {
        // Each child must have at least three children, and the label is taken from index 2.
        for (int i = 0; i < transform.childCount; i++)
        {
            Texts temp = new Texts();
            temp.textScale = 1f;
            temp.textTransform = transform.GetChild(i).GetChild(2);
            texts.Add(temp);
        }

        //Sedmi dan
        Texts temp2 = new Texts();
        temp2.textScale = 1f;
        temp2.textTransform = sedmiDanText.transform;
        texts.Add(temp2);
        
        ProveriLokalizaciju();

        if (proveriLokalizaciju)
        {
            PromeniJezik();
            trenutniJezik = PlayerPrefs.GetString("jezik", "Engleski");
            prviPut = true;
        }
    }

    private void OnEnable()
    {
        //dolazi ovde ostali put
        if (proveriLokalizaciju && trenutniJezik != PlayerPrefs.GetString("jezik", "Engleski") && prviPut)
        {
            PromeniJezik();
            trenutniJezik = PlayerPrefs.GetString("jezik", "Engleski");
        }
    }

    #region LOKALIZACIJA

    void ProveriLokalizaciju()
    {
        string trenutni = PlayerPrefs.GetString("jezik", "Engleski");
        if (Resources.Load(pathToLocalizationFile + trenutni) != null)
        {
            proveriLokalizaciju = true;
        }
    }
    

    
    public void PromeniJezik()
    {
        string trenutni = PlayerPrefs.GetString("jezik", "Engleski");


        // ProveriLokalizaciju only checked the language at Start; a later language with no file
        // leaves the labels as they are.
        aset = Resources.Load(pathToLocalizationFile + trenutni) as TextAsset;
        if (aset == null)
        {
            return;
        }
        XmlDocument loaded = new XmlDocument();
        loaded.LoadXml(aset.ToString());

        XmlNode data = loaded.FirstChild;

        // Tajlandski gets thaiFont. ProveriJezikZaFont returns false for Arapski, Japanski,
        // Kineski, Koreanski, Ruski and Vijetnamski, which get StandardFont, and every other
        // language gets ParamecFont.
        if (trenutni == "Tajlandski")
        {
            PromeniFontZaTai();
        }
        else if (ProveriJezikZaFont(trenutni))
        {
            VratiSpecijalniFont();
        }
        else if (trenutni != "Tajlandski")
        {
            VratiObicanFont();
        }


        // Every "1" in the template is replaced with the label's 1-based position, so a template
        // "Day 1" reads "Day 4" on the fourth label.
        string tempTxt = data.ChildNodes[indexZaDanULok].InnerText;

        for (int i = 0; i < texts.Length; i++)
        {
            texts[i].textTransform.GetComponent<Text>().text = tempTxt.Replace("1", (i+1).ToString());
        }
        
        // Runs after the text is set, because setting the text again would overwrite the reshaped
        // result.
        if (trenutni == "Arapski")
        {
            SrediArapskiObicni();
        }
    }
    
    
    void VratiSpecijalniFont()
    {
        for (int i = 0; i < texts.Length; i++)
        {
            texts[i].textTransform.GetComponent<Text>().font = ParamecFont;
        }
    }


    void PromeniFontZaTai()
    {
        for (int i = 0; i < texts.Length; i++)
        {
            texts[i].textTransform.GetComponent<Text>().font = thaiFont;
        }
    }

    void VratiObicanFont()
    {
        for (int i = 0; i < texts.Length; i++)
        {
            texts[i].textTransform.GetComponent<Text>().font = StandardFont;
        }
    }
    
    void SrediArapskiObicni()
    {
        for (int i = 0; i < texts.Length; i++)
        {
            texts[i].textTransform.GetComponent<Text>().text = ArabicFixer.Fix(texts[i].textTransform.GetComponent<Text>().text);
        }
    }

    bool ProveriJezikZaFont(string trenutni)
    {
        if (trenutni == "Arapski" || trenutni == "Japanski" || trenutni == "Kineski" || trenutni == "Koreanski" || trenutni == "Ruski" || trenutni == "Vijetnamski")
        {
            return false;
        }
        
        return true;
    }
    #endregion
    
}
