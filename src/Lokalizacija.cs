/*
 * Loads one localization XML file and writes its entries into the scene's TextMesh labels. The
 * language code comes from PlayerPrefs key "jezik", defaulting to "local_en", and names a file
 * under Resources/Lokalizacija; a missing file falls back to local_en. The parsed document's first
 * child node goes into the static xmlHolder, and every label then reads a child of it by position.
 * The active scene's name picks one of two branches ("GamePage" or "GalleryPage"). Each branch
 * finds labels by object name, resizes some for certain languages, stores them in Tekstovi slots
 * and sets their text. For "local_ar", SrediArapski then reverses the characters of every filled
 * slot.
 */
using UnityEngine;
using System.Xml;

public class Lokalizacija : MonoBehaviour {

	/// <summary>
	/// Slots are addressed by fixed numbers, so the array must reach index 68 for GamePage and
	/// index 76 for GalleryPage. Slots that neither branch looks up but still writes must already
	/// be set in the inspector: 55–57 in GamePage, and 14–16 and 64 in GalleryPage. The same slot
	/// number can mean a different label per scene; slot 53 is CornerLevoText in GamePage but edges
	/// in GalleryPage.
	/// </summary>
	public TextMesh[] Tekstovi;
	/// <summary>
	/// Holds the loaded text asset; it is only read inside Lokalizuj, right after loading.
	/// </summary>
	private TextAsset aset;
    /// <summary>
    /// Static, so it outlives this component and is shared by every instance; whichever instance
    /// ran Lokalizuj last decides its content.
    /// </summary>
    public static XmlNode xmlHolder;
	// Use this for initialization
	void Awake () {
	}

    /// <summary>
    /// Start runs once before the first frame, so the labels already show the chosen language when
    /// they are first drawn.
    /// </summary>
    void Start()
    {
        Lokalizuj();
    }
	
	/// <summary>
	/// All text lookups go by child position, not by element name, so every language file must list
	/// its entries in the same order. The branch chosen by scene name decides which labels exist; a
	/// scene with any other name skips both branches, and only the Arabic reversal can still run.
	/// </summary>
	void Lokalizuj () {
		// The stored code doubles as the resource file name, for example "local_de" loads
		// Resources/Lokalizacija/local_de.
		string tempL=PlayerPrefs.GetString("jezik", "local_en");
		// Resources.Load returns null when no asset has that path, and the "as" cast also gives
		// null when the asset is not a TextAsset; both cases lead into the fallback below.
		aset=Resources.Load("Lokalizacija/"+tempL) as TextAsset;
        
        // A stored code such as "local_xx" with no file falls back to English. If the English file
        // is missing too, aset stays null and the ToString call below throws.
        if(aset==null)
        {
            aset = Resources.Load("Lokalizacija/local_en") as  TextAsset;
        }


        XmlDocument xml = new XmlDocument();
        // TextAsset.ToString returns the asset's text. LoadXml throws an XmlException on malformed
        // XML, which stops Lokalizuj before any label changes.
        xml.LoadXml(aset.ToString());

        // XmlDocument drops insignificant whitespace by default, so whitespace does not shift the
        // positions below. An XML comment among the entries would still count as a node and shift
        // every later index by one.
        xmlHolder = xml.FirstChild; //FirstChild

        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name=="GamePage")
        {
			// Greek gets smaller text on three labels and tighter line spacing on MoreText. These
			// objects are set directly through Find, not through Tekstovi.
			if(tempL=="local_el"){
				GameObject.Find("PreviewText").GetComponent<TextMesh>().characterSize=0.025f;
				GameObject.Find("preview").GetComponent<TextMesh>().characterSize=0.025f;
				GameObject.Find("MoreText").GetComponent<TextMesh>().characterSize=0.025f;
				GameObject.Find("MoreText").GetComponent<TextMesh>().lineSpacing=0.7f;
			}
			// Swedish, Russian and Romanian shrink only the two preview labels to 0.025.
			if(tempL=="local_sv"||tempL=="local_ru"||tempL=="local_ro"||tempL=="local_sv"){
				GameObject.Find("PreviewText").GetComponent<TextMesh>().characterSize=0.025f;
				GameObject.Find("preview").GetComponent<TextMesh>().characterSize=0.025f;

			}
			// In these languages MoreText becomes 0.025 with line spacing 0.7, the same as the
			// Greek setting above.
			if(tempL=="local_hu"||tempL=="local_in"||tempL=="local_ko"||tempL=="local_ms"||tempL=="local_pl"||tempL=="local_ro"||tempL=="local_ru"||tempL=="local_sv"||tempL=="local_tr"||tempL=="local_vi"){
				GameObject.Find("MoreText").GetComponent<TextMesh>().characterSize=0.025f;
				GameObject.Find("MoreText").GetComponent<TextMesh>().lineSpacing=0.7f;
			}
			// Portuguese shrinks the three top menu labels.
			if(tempL=="local_pt"){
				GameObject.Find("MoreText").GetComponent<TextMesh>().characterSize=0.025f;
				GameObject.Find("ProText").GetComponent<TextMesh>().characterSize=0.025f;
				GameObject.Find("SettingText").GetComponent<TextMesh>().characterSize=0.025f;
			}
            // GameObject.Find returns only active objects and gives null when the name is missing,
            // and GetComponent on null then throws. Every name below must therefore match an
            // active object in this scene. Most slot numbers equal the node index they read later.
            Tekstovi[0] = GameObject.Find("ProText").GetComponent<TextMesh>();
            Tekstovi[2] = GameObject.Find("SettingText").GetComponent<TextMesh>();
            Tekstovi[3] = GameObject.Find("MoreText").GetComponent<TextMesh>();
            Tekstovi[4] = GameObject.Find("sounds_text").GetComponent<TextMesh>();
            Tekstovi[5] = GameObject.Find("music_text").GetComponent<TextMesh>();
            Tekstovi[6] = GameObject.Find("help_text").GetComponent<TextMesh>();
            Tekstovi[9] = GameObject.Find("ProNameUnlock").GetComponent<TextMesh>();
            Tekstovi[10] = GameObject.Find("toUnlockOption11").GetComponent<TextMesh>();
            Tekstovi[11] = GameObject.Find("toUnlockOption2").GetComponent<TextMesh>();
            Tekstovi[12] = GameObject.Find("unlockPuzzle").GetComponent<TextMesh>();
            Tekstovi[13] = GameObject.Find("price").GetComponent<TextMesh>();
            Tekstovi[17] = GameObject.Find("edges").GetComponent<TextMesh>();
            Tekstovi[18] = GameObject.Find("corners").GetComponent<TextMesh>();
            Tekstovi[19] = GameObject.Find("hint").GetComponent<TextMesh>();
            Tekstovi[20] = GameObject.Find("PreviewText").GetComponent<TextMesh>();
            Tekstovi[21] = GameObject.Find("HomeText").GetComponent<TextMesh>();
            Tekstovi[22] = GameObject.Find("RestartText").GetComponent<TextMesh>();
            Tekstovi[23] = GameObject.Find("BackgroundText").GetComponent<TextMesh>();
            Tekstovi[24] = GameObject.Find("CloseDesnoText").GetComponent<TextMesh>();
            Tekstovi[25] = GameObject.Find("TextYes").GetComponent<TextMesh>();
            Tekstovi[26] = GameObject.Find("TextNo").GetComponent<TextMesh>();
            Tekstovi[29] = GameObject.Find("view1").GetComponent<TextMesh>();
            Tekstovi[30] = GameObject.Find("view2").GetComponent<TextMesh>();
            Tekstovi[31] = GameObject.Find("view3").GetComponent<TextMesh>();
            Tekstovi[32] = GameObject.Find("tutrorailText").GetComponent<TextMesh>();
            Tekstovi[51] = GameObject.Find("CloseLevoText").GetComponent<TextMesh>();
            Tekstovi[52] = GameObject.Find("EdgeLevoText").GetComponent<TextMesh>();
            Tekstovi[53] = GameObject.Find("CornerLevoText").GetComponent<TextMesh>();
            Tekstovi[54] = GameObject.Find("HelpLevoText").GetComponent<TextMesh>();
            Tekstovi[58] = GameObject.Find("heplText").GetComponent<TextMesh>();
            Tekstovi[59] = GameObject.Find("GameName").GetComponent<TextMesh>();
            Tekstovi[61] = GameObject.Find("SettingsDText").GetComponent<TextMesh>();
            Tekstovi[62] = GameObject.Find("MoreDText").GetComponent<TextMesh>();
            Tekstovi[66] = GameObject.Find("preview").GetComponent<TextMesh>();
            Tekstovi[67] = GameObject.Find("view4").GetComponent<TextMesh>();
            Tekstovi[68] = GameObject.Find("ShareTextHeader").GetComponent<TextMesh>();
			                // XML entries hold a literal backslash followed by n; Replace turns
			                // that pair into a real line break. Slot 0 reads node 53, not node 0.
			                // ToUpper follows the device's current culture.
			                Tekstovi[0].text = xmlHolder.ChildNodes[53].InnerText.Replace("\\n", "\n").ToUpper(); // pro
                Tekstovi[2].text = xmlHolder.ChildNodes[2].InnerText.Replace("\\n", "\n").ToUpper(); //setting
                Tekstovi[3].text = xmlHolder.ChildNodes[3].InnerText.Replace("\\n", "\n").ToUpper(); //MORE
                Tekstovi[4].text = xmlHolder.ChildNodes[4].InnerText.Replace("\\n", "\n"); //SOUNDS_EFFECT_SETTINGS_TEXT
                Tekstovi[5].text = xmlHolder.ChildNodes[5].InnerText.Replace("\\n", "\n"); //MUSIC_SETTINGS_TEXT
                Tekstovi[6].text = xmlHolder.ChildNodes[6].InnerText.Replace("\\n", "\n"); //HOW_TO_PLAY_TEXT
                Tekstovi[9].text = xmlHolder.ChildNodes[9].InnerText.Replace("\\n", "\n").ToUpper(); //PRO_TEXT
                Tekstovi[10].text = xmlHolder.ChildNodes[10].InnerText.Replace("\\n", "\n").Replace("\\n", "\n"); //UNLOCK_TIME_TEXT
                Tekstovi[11].text = xmlHolder.ChildNodes[11].InnerText.Replace("\\n", "\n"); //ENABLE_SHARE_TEXT
                Tekstovi[12].text = xmlHolder.ChildNodes[12].InnerText.Replace("\\n", "\n");
                Tekstovi[13].text = xmlHolder.ChildNodes[13].InnerText.Replace("\\n", "\n"); //UNLOCK_WITH_PRO_TEXT
                Tekstovi[17].text = xmlHolder.ChildNodes[17].InnerText.Replace("\\n", "\n"); //EDGES_TEXT
                Tekstovi[18].text = xmlHolder.ChildNodes[18].InnerText.Replace("\\n", "\n"); //CORNER_TEXT
                Tekstovi[19].text = xmlHolder.ChildNodes[19].InnerText.Replace("\\n", "\n"); //SHOW_HINT
                Tekstovi[20].text = xmlHolder.ChildNodes[20].InnerText.Replace("\\n", "\n");
                Tekstovi[21].text = xmlHolder.ChildNodes[21].InnerText.Replace("\\n", "\n");
                Tekstovi[22].text = xmlHolder.ChildNodes[22].InnerText.Replace("\\n", "\n");
                Tekstovi[23].text = xmlHolder.ChildNodes[23].InnerText.Replace("\\n", "\n");
                Tekstovi[24].text = xmlHolder.ChildNodes[24].InnerText.Replace("\\n", "\n");

                Tekstovi[25].text = xmlHolder.ChildNodes[25].InnerText.Replace("\\n", "\n");
                Tekstovi[26].text = xmlHolder.ChildNodes[26].InnerText.Replace("\\n", "\n");

                Tekstovi[29].text = xmlHolder.ChildNodes[29].InnerText.Replace("\\n", "\n");
                Tekstovi[30].text = xmlHolder.ChildNodes[30].InnerText.Replace("\\n", "\n");
                Tekstovi[31].text = xmlHolder.ChildNodes[31].InnerText.Replace("\\n", "\n");
                Tekstovi[32].text = xmlHolder.ChildNodes[32].InnerText.Replace("\\n", "\n");

                // These slots show the same entries again: nodes 24, 17, 18 and 19 already fill
                // slots 24 and 17–19.
                Tekstovi[51].text = xmlHolder.ChildNodes[24].InnerText.Replace("\\n", "\n"); //close LEVO
                Tekstovi[52].text = xmlHolder.ChildNodes[17].InnerText.Replace("\\n", "\n"); //edge LEVO
                Tekstovi[53].text = xmlHolder.ChildNodes[18].InnerText.Replace("\\n", "\n"); //corne LEVO
                Tekstovi[54].text = xmlHolder.ChildNodes[19].InnerText.Replace("\\n", "\n"); //help LEVO
                // Slot 55 is not looked up in this branch, so it is the inspector-assigned label.
                Tekstovi[55].text = xmlHolder.ChildNodes[51].InnerText.Replace("\\n", "\n"); //puzzle/KIZNA LEVO

                // Per-language font sizes for slots 55–57. Later blocks overwrite earlier ones:
                // for "local_ru", slot 55 is set to 0.05, then to 0.02 further down, so it ends at
                // 0.02 and slot 56 ends at 0.03.
                if (tempL == "local_en" || tempL == "local_sr" || tempL == "local_hr")
                {
                    Tekstovi[55].characterSize = 0.035f;
                    Tekstovi[56].characterSize = 0.04f;
                    Tekstovi[57].characterSize = 0.05f;
                }

                if (tempL == "local_ru")
                {
                    Tekstovi[55].characterSize = 0.05f;
                }
                if (tempL == "local_de")
                {
                    Tekstovi[56].characterSize = 0.03f;
                }
                if (tempL == "local_el")
                {
                    Tekstovi[55].characterSize = 0.025f;
                }
                if (tempL == "local_hu" || tempL == "local_tr")
                {
                    Tekstovi[55].characterSize = 0.025f;
                }
                if (tempL == "local_in")
                {
                    Tekstovi[55].characterSize = 0.025f;
                    Tekstovi[56].characterSize = 0.03f;
                }
                if (tempL == "local_it")
                {
                    Tekstovi[55].characterSize = 0.025f;
                }
                if (tempL == "local_ms")
                {
                    Tekstovi[55].characterSize = 0.025f;
                }
                if (tempL == "local_nl" || tempL == "local_vi")
                {
                    Tekstovi[55].characterSize = 0.03f;
                }
                if (tempL == "local_pl")
                {
                    Tekstovi[55].characterSize = 0.03f;
                }
                if (tempL == "local_ro")
                {
                    Tekstovi[55].characterSize = 0.025f;
                }
                if (tempL == "local_ru")
                {
                    Tekstovi[55].characterSize = 0.02f;
                    Tekstovi[56].characterSize = 0.03f;
                }
                // Slot 57 reads node 53, the same entry as slot 0, but without upper-casing.
                Tekstovi[56].text = xmlHolder.ChildNodes[62].InnerText.Replace("\\n", "\n"); //more dole
                Tekstovi[57].text = xmlHolder.ChildNodes[53].InnerText.Replace("\\n", "\n"); //pro dole
                Tekstovi[58].text = xmlHolder.ChildNodes[6].InnerText.Replace("\\n", "\n");
                // Node 56 is the game name; the GalleryPage branch reads the same node into slot
                // 50.
                Tekstovi[59].text = xmlHolder.ChildNodes[56].InnerText.Replace("\\n", "\n");
                Tekstovi[61].text = xmlHolder.ChildNodes[2].InnerText.Replace("\\n", "\n");
                Tekstovi[62].text = xmlHolder.ChildNodes[3].InnerText.Replace("\\n", "\n"); //more dole
                Tekstovi[66].text = xmlHolder.ChildNodes[20].InnerText.Replace("\\n", "\n");
                // From here on, slot and node numbers no longer match: slot 67 reads node 66.
                Tekstovi[67].text = xmlHolder.ChildNodes[66].InnerText.Replace("\\n", "\n");
                Tekstovi[68].text = xmlHolder.ChildNodes[53].InnerText.Replace("\\n", "\n"); //PRO_TEXT

            }

			// Checked separately from GamePage, so a scene matches at most one branch.
			if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name=="GalleryPage")
			{
				if(tempL=="local_el"){
					GameObject.Find("MoreText").GetComponent<TextMesh>().characterSize=0.025f;
					GameObject.Find("MoreText").GetComponent<TextMesh>().lineSpacing=0.7f;
					GameObject.Find("preview").GetComponent<TextMesh>().characterSize=0.025f;
				}
				if(tempL=="local_hu"||tempL=="local_in"||tempL=="local_ko"||tempL=="local_ms"||tempL=="local_pl"||tempL=="local_ro"||tempL=="local_ru"||tempL=="local_sv"||tempL=="local_tr"||tempL=="local_vi"){
					GameObject.Find("MoreText").GetComponent<TextMesh>().characterSize=0.025f;
					GameObject.Find("MoreText").GetComponent<TextMesh>().lineSpacing=0.7f;
				}
				if(tempL=="local_pt"){
					GameObject.Find("MoreText").GetComponent<TextMesh>().characterSize=0.025f;
					GameObject.Find("ProText").GetComponent<TextMesh>().characterSize=0.025f;
					GameObject.Find("SettingText").GetComponent<TextMesh>().characterSize=0.025f;
				}
				// Romanian and Swedish shrink the preview label here, and Russian does the same in
				// the next block.
				if(tempL=="local_ro"||tempL=="local_sv"){
					
					GameObject.Find("preview").GetComponent<TextMesh>().characterSize=0.025f;

				}
				if(tempL=="local_ru"){
					
					GameObject.Find("preview").GetComponent<TextMesh>().characterSize=0.025f;

				}
	            // This scene stores labels in a different set of slots. Slots 43 and 72 both hold
	            // the watchVideoToUnlock label. That label is written twice, first from node 43
	            // and then from node 71, so node 71's text is the one that shows.
	            Tekstovi[0] = GameObject.Find("ProText").GetComponent<TextMesh>();
	            Tekstovi[2] = GameObject.Find("SettingText").GetComponent<TextMesh>();
	            Tekstovi[3] = GameObject.Find("MoreText").GetComponent<TextMesh>();
	            Tekstovi[4] = GameObject.Find("sounds_text").GetComponent<TextMesh>();
	            Tekstovi[5] = GameObject.Find("music_text").GetComponent<TextMesh>();
	            Tekstovi[6] = GameObject.Find("help_text").GetComponent<TextMesh>();
	            Tekstovi[25] = GameObject.Find("TextYes").GetComponent<TextMesh>();
	            Tekstovi[26] = GameObject.Find("TextNo").GetComponent<TextMesh>();
	            Tekstovi[29] = GameObject.Find("view1").GetComponent<TextMesh>();
	            Tekstovi[30] = GameObject.Find("view2").GetComponent<TextMesh>();
	            Tekstovi[31] = GameObject.Find("view3").GetComponent<TextMesh>();
	            Tekstovi[32] = GameObject.Find("tutrorailText").GetComponent<TextMesh>();
	            Tekstovi[43] = GameObject.Find("watchVideoToUnlock").GetComponent<TextMesh>();
	            Tekstovi[49] = GameObject.Find("heplText").GetComponent<TextMesh>();
	            Tekstovi[50] = GameObject.Find("GameName").GetComponent<TextMesh>();
				Tekstovi[53] = GameObject.Find("edges").GetComponent<TextMesh>();
				Tekstovi[54] = GameObject.Find("corners").GetComponent<TextMesh>();
				Tekstovi[55] = GameObject.Find("hint").GetComponent<TextMesh>();
	            Tekstovi[66] = GameObject.Find("preview").GetComponent<TextMesh>();
	            Tekstovi[67] = GameObject.Find("view4").GetComponent<TextMesh>();
	            Tekstovi[68] = GameObject.Find("NoInternetText").GetComponent<TextMesh>();
				Tekstovi[69] = GameObject.Find("InternetTextYes").GetComponent<TextMesh>();
				Tekstovi[70] = GameObject.Find("InternetTextCancel").GetComponent<TextMesh>();
				Tekstovi[71] = GameObject.Find("UnlockTextHeader").GetComponent<TextMesh>();
				Tekstovi[72] = GameObject.Find("watchVideoToUnlock").GetComponent<TextMesh>();
				Tekstovi[73] = GameObject.Find("unlockFacebookTxt").GetComponent<TextMesh>();
				Tekstovi[74] = GameObject.Find("unlockTwitterTxt").GetComponent<TextMesh>();
				Tekstovi[75] = GameObject.Find("unlockVKTxt").GetComponent<TextMesh>();
				Tekstovi[76] = GameObject.Find("ExitText").GetComponent<TextMesh>();

	            // The first six slots get the same entries and upper-casing as in GamePage.
	            Tekstovi[0].text = xmlHolder.ChildNodes[53].InnerText.Replace("\\n", "\n").ToUpper(); // pro
	            Tekstovi[2].text = xmlHolder.ChildNodes[2].InnerText.Replace("\\n", "\n").ToUpper(); //setting
	            Tekstovi[3].text = xmlHolder.ChildNodes[3].InnerText.Replace("\\n", "\n").ToUpper(); //MORE
	            Tekstovi[4].text = xmlHolder.ChildNodes[4].InnerText.Replace("\\n", "\n"); //SOUNDS_EFFECT_SETTINGS_TEXT
	            Tekstovi[5].text = xmlHolder.ChildNodes[5].InnerText.Replace("\\n", "\n"); //MUSIC_SETTINGS_TEXT
	            Tekstovi[6].text = xmlHolder.ChildNodes[6].InnerText.Replace("\\n", "\n");
	            // Slots 14–16 are not looked up in this branch, so they must be inspector-assigned
	            // labels.
	            Tekstovi[14].text = xmlHolder.ChildNodes[14].InnerText.Replace("\\n", "\n"); //FACEBOOK_TEXT
	            Tekstovi[15].text = xmlHolder.ChildNodes[15].InnerText.Replace("\\n", "\n"); //INSTAGRAM_TEXT
	            Tekstovi[16].text = xmlHolder.ChildNodes[16].InnerText.Replace("\\n", "\n"); //TWITTER_TEXT

			// Slot 64 is likewise inspector-assigned and reads node 63.
			Tekstovi[64].text = xmlHolder.ChildNodes[63].InnerText.Replace("\\n", "\n"); //KUPI_TEXT
				Tekstovi[53].text = xmlHolder.ChildNodes[17].InnerText.Replace("\\n", "\n"); //edge
				Tekstovi[54].text = xmlHolder.ChildNodes[18].InnerText.Replace("\\n", "\n"); //corner
			Tekstovi[55].text = xmlHolder.ChildNodes[19].InnerText.Replace("\\n", "\n"); //hint
				Tekstovi[25].text = xmlHolder.ChildNodes[25].InnerText.Replace("\\n", "\n");
				Tekstovi[26].text = xmlHolder.ChildNodes[26].InnerText.Replace("\\n", "\n");
				Tekstovi[29].text = xmlHolder.ChildNodes[29].InnerText.Replace("\\n", "\n"); //view1
				Tekstovi[30].text = xmlHolder.ChildNodes[30].InnerText.Replace("\\n", "\n"); //view2
				Tekstovi[31].text = xmlHolder.ChildNodes[31].InnerText.Replace("\\n", "\n"); //view3
				Tekstovi[32].text = xmlHolder.ChildNodes[32].InnerText.Replace("\\n", "\n"); //howtoplay
				Tekstovi[43].text = xmlHolder.ChildNodes[43].InnerText.Replace("\\n", "\n"); //watchVideoToUnlock TEXT
				Tekstovi[49].text = xmlHolder.ChildNodes[6].InnerText.Replace("\\n", "\n");
				Tekstovi[50].text = xmlHolder.ChildNodes[56].InnerText.Replace("\\n", "\n");
				Tekstovi[66].text = xmlHolder.ChildNodes[20].InnerText.Replace("\\n", "\n"); //preview
	            Tekstovi[67].text = xmlHolder.ChildNodes[66].InnerText.Replace("\\n", "\n"); //view4
				// Slots 68–75 each read the node one lower than their own number, for example slot
				// 68 reads node 67.
				Tekstovi[68].text = xmlHolder.ChildNodes[67].InnerText.Replace("\\n", "\n"); //internetRequired
				Tekstovi[69].text = xmlHolder.ChildNodes[68].InnerText.Replace("\\n", "\n"); //da internetRequired
				Tekstovi[70].text = xmlHolder.ChildNodes[69].InnerText.Replace("\\n", "\n"); //ne internetRequired
				Tekstovi[71].text = xmlHolder.ChildNodes[70].InnerText.Replace("\\n", "\n"); //UnlockWith
				Tekstovi[72].text = xmlHolder.ChildNodes[71].InnerText.Replace("\\n", "\n"); //watchVideoToUnlock
				Tekstovi[73].text = xmlHolder.ChildNodes[72].InnerText.Replace("\\n", "\n"); //UnlockWith
				Tekstovi[74].text = xmlHolder.ChildNodes[73].InnerText.Replace("\\n", "\n"); //UnlockWith
				Tekstovi[75].text = xmlHolder.ChildNodes[74].InnerText.Replace("\\n", "\n"); //UnlockWith
				// ExitText reads node 55; slot 76 is the highest index this file uses.
				Tekstovi[76].text = xmlHolder.ChildNodes[55].InnerText.Replace("\\n", "\n");

				// FindGameObjectsWithTag returns only active objects and throws if the tag
				// "KupiTekst" is not defined in the project. Only objects named exactly "KupiText"
				// get node 64; other objects with the tag keep their text.
				foreach(GameObject temp in GameObject.FindGameObjectsWithTag("KupiTekst"))
				{
					if(temp.name=="KupiText"){
					temp.GetComponent<TextMesh>().text=xmlHolder.ChildNodes[64].InnerText.Replace("\\n", "\n");
					}

				}
				

	        }
			// Runs after the scene branch has filled the slots, so it reverses translated and
			// inspector-set texts alike. Nothing reverses them back if the language changes later
			// without reloading.
			if(tempL=="local_ar"){
				SrediArapski ();
			}
 
	}
	/// <summary>
	/// Reverses each label's characters one by one, so "ab\ncd" becomes "dc\nba". Line order flips
	/// along with the letters. Null slots, and a label that an earlier slot holds too, are skipped.
	/// </summary>
	public void SrediArapski(){

		for(int i=0;i<Tekstovi.Length;i++){
			// Array.IndexOf returns the first slot that holds this label, so a label stored twice
			// is reversed only once. In the gallery, slot 43 reverses the shared
			// watchVideoToUnlock label and slot 72 is skipped; a second reversal would restore the
			// original order. Because IndexOf scans the whole array for every slot, the check
			// grows with the square of the array length.
			if (Tekstovi [i] != null && System.Array.IndexOf(Tekstovi, Tekstovi [i]) == i) {
				// The text is copied before clearing, because the cleared label can no longer
				// serve as the source.
				string temp = Tekstovi [i].text;
				Tekstovi [i].text = string.Empty;
				for (int j = 0; j < temp.Length; j++) {

					// Characters are taken from the end: for "xyz", j=0 appends 'z', j=1 appends
					// 'y' and j=2 appends 'x', giving "zyx". Each step assigns the label's text
					// again, once per character.
					Tekstovi [i].text += temp [temp.Length - j - 1];
				
			
				}
			}
		}
	}
}
