/*
 * Holds app-wide settings as static fields shared by other scripts. Awake fills them: three
 * toggles from PlayerPrefs, a coarse aspect-ratio class for the screen, and the four screen
 * corners in world space. The static download flags and counts keep their values across scene
 * loads while the app runs.
 */
using UnityEngine;

public class Podesavanja : MonoBehaviour {

	// ASPECT RATIO DEFINICIJA

	public enum AspecRatio{
		_9_16,
		_9_15,
		_10_16,
		_10_15,
		_3_4,
	};

	// Varijable u kojima se pamti aspect ratio
	public static Podesavanja.AspecRatio myAspectRatio;
	public static int varijanta_aspect_ratia = 1;

	// Pametieni cosci

	public static bool telefon = false;

	public static Vector3 Donje_Levo_Cose = new Vector3(0,0,0);
	public static Vector3 Gornje_Desno_Cose = new Vector3(0,0,0);
	public static Vector3 Gornje_Levo_Cose = new Vector3(0,0,0);
	public static Vector3 Donje_Desno_Cose = new Vector3(0,0,0);

	//Zvuk 
	public static bool sound_on = true;

	//Notifikacije
	public static bool notifications_on = true;

	public static bool widget_on = false;

	public static bool wifi;

	public static int broj_skinutih_slika = 0;
	/// <summary>
	/// Number of pictures; the loader sizes its address arrays by it and saves large pictures from
	/// pic_49 onward.
	/// </summary>
	public static int ukupan_broj_slika_za_download = 54;

	/// <summary>
	/// Set by the loader once all thumbs, or all large pictures, are saved; being static, they
	/// survive scene reloads, so the loader then places thumbs from disk.
	/// </summary>
	public static bool zavrseno_skidanje = false;
	public static bool zavrseno_skidanjeVelikih=false;
	public static bool ima_net = false;

	public static int dimenzija_01 = 2;
	public static int dimenzija_02 = 4;
	public static int dimenzija_03 = 6;
	public static int dimenzija_04 = 9;
	public static int dimenzija_05 = 12;
	public static int dimenzija_06 = 14;
	public static int dimenzija_07 = 15;
	public static int dimenzija_08 = 16;

	public static bool imaFacebook = false;
	public static bool imaTwitter = false;
	public static bool imaVK = false;

	public static bool imaVideo = false;

	public static float bannerHeight = 0F;
	public static float bannerHeightFacebook = 1800f;
	public static bool postojiPonuda=false;
	public static bool facebookBanner=false;
	public static bool adMobBanner=false;
	public static bool ucitanBaner=false;

	// **************
	// STATIC STRINGS
	// **************

	public static string linkZaJson = "https://ia601503.us.archive.org/1/items/JsonPuzzle01/01.JsonPhotosJigsawPuzzles.txt";
	public static string linkZaLicence = "https://ia601503.us.archive.org/1/items/JsonPuzzle01/01.JsonExtLicence-JigsawPuzzles.txt";

	/// <summary>
	/// Joined under Application.persistentDataPath, e.g. persistentDataPath + /Puzzles + /Thumbs
	/// for thumbnails.
	/// </summary>
	public static string ime_foldera = "/Puzzles";
	public static string ime_foldera_thumbs = "/Thumbs";
	public static string ime_foldera_slike = "/Pictures";
	public static string ime_foldera_licence = "/Licence";

	void Awake() {

		Application.targetFrameRate = 300;
				
				// The first run stores the default so later runs read the saved choice; any stored
				// value other than 1 means off.
				if (!PlayerPrefs.HasKey ("sound_on")) {
						PlayerPrefs.SetInt ("sound_on", 1);
						sound_on = true;
				} else if (PlayerPrefs.GetInt ("sound_on", 1) == 1) {
						sound_on = true;
				} else {
						sound_on = false;
				}

				
		if (!PlayerPrefs.HasKey ("notifications_on")) {
						PlayerPrefs.SetInt ("notifications_on", 1);
						notifications_on = true;
				} else if (PlayerPrefs.GetInt ("notifications_on", 1) == 1) {
						notifications_on = true;
				} else {
						notifications_on = false;
				}


				if (!PlayerPrefs.HasKey ("widget_on")) {
						PlayerPrefs.SetInt ("widget_on", 0);
						widget_on = false;
				} else if (PlayerPrefs.GetInt ("widget_on", 1) == 1) {
						widget_on = true;
				} else {
						widget_on = false;
				}

		telefon = true;

		int width = Screen.width;
		int height = Screen.height;

		// Height over width, so portrait screens give ratios above 1. 1920 by 1080 portrait gives
		// 1.78 and picks _9_16; 2048 by 1536 gives 1.33 and falls to _3_4, as does any landscape
		// screen.
		float myRatio = height / (float)width;

		if (myRatio > 1.71f) {

			myAspectRatio = AspecRatio._9_16;

				} else if (myRatio > 1.61f){

			myAspectRatio = AspecRatio._9_15;

				} else if (myRatio > 1.51f){

			myAspectRatio = AspecRatio._10_16;
	
				} else if (myRatio > 1.41f){

			myAspectRatio = AspecRatio._10_15;

				} else {
					
			myAspectRatio = AspecRatio._3_4;

				}
		
				Vector3 screenPosition = new Vector3( 0f, 0f, 0f );
		
				Vector3 screenPosition1 = new Vector3 ((float)Screen.width, (float)Screen.height, 0);
		
				// The screen origin and its opposite corner are mapped through the main camera;
				// the other two corners reuse their x and y, and their z is left as it is.
				Donje_Levo_Cose = Camera.main.ScreenToWorldPoint (screenPosition);
		
				Gornje_Desno_Cose = Camera.main.ScreenToWorldPoint (screenPosition1);
		
				Gornje_Levo_Cose.x = Donje_Levo_Cose.x;
				Gornje_Levo_Cose.y = Gornje_Desno_Cose.y;
		
				Donje_Desno_Cose.x = Gornje_Desno_Cose.x;
				Donje_Desno_Cose.y = Donje_Levo_Cose.y;
				
}

}
