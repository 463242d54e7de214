/*
 * Runs a scrollable picture-choice menu. On scene start it picks which ad to request from
 * PlayerPrefs and the static flags, scrolls back to the last picture after a win, and updates the
 * lock and solved badges on each picture. After that, Update raycasts on mouse press and handles
 * the release. A click on a "slika" object stores its number in PlayerPrefs "NazivSlike" and then
 * goes one of three ways: it opens the start-options panel through CallIntro, it loads GamePage
 * directly when "Staza" already names that picture, or it calls ProCall for a locked picture. For
 * numbers above 48, CallIntro starts one coroutine that downloads the full image into
 * persistentDataPath and another that polls for that file, loads it and swaps the loading button
 * for the play button.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using System.Collections.Generic;
using System.IO;

public class GalleryScene : MonoBehaviour
{
	/// <summary>
	/// Read and cleared in Start; when true, Start turns off PodesiScenu.SetPhoneImage and runs
	/// ProCall.
	/// </summary>
	public  static bool      Kupi             = false;
	/// <summary>
	/// Read and cleared in Start; when true, Start scrolls "down" so the stored picture is in view
	/// and turns on the colour pulse.
	/// </summary>
	public  static bool      Pobeda           = false;
	/// <summary>
	/// When true at Start, the "BackToHome" ad is not requested and CallIntro reopens the options
	/// panel for the stored picture.
	/// </summary>
	public  static bool      BackToHome       = false;
	/// <summary>
	/// Reset to 0 on every press and release in Update.
	/// </summary>
	public  static float     canScroll        = 0.0f;
	/// <summary>
	/// Start overwrites this initial value with 1.
	/// </summary>
	public  static float     brojOtkljucanih  = 3.0f;

	public  static List<Sprite> SlikeizTelefona = new List<Sprite>();
	/// <summary>
	/// Static, so its value outlives this component and scene loads; it is the flag that ends the
	/// polling loop in WaitToDownloadImage.
	/// </summary>
	public  static bool      ucitanaSlika = false;

	public  float vreme;
	private bool  allBack;
	private bool  movepage;

	public  int            broj         = -1;
	/// <summary>
	/// Name of the object hit on mouse press; a single space means nothing was hit, and every
	/// release sets it back to that.
	/// </summary>
	public  string         imeObjekta   = " ";
	private RaycastHit     hitInfo;
	public  bool           bMouseSwipe;
	/// <summary>
	/// Press position; the release position is compared with it on the y axis to tell a scroll from
	/// a click.
	/// </summary>
	public  Vector3        mousePocPos;
	public  Vector3        mouseZavPos;
	/// <summary>
	/// Set to the clicked picture's name on a click, or to "empty" when a press on a picture turned
	/// into a scroll.
	/// </summary>
	public  string         imeSlikeOtkljucane  = "empty";
	private GameObject     trans;
	public  int            count          = 0;
	public  int            values         = 48;
	public  bool           bUp            = true;
	/// <summary>
	/// Difference between a draggable object's position and the mouse point in world space, taken
	/// at press time with the object's own x and z.
	/// </summary>
	public  Vector3        offset         = new Vector3(0, 0, 0);
	private string         objName        = " ";
	private float          startLerp;
	private bool           startNow;
	private float          rotationAngle;
	private Quaternion     startRotationPos;
	public  int            backChange     = -1;

	public bool ActivePageMove; 
	public bool rollNow;

	public List<GameObject> zakljucaneSlike = new List<GameObject>();

	/// <summary>
	/// Start-options panel; both download coroutines keep looping only while it is active in the
	/// hierarchy.
	/// </summary>
	public GameObject  startOptions;
	private int brojUcitanihSlika;
	public GameObject ProButton;
	public GameObject playDugme;
	public GameObject loadDugme;

	/// <summary>
	/// Fetched from "_init" at the end of Start and told about every picture click.
	/// </summary>
	private DugmiciKomunikacija d_k;


	/// <summary>
	/// While true, Update pulses the colour of the stored picture's first child every frame.
	/// </summary>
	public bool useLerp;
	/// <summary>
	/// Exactly one of playButton and loadingButton is made active by SetPlayButtonVisible and
	/// SetLoadingButtonVisible.
	/// </summary>
	public GameObject playButton;
 	public GameObject loadingButton;

	/// <summary>
	/// Endpoints of the Update colour pulse, given in the 0 to 1 range that Color expects.
	/// </summary>
	private Color  startColor = new Color(1, 243.0f/255.0f, 204.0f/255.0f);
	private Color  endColor   = new Color(128.0f/255.0f,96.0f/255.0f,0);

	private static Dictionary<string, int> bd;
	/// <summary>
	/// Runs once when the scene loads and sets up the menu state; the Pobeda and BackToHome
	/// branches depend on "NazivSlike" already holding a picture number.
	/// </summary>
	void Start()

	{
		// Static marker on AD_tools for the current screen.
		AD_tools.aktivan_deo_igre = "mainmenu";
		Debug.Log("start reklama");
		AD_tools ADtools = GameObject.Find ("_init").GetComponent<AD_tools> ();
		// The key defaults to "Yes", so only the first run with no stored value requests the
		// "Ulaz" ad; later entries request "BackToHome" unless a return or win flag is set.
		if(PlayerPrefs.GetString("PrviUlazReklama","Yes")=="Yes")
		{
			PlayerPrefs.SetString("PrviUlazReklama","No");
			ADtools.Pozovi_Reklame("Ulaz");
		}
		else if(BackToHome==false && Pobeda==false)
		{
			ADtools.Pozovi_Reklame("BackToHome");
		}

		// With multitouch off, only one touch drives the mouse-style Input calls that Update
		// reads.
		Input.multiTouchEnabled = false;
		Resize.InitSize();
		count = 0;
		
		// On any build other than the web player, this enables the picture and menu colliders that
		// the raycast in Update needs.
		if (!Application.isWebPlayer)  {
			setP(true);
		}
		brojOtkljucanih = 1;
		// CallIntro below records this name in Staza: the picture that NazivSlike holds.
		imeObjekta = "slika" + PlayerPrefs.GetString("NazivSlike", "1");
		// Runs before the Pobeda and BackToHome checks, so ProCall's dialog or CallIntro comes
		// first when several flags are set.
		if(Kupi==true)
		{
			if(PodesiScenu.SetPhoneImage == true)
			{
				PodesiScenu.SetPhoneImage = false;
			}
			Kupi = false;
			ProCall ();
		}

		if (Pobeda == true) 
		{
			if (PodesiScenu.SetPhoneImage == true)
			{
				Debug.Log ("Pobeda sa slikom iz telefona");
			}		
			useLerp = true;
			Pobeda = false;
			// Worked example: picture 7 is not a multiple of 3, 7/3 is 2 in integer division, and
			// pomeraj becomes 2*1.5+0.25 = 3.25. Picture 9 is a multiple of 3, so it is lowered to
			// 6 and also gives 3.25. Each group of three numbers adds 1.5 units.
			int slika = int.Parse (PlayerPrefs.GetString ("NazivSlike"));
			float pomeraj = 0.0f;

			if (slika % 3 == 0) 
			{
				if (slika != 1 || slika != 2)
					slika -= 3;
			}

			// Any number above 88 uses a fixed offset: 29*3/2+0.25 = 43.75.
			if (slika <= 88) 
			{
				pomeraj = (float)((slika / 3 * 1.5 + 0.25));
			}

			else
			{
				pomeraj = 29.0f*3/2+0.25f;
			}

			Debug.Log("POMERAJ TREBA DA BUDE: " + pomeraj);
				
			// Moves the "down" container up by pomeraj in its local space, so the stored picture's
			// row comes into view.
			GameObject.Find ("down").GetComponent<Transform> ().transform.Translate
			(new Vector3(0, pomeraj, 0));
		} 
		// Clears Pobeda as well, then reopens the options panel for the stored picture through
		// CallIntro.
		if(BackToHome == true)
		{
		useLerp = false;
			Pobeda=false;
            Debug.Log("OVDE SAM USOOOOO");
			BackToHome = false;		
			CallIntro();
		}
		// Both calls look up slika objects by number, so the badge state is refreshed from saved
		// progress on every scene load.
		ProveriOtkljucane ();
		ProveriResene ();
		// Puts the play and load buttons on the "slika4" sorting layer at order 12 so they draw
		// above the pictures.
		playDugme.GetComponent<Renderer>().sortingLayerName = "slika4";
		playDugme.GetComponent<Renderer>().sortingOrder=12;
		loadDugme.GetComponent<Renderer>().sortingLayerName = "slika4";
		loadDugme.GetComponent<Renderer>().sortingOrder=12;

		d_k = GameObject.Find ("_init").GetComponent<DugmiciKomunikacija>();

		// Keeps the slika102 object alive across scene loads.
		DontDestroyOnLoad (GameObject.Find ("slika102").GetComponent<Transform>().transform.gameObject);
	}


	/// <summary>
	/// Sets the stored picture's first-child colour once, between black and red by PingPong over a
	/// 3-second span, then waits 2 seconds.
	/// </summary>
	IEnumerator Lerp()
	{
		float lerp = Mathf.PingPong(Time.time, 3.0f);
		Color startColor = new Color (146.0f, 127.0f, 33.0f, 1);
		Color endColor = new Color(247.0f, 227.0f, 129.0f, 1);
		GameObject.Find ("slika" + PlayerPrefs.GetString ("NazivSlike", "1")).GetComponent<Transform> ().transform.GetChild (0).GetComponent<SpriteRenderer> ().color = Color.Lerp (Color.black, Color.red, lerp);
		yield return new WaitForSeconds (2.0f);
	}

	// Update is called once per frame
	void Update () 
	{
		// PingPong(Time.time, 1) goes from 0 to 1 and back every 2 seconds; at Time.time 1.5 it
		// returns 0.5, which gives the colour halfway between startColor and endColor.
		if(useLerp == true)
		{
			float lerp = Mathf.PingPong(Time.time, 1.0f);
			
			GameObject.Find ("slika" + PlayerPrefs.GetString ("NazivSlike", "1")).GetComponent<Transform> ().transform.GetChild (0).GetComponent<SpriteRenderer> ().color = Color.Lerp (startColor, endColor, lerp);

		}
		// Press: reset the gesture state and raycast with 3D physics, so only objects with a 3D
		// Collider can be hit; setP and CallIntro turn those colliders on and off.
		if(Input.GetMouseButtonDown(0))
		{
			mousePocPos = Input.mousePosition;
			canScroll=0;
			imeObjekta= " ";
			vreme=0; 
			mousePocPos = Input.mousePosition;
			bMouseSwipe=true;
			hitInfo = new RaycastHit();
			
			if(Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hitInfo))
			{
				Debug.Log(hitInfo.transform.name);
				imeObjekta =hitInfo.transform.name;
				
				// These checks run one after another rather than as else-ifs, so when a name
				// matches more than one of them, the last match sets offset.
				if(imeObjekta.Contains("AboutBack"))
				{
					offset =  GameObject.Find ("AboutBack").transform.position - Camera.main.ScreenToWorldPoint(new Vector3(GameObject.Find("AboutBack").transform.position.x, Input.mousePosition.y, GameObject.Find("AboutBack").transform.position.z));
				}
				// A hit on a picture also anchors to "down", since pictures are scrolled by moving
				// that container.
				if(imeObjekta.Contains("down")  || imeObjekta.Contains("slika"))
				{
					offset =  GameObject.Find ("down").transform.position - Camera.main.ScreenToWorldPoint(new Vector3( GameObject.Find("down").transform.position.x, Input.mousePosition.y, GameObject.Find("down").transform.position.z));
				}
				if(imeObjekta=="ModeElements")
				{
				}
				if(imeObjekta=="slajder")
				{
					Debug.Log("Slide");
					// The slider keeps the mouse x and its own y and z, so it tracks horizontal
					// motion, while the other anchors track vertical motion.
					offset =  GameObject.Find ("slajder").transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,  GameObject.Find("slajder").transform.position.y, GameObject.Find("slajder").transform.position.z));
				}
				if(imeObjekta=="GalleryLevels" || imeObjekta.Contains("level"))
				{
					offset =  GameObject.Find ("GalleryLevels").transform.parent.position - Camera.main.ScreenToWorldPoint(new Vector3( GameObject.Find("GalleryLevels").transform.parent.position.x, Input.mousePosition.y, GameObject.Find("GalleryLevels").transform.parent.position.z));
				}
				if(imeObjekta=="Backgrounds")
				{
					offset =  GameObject.Find ("Backgrounds").transform.parent.position - Camera.main.ScreenToWorldPoint(new Vector3( GameObject.Find("Backgrounds").transform.parent.position.x, Input.mousePosition.y, GameObject.Find("Backgrounds").transform.parent.position.z));
				}
				if(imeObjekta=="MoreGames" || imeObjekta.Contains("moreGames"))
				{
					offset =  GameObject.Find ("MoreGames").transform.parent.position - Camera.main.ScreenToWorldPoint(new Vector3( GameObject.Find("MoreGames").transform.parent.position.x, Input.mousePosition.y, GameObject.Find("MoreGames").transform.parent.position.z));
				}
			}		
		} // if(Input.GetMouseButtonDown(0))
		// Release: decide between scroll and click, act on a click, then reset the per-gesture
		// state.
		if(Input.GetMouseButtonUp(0))
		{
			mouseZavPos = Input.mousePosition;
			// Nothing was hit on press; returning here also skips the resets at the end of this
			// block.
			if(imeObjekta==" ")	{
				canScroll=0;
				return;
			}
			if(bMouseSwipe == true)
			{
				mouseZavPos = Input.mousePosition;
				// A vertical move of more than 5 pixels either way counts as a scroll; a picture
				// directly under "down" is then renamed to its parent, "down", so the click test
				// below fails and no picture is chosen.
				if(mousePocPos.y - mouseZavPos.y>5f || mousePocPos.y - mouseZavPos.y<-5f)
				{// ako se scrolovalo
					if(imeObjekta.Contains("slika"))
					{
						imeSlikeOtkljucane = "empty";
						imeObjekta=GameObject.Find(imeObjekta).transform.parent.name;
						
					}
				}
				if(!imeObjekta.Contains("down") && imeObjekta.Contains("slika"))
				{
					
					// Sets the previously stored picture back to white before "NazivSlike" is
					// overwritten, so the old picture does not keep its pulse colour.
					GameObject.Find ("slika" + PlayerPrefs.GetString ("NazivSlike", "1")).GetComponent<Transform> ().transform.GetChild (0).GetComponent<SpriteRenderer> ().color = Color.white;
					GameObject.Find ("SetSettings").GetComponent<PodesiScenu>().audioSrc.PlaySoundEfect (GameObject.Find ("SetSettings").GetComponent<PodesiScenu>().mEffect,0);
					Debug.Log("KLIK NA SLIKU");
					bool isPro = false;
					// Maps "slikaN" to "N" for 1 to 102. Cases 4, 8 up to 100 also check the lock
					// overlay, the first child of "Kupi", and call ProCall when it is visible. Any
					// other name stores "1".
					switch(imeObjekta){
					case "slika1":
						PlayerPrefs.SetString("NazivSlike","1");
						break;
					case "slika2":
						PlayerPrefs.SetString("NazivSlike","2");
						break;
					case "slika3":
						PlayerPrefs.SetString("NazivSlike","3");
						break;
					case "slika4":
						PlayerPrefs.SetString("NazivSlike","4");
						if( (GameObject.Find(imeObjekta).transform.childCount>0) && (GameObject.Find(imeObjekta).transform.FindChild("Kupi").GetChild(0).GetComponent<SpriteRenderer>().enabled==true)){
							ProCall();
							isPro = true;
						}
						break;
					case "slika5":
						PlayerPrefs.SetString("NazivSlike","5");
						break;
					case "slika6":
						PlayerPrefs.SetString("NazivSlike","6");
						break;
					case "slika7":
						PlayerPrefs.SetString("NazivSlike","7");
						break;
					case "slika8":
						PlayerPrefs.SetString("NazivSlike","8");
						if( (GameObject.Find(imeObjekta).transform.childCount>0) && (GameObject.Find(imeObjekta).transform.FindChild("Kupi").GetChild(0).GetComponent<SpriteRenderer>().enabled==true)){
							ProCall();
							isPro = true;
						}
						break;
					case "slika9":
						PlayerPrefs.SetString("NazivSlike","9");
						break;
					case "slika10":
						PlayerPrefs.SetString("NazivSlike","10");
						break;
					case "slika11":
						PlayerPrefs.SetString("NazivSlike","11");
						break;
					case "slika12":
						PlayerPrefs.SetString("NazivSlike","12");
						if( (GameObject.Find(imeObjekta).transform.childCount>0) && (GameObject.Find(imeObjekta).transform.FindChild("Kupi").GetChild(0).GetComponent<SpriteRenderer>().enabled==true)){
							ProCall();
							isPro = true;
						}
						break;
					case "slika13":
						PlayerPrefs.SetString("NazivSlike","13");
						break;
					case "slika14":
						PlayerPrefs.SetString("NazivSlike","14");
						break;
					case "slika15":
						PlayerPrefs.SetString("NazivSlike","15");
						break;
					case "slika16":
						PlayerPrefs.SetString("NazivSlike","16");
						if( (GameObject.Find(imeObjekta).transform.childCount>0) && (GameObject.Find(imeObjekta).transform.FindChild("Kupi").GetChild(0).GetComponent<SpriteRenderer>().enabled==true)){
							ProCall();
							isPro = true;
						}
						break;
					case "slika17":
						PlayerPrefs.SetString("NazivSlike","17");
						break;
					case "slika18":
						PlayerPrefs.SetString("NazivSlike","18");
						break;
					case "slika19":
						PlayerPrefs.SetString("NazivSlike","19");
						break;
					case "slika20":
						PlayerPrefs.SetString("NazivSlike","20");
						if( (GameObject.Find(imeObjekta).transform.childCount>0) && (GameObject.Find(imeObjekta).transform.FindChild("Kupi").GetChild(0).GetComponent<SpriteRenderer>().enabled==true)){
							ProCall();
							isPro = true;
						}
						break;
					case "slika21":
						PlayerPrefs.SetString("NazivSlike","21");
						break;
					case "slika22":
						PlayerPrefs.SetString("NazivSlike","22");
						break;
					case "slika23":
						PlayerPrefs.SetString("NazivSlike","23");
						break;
					case "slika24":
						PlayerPrefs.SetString("NazivSlike","24");
						if( (GameObject.Find(imeObjekta).transform.childCount>0) && (GameObject.Find(imeObjekta).transform.FindChild("Kupi").GetChild(0).GetComponent<SpriteRenderer>().enabled==true)){
							ProCall();
							isPro = true;
						}
						break;
					case "slika25":
						PlayerPrefs.SetString("NazivSlike","25");
						break;
					case "slika26":
						PlayerPrefs.SetString("NazivSlike","26");
						break;
					case "slika27":
						PlayerPrefs.SetString("NazivSlike","27");
						break;
					case "slika28":
						PlayerPrefs.SetString("NazivSlike","28");
						if( (GameObject.Find(imeObjekta).transform.childCount>0) && (GameObject.Find(imeObjekta).transform.FindChild("Kupi").GetChild(0).GetComponent<SpriteRenderer>().enabled==true)){
							ProCall();
							isPro = true;
						}
						break;
					case "slika29":
						PlayerPrefs.SetString("NazivSlike","29");
						break;
					case "slika30":
						PlayerPrefs.SetString("NazivSlike","30");
						break;
					case "slika31":
						PlayerPrefs.SetString("NazivSlike","31");
						break;
					case "slika32":
						PlayerPrefs.SetString("NazivSlike","32");
						if( (GameObject.Find(imeObjekta).transform.childCount>0) && (GameObject.Find(imeObjekta).transform.FindChild("Kupi").GetChild(0).GetComponent<SpriteRenderer>().enabled==true)){
							ProCall();
							isPro = true;
						}
						break;
					case "slika33":
						PlayerPrefs.SetString("NazivSlike","33");
						break;
					case "slika34":
						PlayerPrefs.SetString("NazivSlike","34");
						break;
					case "slika35":
						PlayerPrefs.SetString("NazivSlike","35");
						break;
					case "slika36":
						PlayerPrefs.SetString("NazivSlike","36");
						if( (GameObject.Find(imeObjekta).transform.childCount>0) && (GameObject.Find(imeObjekta).transform.FindChild("Kupi").GetChild(0).GetComponent<SpriteRenderer>().enabled==true)){
							ProCall();
							isPro = true;
						}
						break;
					case "slika37":
						PlayerPrefs.SetString("NazivSlike","37");
						break;
					case "slika38":
						PlayerPrefs.SetString("NazivSlike","38");
						break;
					case "slika39":
						PlayerPrefs.SetString("NazivSlike","39");
						break;
					case "slika40":
						PlayerPrefs.SetString("NazivSlike","40");
						if( (GameObject.Find(imeObjekta).transform.childCount>0) && (GameObject.Find(imeObjekta).transform.FindChild("Kupi").GetChild(0).GetComponent<SpriteRenderer>().enabled==true)){
							ProCall();
							isPro = true;
						}
						break;
					case "slika41":
						PlayerPrefs.SetString("NazivSlike","41");
						break;
					case "slika42":
						PlayerPrefs.SetString("NazivSlike","42");
						break;
					case "slika43":
						PlayerPrefs.SetString("NazivSlike","43");
						break;
					case "slika44":
						PlayerPrefs.SetString("NazivSlike","44");
						if( (GameObject.Find(imeObjekta).transform.childCount>0) && (GameObject.Find(imeObjekta).transform.FindChild("Kupi").GetChild(0).GetComponent<SpriteRenderer>().enabled==true)){
							ProCall();
							isPro = true;
						}
						break;
					case "slika45":
						PlayerPrefs.SetString("NazivSlike","45");
						break;
					case "slika46":
						PlayerPrefs.SetString("NazivSlike","46");
						break;
					case "slika47":
						PlayerPrefs.SetString("NazivSlike","47");
						break;
					case "slika48":
						PlayerPrefs.SetString("NazivSlike","48");
						if( (GameObject.Find(imeObjekta).transform.childCount>0) && (GameObject.Find(imeObjekta).transform.FindChild("Kupi").GetChild(0).GetComponent<SpriteRenderer>().enabled==true)){
							ProCall();
							isPro = true;
						}
						break;
					case "slika49":
						PlayerPrefs.SetString("NazivSlike","49");
						break;
					case "slika50":
						PlayerPrefs.SetString("NazivSlike","50");
						break;
					case "slika51":
						PlayerPrefs.SetString("NazivSlike","51");
						break;
					case "slika52":
						PlayerPrefs.SetString("NazivSlike","52");
						if( (GameObject.Find(imeObjekta).transform.childCount>0) && (GameObject.Find(imeObjekta).transform.FindChild("Kupi").GetChild(0).GetComponent<SpriteRenderer>().enabled==true)){
							ProCall();
							isPro = true;
						}
						break;
					case "slika53":
						PlayerPrefs.SetString("NazivSlike","53");
						break;
					case "slika54":
						PlayerPrefs.SetString("NazivSlike","54");
						break;
					case "slika55":
						PlayerPrefs.SetString("NazivSlike","55");
						break;
					case "slika56":
						PlayerPrefs.SetString("NazivSlike","56");
						if( (GameObject.Find(imeObjekta).transform.childCount>0) && (GameObject.Find(imeObjekta).transform.FindChild("Kupi").GetChild(0).GetComponent<SpriteRenderer>().enabled==true)){
							ProCall();
							isPro = true;
						}
						break;
					case "slika57":
						PlayerPrefs.SetString("NazivSlike","57");
						break;
					case "slika58":
						PlayerPrefs.SetString("NazivSlike","58");
						break;
					case "slika59":
						PlayerPrefs.SetString("NazivSlike","59");
						break;
					case "slika60":
						PlayerPrefs.SetString("NazivSlike","60");
						if( (GameObject.Find(imeObjekta).transform.childCount>0) && (GameObject.Find(imeObjekta).transform.FindChild("Kupi").GetChild(0).GetComponent<SpriteRenderer>().enabled==true)){
							ProCall();
							isPro = true;
						}
						break;
					case "slika61":
						PlayerPrefs.SetString("NazivSlike","61");
						break;
					case "slika62":
						PlayerPrefs.SetString("NazivSlike","62");
						break;
					case "slika63":
						PlayerPrefs.SetString("NazivSlike","63");
						break;
					case "slika64":
						PlayerPrefs.SetString("NazivSlike","64");
						if( (GameObject.Find(imeObjekta).transform.childCount>0) && (GameObject.Find(imeObjekta).transform.FindChild("Kupi").GetChild(0).GetComponent<SpriteRenderer>().enabled==true)){
							ProCall();
							isPro = true;
						}
						break;
					case "slika65":
						PlayerPrefs.SetString("NazivSlike","65");
						break;
					case "slika66":
						PlayerPrefs.SetString("NazivSlike","66");
						break;
					case "slika67":
						PlayerPrefs.SetString("NazivSlike","67");
						break;
					case "slika68":
						PlayerPrefs.SetString("NazivSlike","68");
						if( (GameObject.Find(imeObjekta).transform.childCount>0) && (GameObject.Find(imeObjekta).transform.FindChild("Kupi").GetChild(0).GetComponent<SpriteRenderer>().enabled==true)){
							ProCall();
							isPro = true;
						}
						break;
					case "slika69":
						PlayerPrefs.SetString("NazivSlike","69");
						break;
					case "slika70":
						PlayerPrefs.SetString("NazivSlike","70");
						break;
					case "slika71":
						PlayerPrefs.SetString("NazivSlike","71");
						break;
					case "slika72":
						PlayerPrefs.SetString("NazivSlike","72");
						if( (GameObject.Find(imeObjekta).transform.childCount>0) && (GameObject.Find(imeObjekta).transform.FindChild("Kupi").GetChild(0).GetComponent<SpriteRenderer>().enabled==true)){
							ProCall();
							isPro = true;
						}
						break;
					case "slika73":
						PlayerPrefs.SetString("NazivSlike","73");
						break;
					case "slika74":
						PlayerPrefs.SetString("NazivSlike","74");
						break;
					case "slika75":
						PlayerPrefs.SetString("NazivSlike","75");
						break;
					case "slika76":
						PlayerPrefs.SetString("NazivSlike","76");
						if( (GameObject.Find(imeObjekta).transform.childCount>0) && (GameObject.Find(imeObjekta).transform.FindChild("Kupi").GetChild(0).GetComponent<SpriteRenderer>().enabled==true)){
							ProCall();
							isPro = true;
						}
						break;
					case "slika77":
						PlayerPrefs.SetString("NazivSlike","77");
						break;
					case "slika78":
						PlayerPrefs.SetString("NazivSlike","78");
						break;
					case "slika79":
						PlayerPrefs.SetString("NazivSlike","79");
						break;
					case "slika80":
						PlayerPrefs.SetString("NazivSlike","80");
						if( (GameObject.Find(imeObjekta).transform.childCount>0) && (GameObject.Find(imeObjekta).transform.FindChild("Kupi").GetChild(0).GetComponent<SpriteRenderer>().enabled==true)){
							ProCall();
							isPro = true;
						}
						break;
					case "slika81":
						PlayerPrefs.SetString("NazivSlike","81");
						break;
					case "slika82":
						PlayerPrefs.SetString("NazivSlike","82");
						break;
					case "slika83":
						PlayerPrefs.SetString("NazivSlike","83");
						break;
					case "slika84":
						PlayerPrefs.SetString("NazivSlike","84");
						if( (GameObject.Find(imeObjekta).transform.childCount>0) && (GameObject.Find(imeObjekta).transform.FindChild("Kupi").GetChild(0).GetComponent<SpriteRenderer>().enabled==true)){
							ProCall();
							isPro = true;
						}
						break;
					case "slika85":
						PlayerPrefs.SetString("NazivSlike","85");
						break;
					case "slika86":
						PlayerPrefs.SetString("NazivSlike","86");
						break;
					case "slika87":
						PlayerPrefs.SetString("NazivSlike","87");
						break;
					case "slika88":
						PlayerPrefs.SetString("NazivSlike","88");
						if( (GameObject.Find(imeObjekta).transform.childCount>0) && (GameObject.Find(imeObjekta).transform.FindChild("Kupi").GetChild(0).GetComponent<SpriteRenderer>().enabled==true)){
							ProCall();
							isPro = true;
						}
						break;
					case "slika89":
						PlayerPrefs.SetString("NazivSlike","89");
						break;
					case "slika90":
						PlayerPrefs.SetString("NazivSlike","90");
						break;
					case "slika91":
						PlayerPrefs.SetString("NazivSlike","91");
						break;
					case "slika92":
						PlayerPrefs.SetString("NazivSlike","92");
						if( (GameObject.Find(imeObjekta).transform.childCount>0) && (GameObject.Find(imeObjekta).transform.FindChild("Kupi").GetChild(0).GetComponent<SpriteRenderer>().enabled==true)){
							ProCall();
							isPro = true;
						}
						break;
					case "slika93":
						PlayerPrefs.SetString("NazivSlike","93");
						break;
					case "slika94":
						PlayerPrefs.SetString("NazivSlike","94");
						break;
					case "slika95":
						PlayerPrefs.SetString("NazivSlike","95");
						break;
					case "slika96":
						PlayerPrefs.SetString("NazivSlike","96");
						if( (GameObject.Find(imeObjekta).transform.childCount>0) && (GameObject.Find(imeObjekta).transform.FindChild("Kupi").GetChild(0).GetComponent<SpriteRenderer>().enabled==true)){
							ProCall();
							isPro = true;
						}
						break;
					case "slika97":
						PlayerPrefs.SetString("NazivSlike","97");
						break;
					case "slika98":
						PlayerPrefs.SetString("NazivSlike","98");
						break;
					case "slika99":
						PlayerPrefs.SetString("NazivSlike","99");
						break;
					case "slika100":
						PlayerPrefs.SetString("NazivSlike","100");
						if( (GameObject.Find(imeObjekta).transform.childCount>0) && (GameObject.Find(imeObjekta).transform.FindChild("Kupi").GetChild(0).GetComponent<SpriteRenderer>().enabled==true)){
							ProCall();
							isPro = true;
						}
						break;
					case "slika101":
						PlayerPrefs.SetString("NazivSlike","101");
						break;
					case "slika102":
						PlayerPrefs.SetString("NazivSlike","102");
						break;
					default:
						PlayerPrefs.SetString("NazivSlike","1");
						break;
					}
					// Colliders are enabled again so the menu stays clickable after the choice.
					imeSlikeOtkljucane = imeObjekta;
					Debug.Log(PlayerPrefs.GetString ("NazivSlike", "1"));
					setP(true);
					// A locked picture has already been passed to ProCall, so only unlocked picks
					// go on to the panel or the game.
					if(isPro==false){
						// "Staza" is written by CallIntro. If it already names this picture, a
						// second click resumes the game: it sets "LoadGame" to "Yes", clears the
						// animation flags and loads GamePage.
						if(PlayerPrefs.GetString("Staza", "nema")!=imeObjekta)
						{
							Debug.Log("POZVAN CALL INTRO IZ 675 REDA");
							// For a downloadable picture whose fourth child is active, the click
							// stops the pulse and does not open the panel.
							if((int.Parse(PlayerPrefs.GetString ("NazivSlike", "1")) > 48) && (GameObject.Find(imeObjekta).transform.childCount>0) && GameObject.Find(imeObjekta).transform.GetChild(3).gameObject.activeSelf == true)
							{
								Debug.Log("IMAM DECE I SPINNER MI JE VIDLJIV");
								
							useLerp=false;    
						}
							else
							{
							CallIntro();
							}
						}else{
							PlayerPrefs.SetString("LoadGame","Yes");
							AnimationSettings.pocniAnimacijuNaDole=false;
							AnimationSettings.pocniAnimacijuNaGore=false;
							AnimationSettings.pocniAnimacijuNaDoleObrnuto=false;
							SceneManager.LoadScene("GamePage");
						}	
					}

					// Runs for locked and unlocked picks alike, with the object name after the
					// fixed prefix.
					d_k.ButtonClick("PodesiScenuDugmici***"+imeObjekta);
				}	
			}			
			// Per-gesture state is cleared on every release that got past the early return.
			PomeranjeStranice.pomeramoStranicu=false;
			bMouseSwipe=false;
			ActivePageMove = false;
			rollNow = false;
			canScroll=0;
			imeObjekta= " ";
		} // if(Input.GetMouseButtonUp(0))
		
	}
	//---------------------------------------------------------------------------------------------------------
	
	public void setP(bool tr)
	{
		foreach(Transform child in GameObject.Find("down").transform)
		{
			if(child.name.Contains("slika"))
			{
				child.GetComponent<Collider>().enabled = tr;
			}
		}
		GameObject.Find("settingsButton").GetComponent<Collider>().enabled = tr;
		GameObject.Find("More").GetComponent<Collider>().enabled = tr;
		GameObject.Find("Pro").GetComponent<Collider>().enabled = tr;
		if((tr==true) && (GameObject.Find("DugmeZaIzlaz").GetComponent<Renderer>().enabled == tr)){
			GameObject.Find("DugmeZaIzlaz").GetComponent<Collider>().enabled = tr;
		}
	}
	/// <summary>
	/// Sets the sorting order of each child whose name contains slika, and of its "Kupi" overlay.
	/// Contains is a substring test: "slika1" also matches "slika10" to "slika19" and "slika100" to
	/// "slika102".
	/// </summary>
	public void MoveChild(GameObject go, int br, string slika)
	{
		// Any exception, such as a matching child that has children but no "Kupi", is logged as
		// "greska" and ends the loop, so the remaining children are left unchanged.
		try{
			foreach(Transform child in go.transform)
			{
				if(child.name.Contains(slika))
				{
					child.GetComponent<SpriteRenderer>().GetComponent<Renderer>().sortingOrder=br;
					if(child.transform.childCount>0){
						child.transform.FindChild("Kupi").GetChild(0).transform.GetComponent<SpriteRenderer>().GetComponent<Renderer>().sortingOrder=br;
					}
				}
			}
		}catch{Debug.Log("greska");}
		
	}
	
	/// <summary>
	/// Same name matching and exception handling as MoveChild; br 0 hides the child and its "Kupi"
	/// overlay, and any other value shows them.
	/// </summary>
	public void RenderChild(GameObject go, int br, string slika)
	{
		try{
			foreach(Transform child in go.transform)
			{
				if(child.name.Contains(slika))
				{
					if(br==0){
						child.GetComponent<Renderer>().enabled=false;
					}else{
						child.GetComponent<Renderer>().enabled=true;
					}
					if(child.transform.childCount>0){
						if(br==0){
							child.transform.FindChild("Kupi").GetChild(0).transform.GetComponent<SpriteRenderer>().enabled=false;
						}else{
							child.transform.FindChild("Kupi").GetChild(0).transform.GetComponent<SpriteRenderer>().enabled=true;
						}
					}
				}
			}
		}catch{Debug.Log("greska");}		
	}
	private IEnumerator WaitToDownloadImage()
	{
		bool problem = true;
		// This polls once a second until the file appears or the options panel closes.
		// ucitanaSlika stops the loop after one successful load, and CallIntro sets it back to
		// false before every wait for a picture, cached or not.
		while(ucitanaSlika == false && startOptions.activeInHierarchy==true)
		{
			// The path is persistentDataPath, then the two folder names, then "/pic_" with the
			// parsed number and ".jpg"; picture 57 gives ".../pic_57.jpg", the same file
			// DownloadImageOn3G writes.
			if(!File.Exists(Application.persistentDataPath + Podesavanja.ime_foldera + Podesavanja.ime_foldera_slike+"/pic_"+int.Parse(PlayerPrefs.GetString ("NazivSlike", "1")) + ".jpg"))
			{
				Debug.Log ("NIJE UCITANA SLIKA CEKAM JEDNU SEKUNDU");
				// The loading button stays up for every second the file is still missing.
				SetLoadingButtonVisible();
				yield return new WaitForSeconds(1);
			}
			else
			{
				byte[] bytes = File.ReadAllBytes(Application.persistentDataPath + Podesavanja.ime_foldera + Podesavanja.ime_foldera_slike+"/pic_"+int.Parse(PlayerPrefs.GetString ("NazivSlike", "1")) + ".jpg");
				// LoadImage replaces the 1024x1024 placeholder size with the JPEG's own size.
				Texture2D texture = new Texture2D(1024, 1024);
				texture.LoadImage(bytes);
				PodesiScenu.instanca.IMG = texture;
				ucitanaSlika = true;
				Debug.Log("UCITANA SLIKA");
				
				// problem is always true, so the preview is replaced only while the scene is
				// "GalleryPage" and introScene is not true; CallIntro sets introScene to false
				// before starting this coroutine.
				if(PodesiScenu.scene == "GalleryPage" & PodesiScenu.introScene != problem)
				{
					GameObject.Find("PrevewSlike").GetComponent<Renderer>().material.mainTexture=texture;
				}
				SetPlayButtonVisible();
				// A successful load closes the no-internet dialog that a failed download may have
				// opened.
				if(PodesiScenu.instanca.noInternetVisible)
				{
					PodesiScenu.instanca.HideNoInternetDialog();
				}
			}
		}
	}
	private void SetPlayButtonVisible()
	{
		loadingButton.SetActive(false);
		playButton.SetActive(true);
	}
	
	private void SetLoadingButtonVisible()
	{
		playButton.SetActive(false);
		loadingButton.SetActive(true);
	}
	
	/// <summary>
	/// Downloads the full image for the stored picture and saves it where WaitToDownloadImage
	/// looks. On failure it retries at once with a new request for as long as the options panel is
	/// active.
	/// </summary>
	private IEnumerator DownloadImageOn3G()
	{
		bool skinuta = false;
		while(startOptions.activeInHierarchy == true && skinuta == false)
		{
				// The address list is indexed by picture number minus 49, so picture 49 uses index
				// 0 and picture 57 uses index 8.
				WWW www = new WWW(LoaderSlicica.Loader.adresaVelikeSlike[ int.Parse(PlayerPrefs.GetString ("NazivSlike", "1")) -49 ]);
			
				// Yields one frame at a time until the request finishes.
				while(!www.isDone) {
					Debug.Log("SKIDAM SLIKUUUUUUAAAAAAAAAAAAAAAAAAA");
					yield return null;
				}
			
				if(www.error==null) // ako je sve u redu
				{ 
						skinuta = true;
						File.WriteAllBytes(Application.persistentDataPath + Podesavanja.ime_foldera + Podesavanja.ime_foldera_slike+"/pic_"+int.Parse(PlayerPrefs.GetString ("NazivSlike", "1")) + ".jpg", www.bytes);
				}
				else{
					Debug.Log("GRESKA KOD SKIDANJA JEEEEEE" + www.error );
					Debug.Log("URL JE" + LoaderSlicica.Loader.adresaVelikeSlike[ int.Parse(PlayerPrefs.GetString ("NazivSlike", "1")) - 49]);
					// The dialog is shown only if it is not already visible, no next game was
					// pressed and the panel is still open.
					if(!PodesiScenu.instanca.noInternetVisible &&!PodesiScenu.nextGamePressed && startOptions.activeInHierarchy)
					{
						PodesiScenu.instanca.ShowNoInternetDialog();
					}
				}
				// Each request is disposed before the loop makes the next one.
				www.Dispose();
		}
	}
	
	/// <summary>
	/// Opens the start-options panel for the picture in "NazivSlike" and records imeObjekta in
	/// "Staza", so the next click on the same picture loads the game directly. Pictures up to 48
	/// show a preview from Resources; higher numbers go through the cache and download path.
	/// </summary>
	public void CallIntro()
	{
		useLerp = false;
		PodesiScenu.introScene = false;
		
		foreach(GameObject button in GameObject.FindGameObjectsWithTag("KupiTekst"))
		{
			if(button.name=="KupiText")
				button.GetComponent<MeshRenderer>().enabled = false;
		}
		
		PlayerPrefs.SetString("LoadGame","No");
		PlayerPrefs.SetString("Staza",imeObjekta);
		GameObject.Find ("settingsButton").GetComponent<Collider>().enabled = false;
		GameObject.Find ("More").GetComponent<Collider>().enabled = false;
		GameObject.Find ("Pro").GetComponent<Collider>().enabled = false;
		// The exit button stays clickable if it is visible, while the other menu buttons are
		// disabled.
		if(GameObject.Find ("DugmeZaIzlaz").GetComponent<Renderer>().enabled == true){
			GameObject.Find ("DugmeZaIzlaz").GetComponent<Collider>().enabled = true;
		}
		startOptions.SetActive(true);
		GameObject.Find("aboutButton").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find("aboutButton").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("settingsButton").GetComponent<SpriteRenderer>().sortingLayerName = "slika3";
		GameObject.Find("Pro").GetComponent<SpriteRenderer>().sortingLayerName = "slika3";
		GameObject.Find("More").GetComponent<SpriteRenderer>().sortingLayerName = "slika3";
		GameObject.Find("SettingText").GetComponent<MeshRenderer>().enabled=false;
		GameObject.Find("ProText").GetComponent<MeshRenderer>().enabled=false;
		GameObject.Find("MoreText").GetComponent<MeshRenderer>().enabled=false;
		// The stored "PuzzleLEvel" is passed to PodesiScenu, with 2 used when none is saved.
		PodesiScenu.PodesiIzbor(PlayerPrefs.GetInt ("PuzzleLEvel", 2));
		GameObject.Find ("SetSettings").GetComponent<PodesiScenu>().Setlook ();
		if(int.Parse(PlayerPrefs.GetString ("NazivSlike", "1"))>48) // ako je broj slike veci od 48
		{
			Debug.Log("VECE JE OD 48");
			// Offline with no cached file, the no-internet dialog opens at once; the download and
			// the poller below are still started.
			if(!Podesavanja.ima_net && !File.Exists(Application.persistentDataPath + Podesavanja.ime_foldera + Podesavanja.ime_foldera_slike+"/pic_"+int.Parse(PlayerPrefs.GetString ("NazivSlike", "1")) + ".jpg"))
			{
				
				PodesiScenu.instanca.ShowNoInternetDialog();
			}
			if(!File.Exists(Application.persistentDataPath + Podesavanja.ime_foldera + Podesavanja.ime_foldera_slike+"/pic_"+int.Parse(PlayerPrefs.GetString ("NazivSlike", "1")) + ".jpg"))
			{
				{
					Debug.Log("SAD TREBA DA POZOVEM FUNKCIJU KOJA SKIDA VELIKU SLIKU!!!!!!!!");
					StartCoroutine("DownloadImageOn3G");
				}
			}
		Texture2D tex = new Texture2D(1024,1024);
			// This must come before StartCoroutine, because Unity runs a coroutine up to its first
			// yield inside StartCoroutine; a cached file is therefore loaded and the play button
			// shown before this method continues.
			ucitanaSlika = false;
			StartCoroutine("WaitToDownloadImage");
			if(File.Exists(Application.persistentDataPath + Podesavanja.ime_foldera + Podesavanja.ime_foldera_slike+"/pic_"+int.Parse(PlayerPrefs.GetString ("NazivSlike", "1")) + ".jpg")){
				byte[] bytes = File.ReadAllBytes(Application.persistentDataPath + Podesavanja.ime_foldera + Podesavanja.ime_foldera_slike+"/pic_"+int.Parse(PlayerPrefs.GetString ("NazivSlike", "1")) + ".jpg");
				tex.LoadImage(bytes);
			}
			else{
				// With no full image cached, the thumbnail is used and indexed by number minus 49;
				// picture 60 reads "thumb_11.jpg" from the thumbs folder.
				byte[] bytes = File.ReadAllBytes(Application.persistentDataPath + Podesavanja.ime_foldera + Podesavanja.ime_foldera_thumbs+"/thumb_"+(int.Parse(PlayerPrefs.GetString ("NazivSlike", "1"))-49) + ".jpg");
				tex.LoadImage(bytes);
			}
			GameObject.Find("PrevewSlike").GetComponent<Renderer>().material.mainTexture=tex;
		}
		else // ako je broj slike manji od 48
		{
			// Built-in pictures load from Resources under "Start/Slike/N", so play is offered
			// right away.
			SetPlayButtonVisible();
			GameObject.Find("PrevewSlike").GetComponent<Renderer>().material.mainTexture=(Texture)Resources.Load("Start/Slike/"+PlayerPrefs.GetString ("NazivSlike", "1"));		
		}
	}
	/// <summary>
	/// For pictures 4, 8 up to 100 (25 checks, since the loop stops below 102) that KupovinaSlika
	/// reports as open, this hides the sprite and text under the second child. Each "slika" object
	/// must exist, or GameObject.Find returns null and the call throws.
	/// </summary>
	public void ProveriOtkljucane()
	{
		KupovinaSlika.Podesi();
		for(int i = 4; i<102; i+=4)
		{
			 if(KupovinaSlika.SlikaOtvorena(i.ToString()))
			{
				if( GameObject.Find("slika" + i.ToString()).GetComponent<Transform>().transform.GetChild(1).GetChild(0).GetComponent<SpriteRenderer>().enabled == true)
				{
					GameObject.Find("slika" + i.ToString()).GetComponent<Transform>().transform.GetChild(1).GetChild(0).GetComponent<SpriteRenderer>().enabled = false;
					GameObject.Find("slika" + i.ToString()).GetComponent<Transform>().transform.GetChild(1).GetChild(1).GetComponent<MeshRenderer>().enabled = false;
				}
			}  
		}

	}
	
	/// <summary>
	/// Hides the two badge sprites under the third child of every picture from 1 to 102 that
	/// Progress does not report as solved; each of the 102 objects must exist in the scene.
	/// </summary>
	public void ProveriResene()
	{
		Progress.PodesiResene();
		for(int i = 1; i <=102; i++)
		{
			if(!Progress.SlikaResena(i.ToString()))
			{
				GameObject.Find("slika" + i.ToString()).GetComponent<Transform>().transform.GetChild(2).GetChild(0).GetComponent<SpriteRenderer>().enabled = false;
				GameObject.Find("slika" + i.ToString()).GetComponent<Transform>().transform.GetChild(2).GetChild(1).GetComponent<SpriteRenderer>().enabled = false;

			}
		}
	}
		
	/// <summary>
	/// Outside the editor, this first calls "CheckVideoAds" on the current Android activity through
	/// JNI. The if statement without braces governs only that using block; the rest always runs.
	/// </summary>
	public void ProCall () {
		if(!UnityEngine.Application.isEditor)
		using(AndroidJavaClass cls = new AndroidJavaClass("com.unity3d.player.UnityPlayer")){
			using(AndroidJavaObject obj = cls.GetStatic<AndroidJavaObject>("currentActivity")){
				obj.Call("CheckVideoAds", "argument");
			}
		}
		UnlockPuzzle.SetListForUnlock();
		Debug.Log("SAD JE POZVAN PRO CALL");
		// When Podesavanja reports an offer, the unlock dialog replaces the panel; otherwise the
		// picture opens as if it were unlocked.
		if(Podesavanja.postojiPonuda == true)
		{
			PodesiScenu.instanca.ShowUnlockDialog();
		}
		else
		{
			CallIntro();
		}
	}
}
