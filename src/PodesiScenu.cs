using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using System;
using System.IO;
using System.Collections.Generic;
using System.Diagnostics;
using Debug = UnityEngine.Debug;
using System.Linq;

public class PodesiScenu : MonoBehaviour {
	public bool bUp=true;
	private int iLevel =1;
	private string imeObjekta=" ";
	private string imeObjektaProvera=" ";
	public static string scene;
	private Stack<string> stack = new Stack<string>();
	
	public float pocetakY = 48.5f;
	public static bool nextGamePressed;
	public static bool introScene = true;
	
	public static PodesiScenu instanca;
	public static string putScene;
	
	public GameObject CloseBTN;

	string market;
	
	Vector3 offset = new Vector3(0,0,0);
	
	//GameObject for games objects
	GameObject proObj;
	GameObject GalObj;
	GameObject MoreObj;
	GameObject ModeObj;
	GameObject CutObj;
	public GameObject SettingsObj;
	GameObject BackObj;
	GameObject HelpObj;
	GameObject JukeObj;
	GameObject ExitObj;
	GameObject NoInternet;
	GameObject GalleryPhotoObj;
	GameObject aboutContainer;

	public static bool reklameActive = false;

	MenuOptions SetOption = MenuOptions.Empty;
	GalleryScene GLskript;
	bool bMouseSwipe;
	public bool exitTime = false;
	public bool DisableExit = false;
	public  bool checkBackButton = true;
	string ChangeScene = " ";
	bool izlaz = true;
	
	GameObject[] tekstSlika;
	
	public bool bDown;
	
	public AudioScript audioSrc;
	private GameObject audioObj;
	public bool mEffect;
	public GameObject MENI;
	public GameObject trans;
	public GameObject transParts;
	public GameObject pozadina;
	public Texture IMG;

	public TextMesh sd;
	public TextMesh sn;
	public TextMesh GT_LEVEL_VERY_EASY;
	public TextMesh GT_LEVEL_EASY;
	public TextMesh GT_LEVEL_MID;
	public TextMesh GT_LEVEL_HARD;
	public TextMesh GT_LEVEL_VERY_HARD;
	
	public Sprite[] sprajtovi;
	public bool EOpen;
	GameObject musicSpr;
	GameObject soundSpr;
	Sprite[] textures;
	string[] names;
	int iIzabraniJezik;
	
	float vremeZadrskeZmajMenija;
	bool bSound;
	Vector2 lastScreenSize;
	string fajl;
	public static bool SetPhoneImage = false;

	public GameObject checkE;
	public GameObject checkC;
	
	bool fromBackKey = false;

	public Vector3 mousePocPos;
	public Vector3 mouseZavPos;

	public bool iviceActive = false;
	public bool straniceActive = false;

	public bool edgeIsOpen = false;
	public bool optionIsOpen = false;

	public bool aboutActive = false;

	public bool noInternetVisible;
	public bool shareDialogVisible;
	
	string imefajla = string.Empty;
    string putanjaf = "/Puzzle/";

    public int brojTeksture = 1;

    bool bannerHide = true;
    bool bannerHideOld = true;

    private float staraVrednost=-10;

    public string Credit="Music License:\n" +
        "\"Serenity\", by Composer 1\n" +
        "www.music.example Licensed under Creative Commons:\n" +
        " By Attribution 3.0 \n http:creativecommons.org/licenses/by/3.0/ \n\n" +
        "Photo License:\n" +
        "\"Rialto Sunset\" \n by Photographer 1 \n - flickr.com/photos/photographer1/ \n CC BY-SA 2.0  \n \n" +
        "\"pixabay.com/en/road-forest-season-autumn-fall-1072823\"  \n by Photographer 2 \n - pixabay.com/en/users/photographer2/ \n CC0 License \n \n" +
        "\"Matera - the old town from within\" \n by Photographer 3 \n- flickr.com/photos/photographer3/ \n CC BY-SA 2.0 \n \n" +
        "\"10000000041670_001200\" \n by Photographer 4 \n - flickr.com/photos/photographer4/ \n\tCC BY-SA 2.0  \n \n" +
        "\"pixabay.com/en/landscape-spring-summer-england-315883\" \n by PublicDomainPictures \n- pixabay.com/en/users/PublicDomainPictures-14/ \n\tCC0 Public Domain \n \n" +
        "\"Foxes of Island Beach State Park New Jersey\" \n by Photographer 5 \n - flickr.com/photos/photographer5/ \n\tCC BY 2.0  \n \n" +
        "\"Sydney skyline\" \n by Photographer 6 \n- flickr.com/photos/photographer6/ \n\tCC BY 2.0 \n \n" +
        "\"pixabay.com/en/beach-beautiful-blue-coast-70957\" \n by PublicDomainPictures \n- pixabay.com/en/users/PublicDomainPictures-14/ \n\tCC0 Public Domain  \n \n" +
        "\"Old thatched cottage\" \n by Photographer 7 \n- flickr.com/photos/photographer7/ \n\tCC BY 2.0  \n \n" +
        "\"pixabay.com/en/background-backdrop-wallpaper-72179\" \n by PublicDomainPictures \n- pixabay.com/en/users/PublicDomainPictures-14/ \n\tCC0 Public Domain  \n \n" +
        "\"McWay Falls - Big Sur, California\" \n by Photographer 8 \n- flickr.com/photos/photographer8/ \n\tCC BY 2.0  \n \n" +
        "\"Fractal Art Series\" \n by Photographer 9 \n- flickr.com/photos/photographer9/ \n\tCC0 1.0  \n \n" +
        "\"Wall_Food_10473\" \n by Photographer 4 \n- flickr.com/photos/photographer4/ \n\tCC BY-SA 2.0  \n \n" +
        "\"interior\" \n by Photographer 10 \n- flickr.com/photos/photographer10/ \n\tCC BY 2.0  \n \n" +
        "\"Houses\" \n by Photographer 1 \n- flickr.com/photos/photographer1/ \n\tCC BY-SA 2.0  \n \n" +
        "\"almost may\" \n by Photographer 11 \n- flickr.com/photos/photographer11/ \n\tCC BY 2.0  \n \n" +
        "\"pixabay.com/en/background-berry-blue-blueberry-2281\" \n by PublicDomainPictures \n- pixabay.com/en/users/PublicDomainPictures-14/ \n\tCC0 Public Domain  \n \n" +
        "\"A glorious sunset\" \n by Photographer 12 \n- flickr.com/photos/photographer12/ \n\tCC BY 2.0  \n \n" +
        "\"213/365² La gran dama\" \n by Photographer 1 \n- flickr.com/photos/photographer1/ \n\tCC BY-SA 2.0  \n \n" +
        "\"Red roofs\" \n by Photographer 13 \n- flickr.com/photos/photographer13/ \n\tCC BY 2.0  \n \n" +
        "\"pixabay.com/en/bananas-fruit-yellow-healthy-1119790\" \n by Photographer 14 \n- pixabay.com/en/users/photographer14/ \n\tCC0 License  \n \n" +
        "\"Shiny Buildings\" \n by Photographer 15 \n- flickr.com/photos/photographer15/ \n\tCC BY-SA 2.0  \n \n" +
        "\"pixabay.com/en/the-altar-of-the-fatherland-760337\" \n by Photographer 16 \n- pixabay.com/en/users/photographer16/ \n\tCC0 License  \n \n" +
        "\"pixabay.com/en/stone-wall-natural-stones-wall-668100\" \n by Photographer 17 \n- pixabay.com/en/users/photographer17/ \n\tCC0 License  \n \n" +
        "\"pixabay.com/en/summit-peak-alberta-alpine-banff-298332\" \n by Photographer 18 \n- pixabay.com/en/users/photographer18/ \n\tCC0 License  \n \n" +
        "\"pixabay.com/en/flower-beautiful-beauty-bloom-729515\" \n by Photographer 19 \n- pixabay.com/en/users/photographer19/ \n\tCC0 License  \n \n" +
        "\"pixabay.com/en/city-night-urban-streetlights-1031197\" \n by Unsplash \n- pixabay.com/en/users/Unsplash-242387/ \n\tCC0 License  \n \n" +
        "\"pixabay.com/en/iceberg-antarctica-polar-blue-ice-404966\" \n by Photographer 20 \n- pixabay.com/en/users/photographer20/ \n\tCC0 License  \n \n" +
        "\"Ola de seda\" \n by Photographer 1 \n- flickr.com/photos/photographer1/ \n \tCC BY-SA 2.0  \n \n" +
        "\"pixabay.com/en/amazing-beautiful-beauty-blue-736886\" \n by Photographer 19 \n- pixabay.com/en/users/photographer19/ \n\tCC0 License  \n \n" +
        "\"Swan Lake\" \n by Photographer 21 \n- flickr.com/photos/photographer21/ \n\tCC BY 2.0  \n \n" +
        "\"Barcelona North-East\" \n by Photographer 22 \n- flickr.com/photos/photographer22/ \n\tCC BY 2.0  \n \n" +
        "\"swoosh\" \n by Photographer 10 \n- flickr.com/photos/photographer10/ \n\tCC BY 2.0  \n \n" +
        "\"magnolias\" \n by Photographer 10 \n- flickr.com/photos/photographer10/ \n\tCC BY 2.0  \n \n" +
        "\"pixabay.com/en/pigeon-dove-bird-symbol-urban-918848\" \n by Unsplash \n- pixabay.com/en/users/Unsplash-242387/ \n\tCC0 License  \n \n" +
        "\"Lake in Alps\" \n by Photographer 23 \n- flickr.com/photos/photographer23/ \n\tCC BY-SA 2.0  \n \n" +
        "\"Sunrise at the WangAn Island\" \n by Photographer 24 \n- flickr.com/photos/photographer24/page2/ \n\tCC BY 2.0  \n \n" +
        "\"Honey Run Wildlife Management Area (13)\" \n by Photographer 25 \n- flickr.com/photos/photographer25/\tCC BY 2.0  \n \n" +
        "\"Neuschwanstein Castle\" \n by Photographer 26 \n- flickr.com/photos/photographer26/ \n CC BY-SA 2.0 \n \n" +
        "\"Sesión al atardecer\" \n by Photographer 1 \n- flickr.com/photos/photographer1/ \n\tCC BY-SA 2.0  \n \n" +
        "\"Clevedon Court\" \n by Photographer 22 \n- flickr.com/photos/photographer22/ \n\tCC BY 2.0  \n \n" +
        "\"Burns Run Wild Area (15)\" \n by Photographer 25 \n- flickr.com/photos/photographer25/ \n\tCC BY 2.0  \n \n" +
        "\"pixabay.com/en/sunrise-phu-quoc-island-ocean-1014712\" \n by Photographer 27 \n- pixabay.com/en/users/photographer27/ \n\tCC0 License  \n \n" +
        "\"pixabay.com/en/colorful-abstract-background-colorful-1084082\" \n by Photographer 28 \n- pixabay.com/en/users/photographer28/ \n\tCC0 License  \n \n" +
        "\"Drawer of Junk\" \n by Photographer 10 \n- flickr.com/photos/photographer10/ \n\tCC BY 2.0  \n \n" +
        "\"10000000041825_001600\" \n by Photographer 4 \n- flickr.com/photos/photographer4/ \n\tCC BY-SA 2.0  \n \n" +
        "\"pixabay.com/en/waterfall-cliff-stream-river-water-962798\" \n by Unsplash \n- pixabay.com/en/users/Unsplash-242387/ \n\tCC0 License  \n \n" +
        "\"pixabay.com/en/cherry-blossoms-tree-pink-bossom-801973\" \n by Unsplash \n- pixabay.com/en/users/Unsplash-242387/ \n\tCC0 License ";
    string putanja_do_fajla = string.Empty;

    public bool ProVideo = false;

    DugmiciKomunikacija d_k;
    void Awake()
	{
		GameObject.Find("TextYes").GetComponent<MeshRenderer>().sortingLayerName = "slika5";
		GameObject.Find("TextYes").GetComponent<MeshRenderer>().sortingOrder = 5;
		
		GameObject.Find("TextNo").GetComponent<MeshRenderer>().sortingLayerName = "slika5";
		GameObject.Find("TextNo").GetComponent<MeshRenderer>().sortingOrder = 5;
		
		scene = SceneManager.GetActiveScene().name;
		
		instanca = this;
		
		if(scene == "GalleryPage")
		{
			PlayerPrefs.SetString ("Scena", "Home");
			GameObject.Find("InternetTextCancel").GetComponent<MeshRenderer>().sortingLayerName = "slika5";
			GameObject.Find("InternetTextCancel").GetComponent<MeshRenderer>().sortingOrder = 5;

			GameObject.Find("InternetTextYes").GetComponent<MeshRenderer>().sortingLayerName = "slika5";
			GameObject.Find("InternetTextYes").GetComponent<MeshRenderer>().sortingOrder = 5;
        }
		
		if(scene == "GamePage")
        {

            PlayerPrefs.SetString("Scena", "Game");

			GameObject.Find("shareTxt").GetComponent<MeshRenderer>().sortingLayerName = "Default";
			GameObject.Find("shareTxt").GetComponent<MeshRenderer>().sortingOrder = 5;

        }
	}
	
	IEnumerator WaitToGetDownloadedImage()
	{
		while(GalleryScene.ucitanaSlika==false)
		{
			Debug.Log("CEKAM OVO CUDOOOO");
			yield return new WaitForSeconds(1);
		}
		byte[] bytes = System.IO.File.ReadAllBytes( Application.persistentDataPath+Podesavanja.ime_foldera+ Podesavanja.ime_foldera_slike+"/pic_" + int.Parse(PlayerPrefs.GetString("NazivSlike","1")) + ".jpg" );
		Texture2D texture = new Texture2D(1024,1024);
		texture.LoadImage(bytes);
		
		IMG = texture;
	}
	
	// Use this for initialization
	void Start () 
	{
        exitTime = false;
        checkBackButton = true;
        DisableExit = false;
        ProVideo = false;

        string nazivSlike = PlayerPrefs.GetString("NazivSlike", "1");

        if(SetPhoneImage == false)
		{
			if(int.Parse(nazivSlike) > 48)
			{	
				StartCoroutine(WaitToGetDownloadedImage());
			}
			else
			{
				IMG = (Texture)Resources.Load("Start/Slike/" + nazivSlike);
			}
		}
		else
		{
			IMG = Postavi.teks;
		}
	
		iIzabraniJezik =  PlayerPrefs.GetInt("Jezik",0);
		bSound = PlayerPrefs.GetString("Sound","OFF") == "ON" ? true : false;
		mEffect = PlayerPrefs.GetString("Effect","ON") == "ON" ? true : false;
		
		iLevel = PlayerPrefs.GetInt("PuzzleLEvel",2);
		
		if(PlayerPrefs.GetInt("Podesavanja",0) == 0)
		{
			bDown = false;
			bUp = true;
			if(bDown == true)
			{
				PlayerPrefs.SetInt("Podesavanja",1);
			}
		}
		
		trans = GameObject.Find ("trans");
		transParts = GameObject.Find ("tranParts");

		proObj = GameObject.Find("ProContainer");
		GalObj = GameObject.Find("GLContainer");
		MoreObj =  GameObject.Find("MRContainer");
		ModeObj =  GameObject.Find("ModeContainer");
		SettingsObj = GameObject.Find("SettingsContainer");
		CutObj = GameObject.Find ("CutContainer");
		JukeObj = GameObject.Find("JukeBoxGamesContainer");
		BackObj = GameObject.Find ("BackgroundGamesContainer");
		HelpObj = GameObject.Find("HelpGamesContainer");
		ExitObj = GameObject.Find ("EndObjectContainer");
		NoInternet = GameObject.Find ("NoInternetObjectContainer");
		GalleryPhotoObj = GameObject.Find("GalleryPhotoContainer");

		aboutContainer = GameObject.Find ("AboutContainer");
		
		if(scene == "GalleryPage")
		{
			pocetakY = GameObject.Find ("SettingsContainer").transform.position.y;
		}
		else
		{
			pocetakY = GameObject.Find ("SettingsContainer").transform.position.y;
		}
		
		if(scene == "GamePage")//Na gamePage podesavam pozadinu
		{
			EOpen = true;
			pozadina.GetComponent<Renderer>().material.mainTexture = IMG;

			if(scene == "GalleryPage")
			{
				GameObject.Find("AndroidSlika").transform.position = new Vector3(-15,GameObject.Find("AndroidSlika").transform.position.y,GameObject.Find("AndroidSlika").transform.position.z);
			}
		}
		else
		{
			GLskript = GameObject.Find ("Main Camera").GetComponent<GalleryScene>();
		}
		
		AnimationSettings.pocniAnimacijuNaDole = false;
		AnimationSettings.pocniAnimacijuNaGore = false;
		AnimationSettings.pocniAnimacijuNaDoleObrnuto = false;
		
		audioObj = GameObject.Find("AudioHolder");

		audioSrc = (AudioScript)audioObj.GetComponent(typeof(AudioScript));

		musicSpr = GameObject.Find("MusicEffect");
		soundSpr =  GameObject.Find ("SoundEffect");
		
		if(bSound == true)
		{
			musicSpr.transform.FindChild("SettingDugmeLevo").GetComponent<SpriteRenderer> ().color = new Color(146f/255,132f/255,125f/255);
           
			musicSpr.transform.FindChild("SettingDugmeDesno").GetComponent<SpriteRenderer> ().color = new Color(146f/255,132f/255,125f/255);
            musicSpr.transform.FindChild("SettingDugmeCentar").GetComponent<SpriteRenderer> ().color = new Color(146f/255,132f/255,125f/255);
            musicSpr.transform.FindChild("musicIcon").GetComponent<SpriteRenderer> ().sprite = sprajtovi[4];
			bSound = true;
		}
		else
		{
			musicSpr.transform.FindChild("SettingDugmeLevo").GetComponent<SpriteRenderer> ().color = new Color(1f,1f,1f,1);
			musicSpr.transform.FindChild("SettingDugmeDesno").GetComponent<SpriteRenderer> ().color = new Color(1f,1f,1f,1);
            musicSpr.transform.FindChild("SettingDugmeCentar").GetComponent<SpriteRenderer> ().color =  new Color(1f,1f,1f,1);
            musicSpr.transform.FindChild("musicIcon").GetComponent<SpriteRenderer> ().sprite = sprajtovi[5];
			bSound = false;
		}		
		
		if(mEffect == true)
		{
			soundSpr.transform.FindChild("SettingDugmeLevo").GetComponent<SpriteRenderer> ().color = new Color(146f/255,132f/255,125f/255);
			soundSpr.transform.FindChild("SettingDugmeDesno").GetComponent<SpriteRenderer> ().color = new Color(146f/255,132f/255,125f/255);
            soundSpr.transform.FindChild("SettingDugmeCentar").GetComponent<SpriteRenderer> ().color = new Color(146f/255, 132f/255, 125f/255);
            soundSpr.transform.FindChild("soundicon").GetComponent<SpriteRenderer> ().sprite = sprajtovi[2];
			mEffect = true;
		}
		else
		{
			soundSpr.transform.FindChild("SettingDugmeLevo").GetComponent<SpriteRenderer> ().color = new Color(1f,1f,1f,1);
			soundSpr.transform.FindChild("SettingDugmeDesno").GetComponent<SpriteRenderer> ().color = new Color(1f,1f,1f,1);
            soundSpr.transform.FindChild("SettingDugmeCentar").GetComponent<SpriteRenderer> ().color = new Color(1f, 1f, 1f, 1);
            soundSpr.transform.FindChild("soundicon").GetComponent<SpriteRenderer> ().sprite = sprajtovi[3];
			mEffect = false;
		}
		
		if(!audioSrc.GetComponent<AudioSource>().isPlaying)
		{
			audioSrc.PlayBackGroundMusic(bSound);
		}
		
		Setlook();
		
        lastScreenSize = NewScreeResolution();
        onScreenSizeChanged();
		if(Camera.main.aspect >= 0.73)
		{
			Debug.Log ("9:16");
		}
		else if(Camera.main.aspect >= 0.56)
		{
			Debug.Log ("3:4");
		}
		else
		{
			Debug.Log (Camera.main.aspect);
		}
		
		introScene = true;
		
		GameObject[] tekstovi = GameObject.FindGameObjectsWithTag("Tekst");
		foreach (var item in tekstovi) 
		{
			item.GetComponent<TextMesh>().fontStyle = FontStyle.Normal;
		}
		
		GameObject[] tekstoviBack = GameObject.FindGameObjectsWithTag("TekstBack");
		foreach (var item in tekstoviBack) 
		{
			Debug.Log(item.name);
			item.GetComponent<Renderer>().sortingLayerName="slika4";
			item.GetComponent<Renderer>().sortingOrder = 10;
			item.GetComponent<TextMesh>().fontStyle = FontStyle.Normal;
		}
		
		GameObject[] tekstoviFront = GameObject.FindGameObjectsWithTag("TekstFront");
		foreach (var item in tekstoviFront) 
		{
			Debug.Log(item.name);
			item.GetComponent<Renderer>().sortingLayerName="slika4";
			item.GetComponent<Renderer>().sortingOrder = 7;
			item.GetComponent<TextMesh>().fontStyle = FontStyle.Normal;
		}

		GameObject[] tekstoviHelp = GameObject.FindGameObjectsWithTag("TekstHelp");
		foreach (var item in tekstoviHelp) 
		{
			Debug.Log(item.name);
			item.GetComponent<Renderer>().sortingLayerName="slika4";
			item.GetComponent<Renderer>().sortingOrder = 3;
			item.GetComponent<TextMesh>().fontStyle = FontStyle.Normal;
		}

		GameObject[] tekstoviPro = GameObject.FindGameObjectsWithTag("TekstPro");
		foreach (var item in tekstoviPro) 
		{
			Debug.Log(item.name);
			item.GetComponent<Renderer>().sortingLayerName="slika5";
			item.GetComponent<Renderer>().sortingOrder = 10;
			item.GetComponent<TextMesh>().fontStyle = FontStyle.Normal;
		}

		GameObject.Find("credit").GetComponent<TextMesh> ().text = Credit;

		bannerHide = true;
		bannerHideOld = true;

		AD_tools.hideBanner();

		d_k = GameObject.Find("_init").GetComponent<DugmiciKomunikacija>();

		CloseBTN.SetActive(false);

		market = PlayerPrefs.GetString("market", "googleplay");

		Debug.Log("***** MARKET JE: " + market + "******");

		Sprite[] textures = Resources.LoadAll<Sprite>("Market/googleplay");
	}
	public void ZatvoriLevo()
	{
		Debug.Log ("ZatvoriLevo");
		if(edgeIsOpen)
		{			
			if(stack.Count<=0 && !optionIsOpen)
			{
				EnableDisableTrans(false);
			}
			
			edgeIsOpen = !edgeIsOpen;

			GameObject.Find("OptionMenuEdges").transform.Translate(-2.2f, 0,0);
            GameObject.Find("PlaytCutsOptions").transform.eulerAngles = new Vector3(0f, 0f, 0f);
        }
	}
	
	public void ZatvoriDesno()
	{
		Debug.Log ("ZatvoriDesno");
		if(optionIsOpen)
		{
			optionIsOpen = !optionIsOpen;

			EnableDisableTrans(false);

			GameObject.Find("SettingsContainerOptions").transform.Translate(-2.3f, 0,0);
		}
	} 
	
	// Update is called once per frame
	void Update () 
	{
        Vector2 tempRes = NewScreeResolution();
        if(lastScreenSize!=tempRes)
        {
            lastScreenSize = tempRes;
            onScreenSizeChanged();
        }
        
		if(stack.Count == 0 && scene == "GalleryPage" && GameObject.Find("DugmeZaIzlaz").GetComponent<Renderer>().enabled == true && GameObject.Find("Main Camera").GetComponent<GalleryScene>().startOptions.activeSelf==false)
		{
			GameObject.Find("DugmeZaIzlaz").GetComponent<Renderer>().enabled = false;
		}
		else if(scene == "GalleryPage" && (stack.Count > 0 || GameObject.Find("Main Camera").GetComponent<GalleryScene>().startOptions.activeSelf==true))
		{
			GameObject.Find("DugmeZaIzlaz").GetComponent<Renderer>().enabled = true;
		}

        if(scene == "GamePage" && GameObject.Find("empty_LevelControl").GetComponent<Puzzle>().bKraj==true)
        {
            bannerHide = false;
			AD_tools.prikazanBanerNaGameStrani = true;
        }
        else if(scene == "GamePage" && stack.Count > 0 && stack.Peek()!="home" && stack.Peek()!="restart")
        {
            bannerHide = false;
			AD_tools.prikazanBanerNaGameStrani = false;
        }
        else if(scene == "GalleryPage" && stack.Count > 0 && stack.Peek()!="ProContainer" || scene == "GalleryPage" && stack.Count > 0 && stack.Peek()!= "ProContainer")
        {
            bannerHide = false;
			AD_tools.prikazanBanerNaGameStrani = false;
        }
        else
        {
            bannerHide = true;
        }

        if(bannerHideOld!=bannerHide)
        {
            bannerHideOld = bannerHide;
            if(!bannerHide)
            {
                AD_tools.showBanner();
            }
            else
            {
                AD_tools.hideBanner();
            }
        }

		if(Input.GetMouseButtonDown(0))
		{
			imeObjekta = " ";

			DisableExit = true;

			mousePocPos = Input.mousePosition;

			if(bMouseSwipe == false)
			{
				bMouseSwipe = true;
			}
			
			RaycastHit hit;
			hit = new RaycastHit();
			
			if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition),out hit))
			{
				imeObjekta = hit.transform.name;

				if(imeObjekta == "CLOSE")
				{
					Debug.Log("CLOSEEEEEEE");
					ZatvoriLevo();
					ZatvoriDesno();
                    CloseBTN.SetActive(false);
                }

                if (hit.transform.name == "btnBack")
				{
					vremeZadrskeZmajMenija = 0;
				}
				
				if (imeObjekta == "MoreGames")
				{
					offset = GameObject.Find("MoreGames").transform.parent.position-Camera.main.ScreenToWorldPoint(new Vector3(GameObject.Find("MoreGames").transform.parent.position.x,Input.mousePosition.y,GameObject.Find("MoreGames").transform.parent.position.z));
				}
				
				if (imeObjekta == "AboutBack")
				{
					offset = GameObject.Find("AboutBack").transform.position - Camera.main.ScreenToWorldPoint(new Vector3(GameObject.Find("AboutBack").transform.position.x, Input.mousePosition.y, GameObject.Find("AboutBack").transform.position.z));
				}

                if (imeObjekta == "Backgrounds")
                {
                    offset = GameObject.Find("Backgrounds").transform.parent.position - Camera.main.ScreenToWorldPoint(new Vector3(GameObject.Find("Backgrounds").transform.parent.position.x, Input.mousePosition.y, GameObject.Find("Backgrounds").transform.parent.position.z));
                }

                if (imeObjekta.Contains ("BackgroundBlock"))
                {
                    offset = GameObject.Find("Backgrounds").transform.parent.position - Camera.main.ScreenToWorldPoint(new Vector3(GameObject.Find("Backgrounds").transform.parent.position.x, Input.mousePosition.y, GameObject.Find("Backgrounds").transform.parent.position.z));
                }
				if(imeObjekta == "FirstPlayButton")
				{
					GameObject.Find(imeObjekta).transform.FindChild("greenDesno").GetComponent<SpriteRenderer>().color =  new Color(0.75f,0.75f,0.75f);
					GameObject.Find(imeObjekta).transform.FindChild("greenCentar").GetComponent<SpriteRenderer>().color = new Color(0.75f,0.75f,0.75f);
					GameObject.Find(imeObjekta).transform.FindChild("greenLevo").GetComponent<SpriteRenderer>().color = new Color(0.75f,0.75f,0.75f);
				}
				if(imeObjekta == "LoadingButton")
				{
					GameObject.Find(imeObjekta).transform.FindChild("greenDesno").GetComponent<SpriteRenderer>().color =  new Color(0.75f,0.75f,0.75f);
					GameObject.Find(imeObjekta).transform.FindChild("greenCentar").GetComponent<SpriteRenderer>().color = new Color(0.75f,0.75f,0.75f);
					GameObject.Find(imeObjekta).transform.FindChild("greenLevo").GetComponent<SpriteRenderer>().color = new Color(0.75f,0.75f,0.75f);
				}
     
                if (imeObjekta == "com.facebook.orca")
                {
                    ShareImage("com.facebook.orca");
                }

                if (imeObjekta == "com.viber.voip")
                {
                    ShareImage("com.viber.voip");
                }
                if (imeObjekta == "com.dropbox.android")
                {
                    ShareImage("com.dropbox.android");
                }

                if (imeObjekta == "com.skype.raider")
                {
                    ShareImage("com.skype.raider");
                }

                if (imeObjekta == "com.google.android.talk")
                {
                    ShareImage("com.google.android.talk");
                }
                if (imeObjekta == "com.whatsapp")
                {
                    ShareImage("com.whatsapp");
                }
                if (imeObjekta == "com.google.android.apps.plus")
                {
                    ShareImage("com.google.android.apps.plus");
                }
                if (imeObjekta == "com.tumblr")
                {
                    ShareImage("com.tumblr");
                }

                if (imeObjekta == "jp.naver.line.android")
                {
                    ShareImage("jp.naver.line.android");
                }

                if (imeObjekta == "com.tencent.mm")
                {
                    ShareImage("com.tencent.mm");
                }

                if (imeObjekta == "com.google.android.apps.messaging")
                {
                    ShareImage("com.google.android.apps.messaging");
                }

                if (imeObjekta == "com.kakao.talk")
                {
                    ShareImage("com.kakao.talk");
                }

                if (imeObjekta == "kik.android")
                {
                    ShareImage("kik.android");
                }
                
                if (imeObjekta == "com.snapchat.android")
                {
                    ShareImage("com.snapchat.android");
                }
                if (imeObjekta == "com.linecorp.conference")
                {
                    ShareImage("com.linecorp.conference");
                }
                if (imeObjekta == "com.bbm")
                {
                    ShareImage("com.bbm");
                }
                if (imeObjekta == "com.sgiggle.production")
                {
                    ShareImage("com.sgiggle.production");
                }
                if (imeObjekta == "com.chopchat.mobile")
                {
                    ShareImage("com.chopchat.mobile");
                }

                if (imeObjekta == "com.instagram.android")
                {
                    ShareImage("com.instagram.android");
                }

                if (imeObjekta == "com.facebook.katana")
                {
                    ShareImage("com.facebook.katana");
                }

                if (imeObjekta == "com.twitter.android")
                {
                    ShareImage("com.twitter.android");
                }

                if (imeObjekta == "com.sina.weibo")
                {
                    ShareImage("com.sina.weibo");
                }

                if (imeObjekta == "com.vkontakte.android")
                {
                    ShareImage("com.vkontakte.android");
                }

                if (imeObjekta == "ru.ok.android")
                {
                    ShareImage("ru.ok.android");
                }

                if (imeObjekta == "com.tencent.WBlog")
                {
                    ShareImage("com.tencent.WBlog");
                }

                if (imeObjekta == "com.renren.xiaonei.android")
                {
                    ShareImage("com.renren.xiaonei.android");
                }

                if (imeObjekta == "com.tencent.mobileqq")
                {
                    ShareImage("com.tencent.mobileqq");
                }

                if (imeObjekta == "defaultShare")
                {
                    ShareImage("defaultShare");
                }

                if (imeObjekta == "NextGame")
				{
					GameObject.Find(imeObjekta).transform.FindChild("greenDesno").GetComponent<SpriteRenderer>().color =  new Color(0.75f,0.75f,0.75f);
					GameObject.Find(imeObjekta).transform.FindChild("greenCentar").GetComponent<SpriteRenderer>().color = new Color(0.75f,0.75f,0.75f);
					GameObject.Find(imeObjekta).transform.FindChild("greenLevo").GetComponent<SpriteRenderer>().color = new Color(0.75f,0.75f,0.75f);
				}
				
				if (imeObjekta == "HelpOption")
				{
					GameObject.Find(imeObjekta).transform.FindChild("SettingDugmeLevo").GetComponent<SpriteRenderer>().color =  new Color(146f/255,132f/255,125f/255);
					GameObject.Find(imeObjekta).transform.FindChild("SettingDugmeDesno").GetComponent<SpriteRenderer>().color = new Color(146f/255,132f/255,125f/255);
					GameObject.Find(imeObjekta).transform.FindChild("SettingDugmeCentar").GetComponent<SpriteRenderer>().color = new Color(146f/255,132f/255,125f/255);
				}
				
				if(imeObjekta == "ProButtonS")
				{
					GameObject.Find(imeObjekta).transform.FindChild("greenDesno").GetComponent<SpriteRenderer>().color =  new Color(0.75f,0.75f,0.75f);
					GameObject.Find(imeObjekta).transform.FindChild("greenCentar").GetComponent<SpriteRenderer>().color = new Color(0.75f,0.75f,0.75f);
					GameObject.Find(imeObjekta).transform.FindChild("greenLevo").GetComponent<SpriteRenderer>().color = new Color(0.75f,0.75f,0.75f);
				}
				
				if(imeObjekta == "ProVersion" ||imeObjekta == "ProVersionS")
				{
					GameObject.Find(imeObjekta).transform.FindChild("greenDesno").GetComponent<SpriteRenderer>().color =  new Color(0.75f,0.75f,0.75f);
					GameObject.Find(imeObjekta).transform.FindChild("greenCentar").GetComponent<SpriteRenderer>().color = new Color(0.75f,0.75f,0.75f);
					GameObject.Find(imeObjekta).transform.FindChild("greenLevo").GetComponent<SpriteRenderer>().color = new Color(0.75f,0.75f,0.75f);
				}
				
				if(imeObjekta == "ProOption")
				{
					GameObject.Find(imeObjekta).transform.FindChild("SettingDugmeCentar").GetComponent<SpriteRenderer>().color =  new Color(0.75f,0.75f,0.75f);
					GameObject.Find(imeObjekta).transform.FindChild("SettingDugmeDesno").GetComponent<SpriteRenderer>().color = new Color(0.75f,0.75f,0.75f);
					GameObject.Find(imeObjekta).transform.FindChild("SettingDugmeLevo").GetComponent<SpriteRenderer>().color = new Color(0.75f,0.75f,0.75f);
				}
			
				if(hit.transform.name=="AndroidSlika")
				{
					SetPhoneImage = true;
					IMG = Postavi.teks;
					SceneManager.LoadScene("GamePage");
				}
				
				if (hit.transform.name == "View")
				{
					EOpen = !EOpen;
					if(EOpen == true)
					{
						GameObject.Find("View").transform.GetComponent<SpriteRenderer>().sprite = sprajtovi[0];
                        GameObject.Find("ViewBack").transform.GetComponent<SpriteRenderer>().sprite = sprajtovi[22];
                        pozadina.SetActive(true);
						pozadina.GetComponent<Renderer>().material.mainTexture = IMG;
					}
					else
					{
						GameObject.Find("View").transform.GetComponent<SpriteRenderer>().sprite = sprajtovi[1];
                        GameObject.Find("ViewBack").transform.GetComponent<SpriteRenderer>().sprite = sprajtovi[18];
                        pozadina.SetActive(false);
						pozadina.GetComponent<Renderer>().material.mainTexture = null;
					}
					audioSrc.PlaySoundEfect(mEffect,0);
				}
				else if(hit.transform.name=="btnLanguage")
				{
					vremeZadrskeZmajMenija = 0;
				}
				
				if (hit.transform.name == "btnSoundOnOff")
				{
					bSound = !bSound;
					PodesiMuziku(bSound);
					vremeZadrskeZmajMenija = 0;
					Debug.Log("zvuk");
				}		
				
				if (hit.transform.name == "btnLevel")
				{
					iLevel++;
					
					if(iLevel > 5)
					{
						iLevel = 1;
					}
					vremeZadrskeZmajMenija = 0;
				}
				
				if(hit.transform.tag == "Jezik")
				{
					if(!int.TryParse(hit.transform.name.Substring(5,2),out iIzabraniJezik))
					{
						iIzabraniJezik = 0;
					}
					
					vremeZadrskeZmajMenija = 0;
				}
				
				if(imeObjekta.Contains ("moreGames"))
				{
					GameObject.Find(imeObjekta).transform.FindChild("moreGamesButton").gameObject.transform.GetComponent<SpriteRenderer>().sprite = sprajtovi[6];
				}
				
				if(hit.transform.name == "Pro")
				{
					GameObject.Find("ProPhoto").gameObject.transform.GetComponent<SpriteRenderer>().enabled = true;
				}
				
				if(hit.transform.name == "More" || hit.transform.name == "MoreD")
				{
					if(hit.transform.name == "More")
						GameObject.Find("MorePhoto").gameObject.transform.GetComponent<SpriteRenderer>().enabled = true;
				}
				
				if(hit.transform.name == "Gallery")
				{
					GameObject.Find("Gallery").gameObject.transform.GetComponent<SpriteRenderer>().sprite = sprajtovi[10];
                    GameObject.Find("GalleryPhoto").gameObject.transform.GetComponent<SpriteRenderer>().sprite = sprajtovi[18];
                }
				
				if(hit.transform.name == "settingsButton" ||hit.transform.name == "settingsButtonD")
				{
					if(hit.transform.name == "settingsButton")
						GameObject.Find("SettingsPhoto").gameObject.transform.GetComponent<SpriteRenderer>().enabled = true;
				}
				
				if(imeObjekta.Contains("unlock-button"))
				{
					GameObject.Find(imeObjekta).transform.GetComponent<SpriteRenderer>().sprite = sprajtovi[24];
				}
				
				if(imeObjekta == "HomeOptionEndGame")
				{
                    GameObject.Find("Home1").GetComponent<SpriteRenderer>().color = new Color(0.75f, 0.75f, 0.75f);
                    GameObject.Find("Home2").GetComponent<SpriteRenderer>().color = new Color(0.75f, 0.75f, 0.75f);
                    GameObject.Find("Home3").GetComponent<SpriteRenderer>().color = new Color(0.75f, 0.75f, 0.75f);

                }
				
				if(imeObjekta == "DugmeZaIzlaz")
				{
                    GameObject.Find("DugmeZaIzlaz").gameObject.transform.GetComponent<SpriteRenderer>().sprite = sprajtovi[45];
                }

				if(imeObjekta == "aboutButton")
				{
                    GameObject.Find("aboutButton").gameObject.transform.GetComponent<SpriteRenderer>().sprite = sprajtovi[43];
                }

				if(imeObjekta == "btnHelp")
				{
					GameObject.Find("btnHelp").transform.FindChild("Slika").GetComponent<SpriteRenderer>().sprite = sprajtovi[48];
				}

				if(imeObjekta == "PlayAgain")
				{
                    GameObject.Find("Play1").GetComponent<SpriteRenderer>().color = new Color(0.75f, 0.75f, 0.75f);
                    GameObject.Find("Play2").GetComponent<SpriteRenderer>().color = new Color(0.75f, 0.75f, 0.75f);
                    GameObject.Find("Play3").GetComponent<SpriteRenderer>().color = new Color(0.75f, 0.75f, 0.75f);
                }
				if(imeObjekta == "SetWall")
				{
					GameObject.Find(imeObjekta).transform.FindChild("blueDesno").GetComponent<SpriteRenderer>().color =  new Color(0.75f,0.75f,0.75f);
					GameObject.Find(imeObjekta).transform.FindChild("blueCentar").GetComponent<SpriteRenderer>().color = new Color(0.75f,0.75f,0.75f);
					GameObject.Find(imeObjekta).transform.FindChild("blueLevo").GetComponent<SpriteRenderer>().color = new Color(0.75f,0.75f,0.75f);
				}

				if(imeObjekta == "btnShare" || imeObjekta == "Share")
				{
					if(imeObjekta == "Share")
					{
						GameObject.Find(imeObjekta).transform.FindChild("blueDesno").GetComponent<SpriteRenderer>().color =  new Color(0.75f,0.75f,0.75f);
						GameObject.Find(imeObjekta).transform.FindChild("blueCentar").GetComponent<SpriteRenderer>().color = new Color(0.75f,0.75f,0.75f);
						GameObject.Find(imeObjekta).transform.FindChild("blueLevo").GetComponent<SpriteRenderer>().color = new Color(0.75f,0.75f,0.75f);
					}
				}
			}
		}
		if(bMouseSwipe && scene == "GamePage")
		{
			mouseZavPos = Input.mousePosition;

			if(imeObjekta == "MoreGames" && Mathf.Abs(mousePocPos.y-mouseZavPos.y)>=2)
			{
				Vector3 pos = Camera.main.ScreenToWorldPoint(Input.mousePosition)+offset;
				
				if(pos.y  < 2.5f && pos.y > 1.1f)
				{
					GameObject.Find("MoreGamesContainer").transform.position = new Vector3(GameObject.Find("MoreGamesContainer").transform.position.x,pos.y, GameObject.Find("MoreGamesContainer").transform.position.z);
				}
			}

            if (imeObjekta == "Backgrounds" || (imeObjekta.Contains("BackgroundBlock") && Mathf.Abs(mousePocPos.y - mouseZavPos.y) >= 2))
            {
                Vector3 pos = Camera.main.ScreenToWorldPoint(Input.mousePosition) + offset;

                if (pos.y < 1420f && pos.y > 140f)
                {
                    GameObject.Find("BackgroundGamesContainer").transform.position = new Vector3(GameObject.Find("BackgroundGamesContainer").transform.position.x, pos.y, GameObject.Find("BackgroundGamesContainer").transform.position.z);
                }
            }

            if (imeObjekta == "AboutBack" && Mathf.Abs(mousePocPos.y - mouseZavPos.y) >= 2)
            {
                Vector3 pos = Camera.main.ScreenToWorldPoint(Input.mousePosition) + offset;

                if (pos.y < 54 && pos.y >= -66)
                {
                    GameObject.Find("AboutBack").transform.position = new Vector3(GameObject.Find("AboutBack").transform.position.x, pos.y, GameObject.Find("AboutBack").transform.position.z);
                    pos.y = GameObject.Find("AboutBack").transform.position.y;

                    if (staraVrednost > pos.y)
                    {
                        if (GameObject.Find("AboutScroll").transform.eulerAngles.z < 180)
                            GameObject.Find("AboutScroll").transform.eulerAngles =  new Vector3(0f, 0f, 270f);
                    }
                    else if(staraVrednost < pos.y)
                    {
                        if (GameObject.Find("AboutScroll").transform.eulerAngles.z > 180)
                            GameObject.Find("AboutScroll").transform.eulerAngles = new Vector3(0f, 0f, 90f);
                    }
                }
                else
                {
                    if (staraVrednost > pos.y)
                    {
                        if (GameObject.Find("AboutScroll").transform.eulerAngles.z > 180)
                            GameObject.Find("AboutScroll").transform.eulerAngles = new Vector3(0f, 0f, 90f);
                    }
                    else if(staraVrednost < pos.y)
                    {
                        if (GameObject.Find("AboutScroll").transform.eulerAngles.z < 180)
                            GameObject.Find("AboutScroll").transform.eulerAngles = new Vector3(0f, 0f, 270f);
                    }
                }
                staraVrednost = pos.y;
            }
        }
		
		if(vremeZadrskeZmajMenija < 7)
		{
			vremeZadrskeZmajMenija += Time.deltaTime;
			
		}
		else if(vremeZadrskeZmajMenija < 16)
		{
			vremeZadrskeZmajMenija = 20;
		}
		
		if (Input.GetMouseButtonUp(0))
		{
			mouseZavPos = Input.mousePosition;

			bMouseSwipe = false;
			
			StopCoroutine("ExitButtonRest");
			
			if(scene == "GalleryPage")
			{
				StartCoroutine("ExitButtonRest",.25f);
			}
			else
			{
				StartCoroutine("ExitButtonRest",.25f);
			}

			RaycastHit hit;
			hit = new RaycastHit();			
	
			if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition),out hit))
			{
				imeObjektaProvera = hit.transform.name;
			}
            
            if (imeObjekta == "EdgeSettingsOptions")
            {
				audioSrc.PlaySoundEfect(mEffect, 0);
				if(imeObjekta == imeObjektaProvera)
                {
                    edgeIsOpen = !edgeIsOpen;
                    
                    if (edgeIsOpen)
					{
                        CloseBTN.SetActive(true);
                        EnableDisableTrans(true);

                        GameObject.Find("OptionMenuEdges").transform.Translate(2.2f, 0, 0);
                        GameObject.Find("PlaytCutsOptions").transform.eulerAngles = new Vector3(180f, 0f, 180f);
                    }
                    else
					{
						if(optionIsOpen)
						{
							CloseBTN.SetActive(true);
						}
						else
						{
							CloseBTN.SetActive(false);
						}

						if(stack.Count <= 0 && !optionIsOpen)
						{
							EnableDisableTrans(false);
						}

						GameObject.Find("OptionMenuEdges").transform.Translate(-2.2f, 0,0);
						GameObject.Find("PlaytCutsOptions").transform.eulerAngles = new Vector3(0f, 0f, 0f);
					}
                }

				if(imeObjekta == imeObjektaProvera && imeObjekta !=" ")
				{
					d_k.ButtonClick("PodesiScenuDugmici***" + imeObjekta);
				}
            }
            if (imeObjekta == "settingsChooseOptions")
            {
				audioSrc.PlaySoundEfect(mEffect, 0);
				if(imeObjekta == imeObjektaProvera)
                {
                    optionIsOpen = !optionIsOpen;

                    if (optionIsOpen)
                    {
                        CloseBTN.SetActive(true);
                        EnableDisableTrans(true);

                        GameObject.Find("SettingsContainerOptions").transform.Translate(2.3f, 0, 0);
                    }
                    else
					{
						if(edgeIsOpen)
						{
							CloseBTN.SetActive(true);
						}
						else
						{
							CloseBTN.SetActive(false);
						}

						if(stack.Count <= 0 && !edgeIsOpen)
						{
							EnableDisableTrans(false);
						}

						GameObject.Find("SettingsContainerOptions").transform.Translate(-2.3f, 0, 0);
					}
				}

				if(imeObjekta == imeObjektaProvera && imeObjekta !=" ")
				{
					d_k.ButtonClick("PodesiScenuDugmici***" + imeObjekta);
				}
            }
            if (imeObjekta == "settingsButton" || imeObjekta == "settingsButtonD")
			{
				if(imeObjekta == imeObjektaProvera)
				{
					audioSrc.PlaySoundEfect(mEffect,0);
					
					if(scene == "GamePage")
					{
                        ZatvoriDesno();
                        ZatvoriLevo();
                        SettingsAnim();
					}
					else
					{
						if(imeObjekta == imeObjektaProvera)
						{
							SettingsAnim();
						}
						
						Debug.Log("Setting na GalleryPage");
					}
				}
				
				if(imeObjekta == "settingsButton")
				{
					GameObject.Find("SettingsPhoto").gameObject.transform.GetComponent<SpriteRenderer>().enabled = false;
				}
				
				if(imeObjekta == imeObjektaProvera && imeObjekta !=" ")
				{
					d_k.ButtonClick("PodesiScenuDugmici***" + imeObjekta);
				}
			}
			
			if(imeObjekta == "RestartOption")
			{
				if(imeObjekta == imeObjektaProvera)
				{
					if(exitTime==false)
					{
						ExitSetUp(true);
						ChangeScene = "GamePage";
					}
					
					GameObject.Find("ExitText").GetComponent<TextMesh>().text = Lokalizacija.xmlHolder.ChildNodes[22].InnerText.Replace("\\n"," ") + "?";
					izlaz = false;
					stack.Push("restart");
					SetOption = MenuOptions.Reset;
					audioSrc.PlaySoundEfect(mEffect,0);
				}
				
				if(scene == "GamePage")
				{
					GameObject.Find("EndObjectBack").GetComponent<MeshCollider>().enabled = true;
				}
				
				if(imeObjekta == imeObjektaProvera && imeObjekta !=" ")
				{
					d_k.ButtonClick("PodesiScenuDugmici***" + imeObjekta);
				}
			}

            if (imeObjekta.Contains("BackgroundBlock")  && Math.Abs(mousePocPos.y-mouseZavPos.y)<2)
            {
                if (GameObject.Find(imeObjekta).transform.FindChild("Kupi").transform.GetComponent<Renderer>().isVisible == true)
                {                 
                    GalleryScene.Kupi = true;

                    SceneManager.LoadScene("GalleryPage");
                }
                else
                {
					audioSrc.PlaySoundEfect(mEffect,0);

                    int broj = int.Parse((imeObjekta.Remove(0, 15)));

                    for (int i = 1; i <= 10; i++)
                    {
                        if (broj == i)
                        {
                            Debug.Log(broj);
                            GameObject.Find("checkBackNum" + i).GetComponent<SpriteRenderer>().enabled = true;
                            GameObject.Find("checkBackNum" + i).transform.FindChild("backCheck").GetComponent<SpriteRenderer>().enabled = true;
                        }
                        else
                        {
                            GameObject.Find("checkBackNum" + i).GetComponent<SpriteRenderer>().enabled = false;
                            GameObject.Find("checkBackNum" + i).transform.FindChild("backCheck").GetComponent<SpriteRenderer>().enabled = false;
                        }
                    }
                    int broj1 = int.Parse(GameObject.Find(imeObjekta).name.Remove(0, 15));
                    Debug.Log("broj pozadine: " + broj1);
                    GameObject.Find("pozadina1").GetComponent<Renderer>().material.mainTexture = (Texture)Resources.Load("Pozadine/" + broj1);
                }
				if(imeObjekta == imeObjektaProvera && imeObjekta !=" ")
				{
					d_k.ButtonClick("PodesiScenuDugmici***" + imeObjekta);
				}
            }
			
			if(imeObjekta == "btnHelp")
			{
                ZatvoriLevo();
                CloseBTN.SetActive(false);
                if (imeObjekta == imeObjektaProvera)
				{
					audioSrc.PlaySoundEfect(mEffect,0);
					GameObject.Find ("empty_LevelControl").GetComponent<Puzzle>().SetHelp();
				}
				GameObject.Find("btnHelp").transform.FindChild("Slika").GetComponent<SpriteRenderer>().sprite = sprajtovi[49];
				if(imeObjekta == imeObjektaProvera && imeObjekta !=" ")
				{
					d_k.ButtonClick("PodesiScenuDugmici***" + imeObjekta);
				}
			}
			
			if (imeObjekta == "FirstPlayButton")
			{
                nextGamePressed = false;
				if(imeObjekta == imeObjektaProvera)
				{
					audioSrc.PlaySoundEfect(mEffect,0);
					AnimationSettings.pocniAnimacijuNaDole = false;
					AnimationSettings.pocniAnimacijuNaGore = false;
					AnimationSettings.pocniAnimacijuNaDoleObrnuto = false;
					introScene = true;
					PlayerPrefs.SetString("LoadGame","No");
					SceneManager.LoadScene("GamePage");
				}

				GameObject.Find(imeObjekta).transform.FindChild("greenDesno").GetComponent<SpriteRenderer>().color =  Color.white;
				GameObject.Find(imeObjekta).transform.FindChild("greenCentar").GetComponent<SpriteRenderer>().color = Color.white;
				GameObject.Find(imeObjekta).transform.FindChild("greenLevo").GetComponent<SpriteRenderer>().color = Color.white;

				if(imeObjekta == imeObjektaProvera && imeObjekta !=" ")
				{
					d_k.ButtonClick("PodesiScenuDugmici***" + imeObjekta);
				}
			}
			
			if(imeObjekta == "btnWallpaper" || imeObjekta == "SetWall")
			{
				if(imeObjekta == imeObjektaProvera)
				{
					Debug.Log("Wallpapaer");
					if(imeObjekta == imeObjektaProvera)
					{
						audioSrc.PlaySoundEfect(mEffect,0);
                        StartCoroutine( Wallpaper());
					}
				}

				GameObject.Find(imeObjekta).transform.FindChild("blueDesno").GetComponent<SpriteRenderer>().color =  new Color(0.75f,0.75f,0.75f);
				GameObject.Find(imeObjekta).transform.FindChild("blueCentar").GetComponent<SpriteRenderer>().color = new Color(0.75f,0.75f,0.75f);
				GameObject.Find(imeObjekta).transform.FindChild("blueLevo").GetComponent<SpriteRenderer>().color = new Color(0.75f,0.75f,0.75f);

				if(imeObjekta == imeObjektaProvera && imeObjekta !=" ")
				{
					d_k.ButtonClick("PodesiScenuDugmici***" + imeObjekta);
				}
			}
			
			if(imeObjekta == "HomeOption" || imeObjekta == "HomeOptionEndGame")
			{
				if(imeObjekta == imeObjektaProvera)
				{
					audioSrc.PlaySoundEfect(mEffect,0);
					if(imeObjekta == "HomeOption")
					{
						if(exitTime==false)
						{
							
							ExitSetUp(true);
							ChangeScene = "GalleryPage";
						}

						GameObject.Find("ExitText").GetComponent<TextMesh>().text = Lokalizacija.xmlHolder.ChildNodes[21].InnerText.Replace("\\n"," ") + "?";
						izlaz = false;
						stack.Push("home");
						SetOption = MenuOptions.Home;
					}
	
					if(imeObjekta == "HomeOptionEndGame")
					{
						GameObject.Find("LoadingScene").GetComponent<SpriteRenderer>().enabled = true;
						GameObject.Find("LoadingBackground").GetComponent<SpriteRenderer>().enabled = true;
						GameObject.Find("LoadingBackground").GetComponent<BoxCollider>().enabled = true;
						
						Progress.ResiSliku(PlayerPrefs.GetString("NazivSlike","1"));
						SceneManager.LoadSceneAsync("GalleryPage");
					}
				}
				
				if(scene == "GamePage")
				{
					GameObject.Find("EndObjectBack").GetComponent<MeshCollider>().enabled = true;
				}
				
				if(imeObjekta == imeObjektaProvera && imeObjekta !=" ")
				{
					d_k.ButtonClick("PodesiScenuDugmici***" + imeObjekta);
				}
			}
			
			if(imeObjekta == "ShareOption")
			{
				audioSrc.PlaySoundEfect(mEffect,0);
				if(imeObjekta == imeObjektaProvera && imeObjekta !=" ")
				{
					d_k.ButtonClick("PodesiScenuDugmici***" + imeObjekta);
				}
			}
			
			if(imeObjekta == "facebook")
			{
				audioSrc.PlaySoundEfect(mEffect,0);
				Application.OpenURL("https://www.facebook.com/example.studio");
				if(imeObjekta == imeObjektaProvera && imeObjekta !=" ")
				{
					d_k.ButtonClick("PodesiScenuDugmici***" + imeObjekta);
				}
			}
			
			if(imeObjekta == "googlePlus")
            {
                audioSrc.PlaySoundEfect(mEffect, 0);
                Application.OpenURL("https://plus.google.com/u/0/000000000000000000000/posts");

                if (imeObjekta == imeObjektaProvera && imeObjekta != " ")
				{
					d_k.ButtonClick("PodesiScenuDugmici***" + imeObjekta);
				}
			}
			
			if(imeObjekta == "wizards")
			{
				audioSrc.PlaySoundEfect(mEffect,0);
				Application.OpenURL("http://studio.example");
				if(imeObjekta == imeObjektaProvera && imeObjekta !=" ")
				{
					d_k.ButtonClick("PodesiScenuDugmici***" + imeObjekta);
				}
			}
			
			if(imeObjekta == "btnShare" || imeObjekta == "Share")
			{
				if(imeObjekta == imeObjektaProvera)
				{
					audioSrc.PlaySoundEfect(mEffect,0);
					
					string nazivSlike = PlayerPrefs.GetString("NazivSlike","1");
					
					if(int.Parse(nazivSlike) > 48)
					{
						putanja_do_fajla = Application.persistentDataPath+Podesavanja.ime_foldera+ Podesavanja.ime_foldera_slike+"/pic_" + int.Parse(PlayerPrefs.GetString("NazivSlike","1")) + ".jpg";
					}
					else
					{
						try
						{
							if(!System.IO.Directory.Exists(Application.persistentDataPath + putanjaf))
							{
								System.IO.Directory.CreateDirectory(Application.persistentDataPath + putanjaf);
							}
							
							int width = IMG.width;
							int height = IMG.height;
							
							Texture2D facetext = new Texture2D (width, height, TextureFormat.RGB24, false);
							
							Color[] pix=((Texture2D)IMG).GetPixels( 0,0,width,height);
							facetext.SetPixels(pix);
							facetext.Apply();
							
							byte[] bytes = facetext.EncodeToPNG();
							
							string ime = "Shared";
							
							imefajla = Application.persistentDataPath + putanjaf + ime +".png";
							
							File.WriteAllBytes(Application.persistentDataPath + putanjaf + ime +".png",bytes);
							
							putanja_do_fajla = Application.persistentDataPath + putanjaf + ime + ".png";
						}
						catch
						{
							
						}
					}

                    ShowShareDialog();
                }

				GameObject.Find(imeObjekta).transform.FindChild("blueDesno").GetComponent<SpriteRenderer>().color =  Color.white;
				GameObject.Find(imeObjekta).transform.FindChild("blueCentar").GetComponent<SpriteRenderer>().color = Color.white;
				GameObject.Find(imeObjekta).transform.FindChild("blueLevo").GetComponent<SpriteRenderer>().color = Color.white;
				
				if(imeObjekta == imeObjektaProvera && imeObjekta !=" ")
				{
					d_k.ButtonClick("PodesiScenuDugmici***" + imeObjekta);
				}
			}
            
            if (imeObjekta == "CloseShareSetup")
            {
                HideShareDialog();
            }

            if (imeObjekta == "CloseUnlockSetup")
            {
                HideUnlockDialog();
            }

            if (imeObjekta == "NextGame")
			{
				if(imeObjekta == imeObjektaProvera)
				{
                    nextGamePressed = true;
					audioSrc.PlaySoundEfect(mEffect,0);
					
					string nazivSlike = PlayerPrefs.GetString("NazivSlike","1");
					
					int b = (int.Parse(nazivSlike) + 1);
					
					Debug.Log("slika" + b);
					if(b > 102)
					{
						b = 1;
					}
					PlayerPrefs.SetString("NazivSlike",b.ToString());
					GalleryScene.Pobeda = true;
					GalleryScene.BackToHome = false;
					Progress.ResiSliku(nazivSlike);
					
					GameObject.Find("LoadingScene").GetComponent<SpriteRenderer>().enabled = true;
					GameObject.Find("LoadingBackground").GetComponent<SpriteRenderer>().enabled = true;
					GameObject.Find("LoadingBackground").GetComponent<BoxCollider>().enabled = true;
					SceneManager.LoadSceneAsync("GalleryPage");
				}
				
				GameObject.Find(imeObjekta).transform.FindChild("greenDesno").GetComponent<SpriteRenderer>().color =  Color.white;
				GameObject.Find(imeObjekta).transform.FindChild("greenCentar").GetComponent<SpriteRenderer>().color = Color.white;
				GameObject.Find(imeObjekta).transform.FindChild("greenLevo").GetComponent<SpriteRenderer>().color = Color.white;
				
				if(imeObjekta == imeObjektaProvera && imeObjekta !=" ")
				{
					d_k.ButtonClick("PodesiScenuDugmici***" + imeObjekta);
				}
			}
			
			if (imeObjekta == "PlayAgain")
			{
				if(imeObjekta == imeObjektaProvera)
				{
					audioSrc.PlaySoundEfect(mEffect,0);
					if(SetPhoneImage == false)
					{
						Sprite spr = GameObject.Find("GallerySetPhoto").GetComponent<SpriteRenderer>().sprite;
						Debug.Log("NAZIV SPRAJTA JEEEEE");
						Debug.Log(spr.name);
						PlayerPrefs.SetString("NazivSlike",spr.name);
					}
					SceneManager.LoadScene("GamePage");
				}
				if(imeObjekta == imeObjektaProvera && imeObjekta !=" ")
				{
					d_k.ButtonClick("PodesiScenuDugmici***" + imeObjekta);
				}
			}
			
			if(imeObjekta.Contains("slice"))
			{
				int i = int.Parse(imeObjekta.Remove(0,5));
				Debug.Log(i);
				PlayerPrefs.SetInt("PuzzleLEvel",i);
				Debug.Log("Slice");
				audioSrc.PlaySoundEfect(mEffect,0);
				
				if(imeObjekta == imeObjektaProvera && imeObjekta !=" ")
				{
					d_k.ButtonClick("PodesiScenuDugmici***" + imeObjekta);
				}
			}
			
			if(imeObjekta.Contains("unlock-button"))
			{
				if(imeObjekta == imeObjektaProvera)
				{
					audioSrc.PlaySoundEfect(mEffect,0);
				}

				GameObject.Find(imeObjekta).transform.GetComponent<SpriteRenderer>().sprite = sprajtovi[25];
				if(imeObjekta == imeObjektaProvera && imeObjekta !=" ")
				{
					d_k.ButtonClick("PodesiScenuDugmici***" + imeObjekta);
				}
			}
			
			if(imeObjekta.Contains("moreGames"))
			{
				GameObject.Find(imeObjekta).transform.FindChild("moreGamesButton").gameObject.transform.GetComponent<SpriteRenderer>().sprite = sprajtovi[7];

				if(Math.Abs(mousePocPos.y-mouseZavPos.y)<=1)
				{
					audioSrc.PlaySoundEfect(mEffect, 0);
					switch (imeObjekta)
					{
						case "moreGames1":
						{
                            Debug.Log("IGRA1");
							Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.bubblecandy&hl=en");
							break;
						}

					    case "moreGames2":
                        {
                            Debug.Log("IGRA2");
							Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.bubblemania&hl=en");
							break;
						}

					    case "moreGames3":
                        {
                            Debug.Log("IGRA3");
							Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.dotsclicker&hl=en");
							break;
						}

					    case "moreGames4":
						{
							Debug.Log("IGRA4");
							Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game2048&hl=en");
							break;
						}

						default:
							break;
					}
				}

				
				if(imeObjekta == imeObjektaProvera && imeObjekta !=" ")
				{
					d_k.ButtonClick("PodesiScenuDugmici***" + imeObjekta);
				}
			}
			
			if(imeObjekta.Contains("level") && Mathf.Abs(mousePocPos.y-mouseZavPos.y)<2)
			{
					LevelCall(imeObjekta);
					
					Debug.Log ("Ovde ne radi!");
					audioSrc.PlaySoundEfect(mEffect,0);
					
					if(imeObjekta == imeObjektaProvera && imeObjekta !=" ")
					{
						d_k.ButtonClick("PodesiScenuDugmici***" + imeObjekta);
					}
			}

			if(imeObjekta == "ClosePhotoGallery")
			{				
				EnableDisableTrans(false);
				GalleryPhotoObj.transform.Translate(-25, 0,0);
				stack.Pop();
				
				if(imeObjekta == imeObjektaProvera && imeObjekta !=" ")
				{
					d_k.ButtonClick("PodesiScenuDugmici***" + imeObjekta);
				}
			}

			if(imeObjekta == "HelpOption")
			{
				if(imeObjekta == imeObjektaProvera)
				{
					audioSrc.PlaySoundEfect(mEffect,0);
					PuzzleHelp();
				}
				GameObject.Find(imeObjekta).transform.FindChild("SettingDugmeLevo").GetComponent<SpriteRenderer>().color =  Color.white;
				GameObject.Find(imeObjekta).transform.FindChild("SettingDugmeDesno").GetComponent<SpriteRenderer>().color = Color.white;
				GameObject.Find(imeObjekta).transform.FindChild("SettingDugmeCentar").GetComponent<SpriteRenderer>().color = Color.white;
				
				if(imeObjekta == imeObjektaProvera && imeObjekta !=" ")
				{
					d_k.ButtonClick("PodesiScenuDugmici***" + imeObjekta);
				}
			}

            if (imeObjekta == imeObjektaProvera && imeObjekta == "BackgroundOption")
            {
				audioSrc.PlaySoundEfect(mEffect,0);
				StartCoroutine(SettingsColliders(0.2f));

                brojTeksture = brojTeksture + 1;

                if (brojTeksture > 10)
                {
                    brojTeksture = 1;
                }
                Debug.Log("broj pozadine: " + brojTeksture);
                GameObject.Find("pozadina1").GetComponent<Renderer>().material.mainTexture = (Texture)Resources.Load("Pozadine/" + brojTeksture);
                

                if (imeObjekta == imeObjektaProvera && imeObjekta != " ")
                {
                    d_k.ButtonClick("PodesiScenuDugmici***" + imeObjekta);
                }
            }

            if (imeObjekta == "AboutOption")
            {
                audioSrc.PlaySoundEfect(mEffect, 0);
                StartCoroutine(SettingsColliders(0.2f));

                if (SetOption == MenuOptions.About)
                {
                    if (stack.Count > 0)
                    {
                        stack.Pop();
                    }
                    aboutContainer.transform.Translate(10, 146, 0);

                    if (stack.Count == 0)
                    {
                        SetOption = MenuOptions.Empty;
                    }
                    else
                        SetOption = MenuOptions.Settings;
                }
                else
                {
                    SetOption = MenuOptions.About;
                    aboutContainer.transform.Translate(-10, -146, 0);
                    stack.Push(aboutContainer.transform.name);
                }


                if (imeObjekta == imeObjektaProvera && imeObjekta != " ")
                {
                    d_k.ButtonClick("PodesiScenuDugmici***" + imeObjekta);
                }
            }

            if (imeObjekta == "JukeBoxOption")
			{
				audioSrc.PlaySoundEfect(mEffect,0);
				StartCoroutine(SettingsColliders(0.2f));
				if(SetOption == MenuOptions.JukeBox)
				{
					stack.Pop();
					
					if(scene == "GalleryPage")
					{
						JukeObj.transform.Translate(0, 40, 0);
					}
					else
					{
						JukeObj.transform.Translate(0, 20000, 0);
					}
					
					SetOption = MenuOptions.Settings;
				}
				else
				{
					SetOption = MenuOptions.JukeBox;
					
					if(scene == "GalleryPage")
					{
						JukeObj.transform.Translate(0, -40, 0);
					}
					else
					{
						JukeObj.transform.Translate(0, -20000, 0);
					}
					
					stack.Push(JukeObj.transform.name);
				}
				
				if(imeObjekta == imeObjektaProvera && imeObjekta !=" ")
				{
					d_k.ButtonClick("PodesiScenuDugmici***" + imeObjekta);
				}
			}

			if(imeObjekta == "CutOption")
			{
				audioSrc.PlaySoundEfect(mEffect,0);
				StartCoroutine(SettingsColliders(0.2f));
				if(SetOption == MenuOptions.Cut)
				{
					stack.Pop();
					
					if(scene == "GalleryPage")
					{
						CutObj.transform.Translate(0, 35, 0);
					}
					else
					{
						CutObj.transform.Translate(0, 10000, 0);
					}
					
					SetOption = MenuOptions.Settings;
				}
				else
				{
					SetOption = MenuOptions.Cut;
					if(scene == "GalleryPage")
					{
						CutObj.transform.Translate(0, -35, 0);
					}
					else
					{
						CutObj.transform.Translate(0, -10000, 0);
					}
					
					stack.Push(CutObj.transform.name);
				}
				
				if(imeObjekta == imeObjektaProvera && imeObjekta !=" ")
				{
					d_k.ButtonClick("PodesiScenuDugmici***" + imeObjekta);
				}
			}
			
			if(imeObjekta == "ModeOption")
			{
				audioSrc.PlaySoundEfect(mEffect,0);
				StartCoroutine(SettingsColliders(0.2f));
				
				if(SetOption == MenuOptions.Mode)
				{
					stack.Pop();
					
					if(scene == "GalleryPage")
					{
						ModeObj.transform.Translate(0, 30, 0);
					}
					else
					{
						ModeObj.transform.Translate(0, 5000, 0);
					}
					
					SetOption = MenuOptions.Settings;
				}
				else
				{
					SetOption = MenuOptions.Mode;
					if(scene == "GalleryPage")
					{
						ModeObj.transform.Translate(0, -30, 0);
					}
					else
					{
						ModeObj.transform.Translate(0, -5000, 0);
					}
					
					stack.Push(ModeObj.transform.name);
				}
				
				if(imeObjekta == imeObjektaProvera && imeObjekta !=" ")
				{
					d_k.ButtonClick("PodesiScenuDugmici***" + imeObjekta);
				}
			}
			
			if(imeObjekta.Contains("Oble"))
			{
				if(imeObjekta == imeObjektaProvera)
				{
					PlayerPrefs.SetString("Mode","oble");
					Debug.Log(PlayerPrefs.GetString("Mode","oble"));
					Setlook();
					audioSrc.PlaySoundEfect(mEffect, 0);
				}
				
				if(imeObjekta == imeObjektaProvera && imeObjekta !=" ")
				{
					d_k.ButtonClick("PodesiScenuDugmici***" + imeObjekta);
				}
			}
			
			if(imeObjekta.Contains("Ravne"))
			{
				if(imeObjekta == imeObjektaProvera)
				{
					PlayerPrefs.SetString("Mode","ravne");
					Debug.Log(PlayerPrefs.GetString("Mode","oble"));
					Setlook();
					audioSrc.PlaySoundEfect(mEffect, 0);
				}
				
				if(imeObjekta == imeObjektaProvera && imeObjekta !=" ")
				{
					d_k.ButtonClick("PodesiScenuDugmici***" + imeObjekta);
				}
			}

            if (imeObjekta == "dialogZatvoriS")
            {
                if (imeObjekta == imeObjektaProvera)
                {
                    ProVideo = false;
                    GameObject.Find("ProContainerSaVideoOpcijom").transform.Translate(0, 100, 0);
                }
                if (imeObjekta == imeObjektaProvera && imeObjekta != " ")
                {
                    d_k.ButtonClick("PodesiScenuDugmici***" + imeObjekta);
                }
            }

            if(imeObjekta == "Pro" || imeObjekta == "dialogZatvori" || imeObjekta == "ProOption")
			{
				if(imeObjekta == imeObjektaProvera)
				{
					audioSrc.PlaySoundEfect(mEffect,0);
					
					if(SetPhoneImage)
					{
						SetPhoneImage = false;
					}
					ShareApp();
				}
				if(imeObjekta == "ProOption")
				{
					GameObject.Find(imeObjekta).transform.FindChild("SettingDugmeCentar").GetComponent<SpriteRenderer>().color =  Color.white;
					GameObject.Find(imeObjekta).transform.FindChild("SettingDugmeDesno").GetComponent<SpriteRenderer>().color = Color.white;
					GameObject.Find(imeObjekta).transform.FindChild("SettingDugmeLevo").GetComponent<SpriteRenderer>().color = Color.white;
				}
				else
				{
					GameObject.Find("ProPhoto").gameObject.transform.GetComponent<SpriteRenderer>().enabled = false;
				}
				
				if(imeObjekta == imeObjektaProvera && imeObjekta !=" ")
				{
					d_k.ButtonClick("PodesiScenuDugmici***" + imeObjekta);
				}
			}

			if(imeObjekta == "Gallery")
			{
				audioSrc.PlaySoundEfect(mEffect,0);
				
				if(SetPhoneImage)
				{
					SetPhoneImage = false;
				}
				GalleryCall();
				
				GameObject.Find("Gallery").gameObject.transform.GetComponent<SpriteRenderer>().sprite = sprajtovi[11];
                GameObject.Find("GalleryPhoto").gameObject.transform.GetComponent<SpriteRenderer>().sprite = sprajtovi[19];

				if(imeObjekta == imeObjektaProvera && imeObjekta !=" ")
				{
					d_k.ButtonClick("PodesiScenuDugmici***" + imeObjekta);
				}
			}
			
			if(imeObjekta == "More" || imeObjekta == "MoreD")
			{
				if(imeObjekta == "More")
				{
					GameObject.Find("MorePhoto").gameObject.transform.GetComponent<SpriteRenderer>().enabled = false;
				}
				
				if(imeObjekta == imeObjektaProvera)
				{
					market = PlayerPrefs.GetString("market", "googleplay");
				}

                switch (market)
				{
					case "googleplay":
						Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
						break;

                    case "samsung":
                        Application.OpenURL("samsungapps://SellerDetail/exampleseller");
                        break;

					case "amazon":
						Application.OpenURL("http://www.amazon.com/gp/mas/dl/android?p=com.example.puzzles&showAll=1");
						break;

					default:
						Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
						break;
				}

				if(imeObjekta == imeObjektaProvera && imeObjekta !=" ")
				{
					d_k.ButtonClick("PodesiScenuDugmici***" + imeObjekta);
				}
			}
			
			if(imeObjekta == "CloseGallery")
			{
				SetOption = MenuOptions.Empty;
				GalObj.transform.Translate(0, 10,0);
				GalleryPhotoObj.transform.position = new Vector3(-25.33f,GalleryPhotoObj.transform.position.y,GalleryPhotoObj.transform.position.z);
				
				EnableDisableTrans(false);
				if(imeObjekta == imeObjektaProvera && imeObjekta !=" ")
				{
					d_k.ButtonClick("PodesiScenuDugmici***" + imeObjekta);
				}
			}
			
			if(imeObjekta == "CloseMoreGames")
			{
				SetOption = MenuOptions.Empty;
				MoreObj.transform.Translate(0, 20,0);
				if(imeObjekta == imeObjektaProvera && imeObjekta !=" ")
				{
					d_k.ButtonClick("PodesiScenuDugmici***" + imeObjekta);
				}
			}
						
			if(imeObjekta == "ProButtonS")
			{
				Debug.Log("Kupljeno!");
				
				if(imeObjekta == imeObjektaProvera)
				{
					GameObject.Find(imeObjekta).transform.FindChild("greenDesno").GetComponent<SpriteRenderer>().color =  Color.white;
				}
				GameObject.Find(imeObjekta).transform.FindChild("greenCentar").GetComponent<SpriteRenderer>().color = Color.white;
				GameObject.Find(imeObjekta).transform.FindChild("greenLevo").GetComponent<SpriteRenderer>().color = Color.white;
				
				if(imeObjekta == imeObjektaProvera && imeObjekta !=" ")
				{
					d_k.ButtonClick("PodesiScenuDugmici***" + imeObjekta);
				}
			}
			
			if(imeObjekta == "ProVersion")
			{
				if(imeObjekta == imeObjektaProvera)
				{
					audioSrc.PlaySoundEfect(mEffect,0);
					Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.puzzlepro");
				}
				
				GameObject.Find(imeObjekta).transform.FindChild("greenDesno").GetComponent<SpriteRenderer>().color =  Color.white;
				GameObject.Find(imeObjekta).transform.FindChild("greenCentar").GetComponent<SpriteRenderer>().color = Color.white;
				GameObject.Find(imeObjekta).transform.FindChild("greenLevo").GetComponent<SpriteRenderer>().color = Color.white;
				
				if(imeObjekta == imeObjektaProvera && imeObjekta !=" ")
				{
					d_k.ButtonClick("PodesiScenuDugmici***" + imeObjekta);
				}
			}
			
			if(imeObjekta == "ProVersionS")
			{
				GameObject.Find("ProVersionS").transform.FindChild("greenDesno").GetComponent<SpriteRenderer>().color =  Color.white;
				GameObject.Find("ProVersionS").transform.FindChild("greenCentar").GetComponent<SpriteRenderer>().color = Color.white;
				GameObject.Find("ProVersionS").transform.FindChild("greenLevo").GetComponent<SpriteRenderer>().color = Color.white;
				
				if(imeObjekta == imeObjektaProvera)
				{
					Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.puzzlepro2");
				}
				
				if(imeObjekta == imeObjektaProvera && imeObjekta !=" ")
				{
					d_k.ButtonClick("PodesiScenuDugmici***" + imeObjekta);
				}
			}
			
			if(imeObjekta.Contains("PlayMusic"))
			{
				if(GameObject.Find("SongData" + int.Parse(imeObjekta.Remove(0,9))).transform.FindChild("NijeKupljeno").GetComponent<Renderer>().isVisible == true)
				{
					if(scene == "GamePage")
					{
						SceneManager.LoadScene("GalleryPage");
						GalleryScene.Kupi = true;
					}
					else
					{
						Debug.Log("Poziv za pro");
					}
				}
				else
				{
					Debug.Log(int.Parse(imeObjekta.Remove(0,9)));
					audioSrc.SetNewSong(int.Parse(imeObjekta.Remove(0,9))-1);
					PlayerPrefs.SetInt("SongNum",int.Parse(imeObjekta.Remove(0,9))-1);
				}
				
				if(imeObjekta == imeObjektaProvera && imeObjekta !=" ")
				{
					d_k.ButtonClick("PodesiScenuDugmici***" + imeObjekta);
				}
			}
			
			if(imeObjekta == "MusicEffect")//Podesavam na on/off muziku(pustanje i obustavljanje)
			{
				if(imeObjekta != imeObjektaProvera)
				{
					return;
				}

				audioSrc.PlaySoundEfect(mEffect,0);
				
				if(PlayerPrefs.GetString("Sound","OFF") == "ON")
				{
					audioSrc.PlayBackGroundMusic(false);
					
					PlayerPrefs.SetString("Sound","OFF");
					musicSpr.transform.FindChild("SettingDugmeLevo").GetComponent<SpriteRenderer> ().color =  new Color(1f,1f,1f,1);
					musicSpr.transform.FindChild("SettingDugmeDesno").GetComponent<SpriteRenderer> ().color = new Color(1f,1f,1f,1);
					musicSpr.transform.FindChild("SettingDugmeCentar").GetComponent<SpriteRenderer> ().color = new Color(1f,1f,1f,1);
					musicSpr.transform.FindChild("musicIcon").GetComponent<SpriteRenderer> ().sprite = sprajtovi[5];
					bSound = false;
					
				}
				else
				{
					audioSrc.PlayBackGroundMusic(true);
					
					PlayerPrefs.SetString("Sound","ON");
					
					musicSpr.transform.FindChild("SettingDugmeLevo").GetComponent<SpriteRenderer> ().color =  new Color(146f/255,132f/255,125f/255);
					musicSpr.transform.FindChild("SettingDugmeDesno").GetComponent<SpriteRenderer> ().color = new Color(146f/255,132f/255,125f/255);
					musicSpr.transform.FindChild("SettingDugmeCentar").GetComponent<SpriteRenderer> ().color = new Color(146f/255,132f/255,125f/255);
					musicSpr.transform.FindChild("musicIcon").GetComponent<SpriteRenderer> ().sprite = sprajtovi[4];
					
					bSound = true;
				}
				
				if(imeObjekta == imeObjektaProvera && imeObjekta !=" ")
				{
					d_k.ButtonClick("PodesiScenuDugmici***" + imeObjekta);
				}
			}
			
			if(imeObjekta == "SoundEffect")
			{
				if(imeObjekta != imeObjektaProvera)
				{
					return;
				}

				if(PlayerPrefs.GetString("Effect","ON") == "ON")
				{
					PlayerPrefs.SetString("Effect","OFF");
					soundSpr.transform.FindChild("SettingDugmeLevo").GetComponent<SpriteRenderer> ().color =  new Color(1f,1f,1f,1);
					soundSpr.transform.FindChild("SettingDugmeDesno").GetComponent<SpriteRenderer> ().color = new Color(1f,1f,1f,1);
					soundSpr.transform.FindChild("SettingDugmeCentar").GetComponent<SpriteRenderer> ().color = new Color(1f,1f,1f,1);
					soundSpr.transform.FindChild("soundicon").GetComponent<SpriteRenderer> ().sprite = sprajtovi[3];
					
					mEffect = false;
					
				}
				else
				{
					PlayerPrefs.SetString("Effect","ON");
					
					soundSpr.transform.FindChild("SettingDugmeLevo").GetComponent<SpriteRenderer> ().color =  new Color(146f/255,132f/255,125f/255);
					soundSpr.transform.FindChild("SettingDugmeDesno").GetComponent<SpriteRenderer> ().color = new Color(146f/255,132f/255,125f/255);
					soundSpr.transform.FindChild("SettingDugmeCentar").GetComponent<SpriteRenderer> ().color = new Color(146f/255,132f/255,125f/255);
					soundSpr.transform.FindChild("soundicon").GetComponent<SpriteRenderer> ().sprite = sprajtovi[2];
					
					mEffect = true;
					
					audioSrc.PlaySoundEfect(true,0);
				}
				
				if(imeObjekta == imeObjektaProvera && imeObjekta !=" ")
				{
					d_k.ButtonClick("PodesiScenuDugmici***" + imeObjekta);
				}
			}
			
			if(imeObjekta == "yesButton")
			{
                SaveGame();
                if (imeObjekta == imeObjektaProvera)
				{
					audioSrc.PlaySoundEfect(mEffect,0);
					
					Debug.Log("Yes!");
					if(scene == "GalleryPage")
					{
						Application.Quit();
					}
					else
					{
						if(izlaz)
						{
							Application.Quit();
						}
						else
						{
							RunNewScene();
						}
					}
				}
				
				if(imeObjekta == imeObjektaProvera && imeObjekta !=" ")
				{
					d_k.ButtonClick("PodesiScenuDugmici***" + imeObjekta);
				}
			}
			
			if(imeObjekta == "NoButton")
			{
				if(imeObjekta == imeObjektaProvera)
				{
					audioSrc.PlaySoundEfect(mEffect,0);

                    Debug.Log("No!");
					if(stack.Count > 0)
					{
						stack.Pop();
					}
					
					ExitSetUp(false);
					
					if(GameObject.Find("ExitText").GetComponent<TextMesh>().text == Lokalizacija.xmlHolder.ChildNodes[22].InnerText.Replace("\\n"," ") + "?" || GameObject.Find("ExitText").GetComponent<TextMesh>().text == Lokalizacija.xmlHolder.ChildNodes[21].InnerText.Replace("\\n"," ") + "?")
					{
						EnableDisableTrans(true);
					}
					
					if(scene == "GamePage")
					{
						GameObject.Find("EndObjectBack").GetComponent<MeshCollider>().enabled = true;
					}
					
					GameObject.Find("ExitText").GetComponent<TextMesh>().text = Lokalizacija.xmlHolder.ChildNodes[55].InnerText.Replace("\\n"," ") + "?";
					izlaz = true;

                    if (stack.Count > 0)
					{
						SetOption = GetLastState();
					}
					else
						SetOption = MenuOptions.Empty;
					
                }
				
				if(imeObjekta == imeObjektaProvera && imeObjekta !=" ")
					{
						d_k.ButtonClick("PodesiScenuDugmici***" + imeObjekta);
					}
			}
			
			if(imeObjekta == "InternetYesButton")
			{

#if (UNITY_ANDROID && !UNITY_EDITOR)
				using(AndroidJavaClass classAndroid = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
				{
					using(AndroidJavaObject oDownload_Activity = classAndroid.GetStatic<AndroidJavaObject>("currentActivity"))
					{
						oDownload_Activity.Call("OpenNetworkSettings", "param");
					}
				}
#endif
			}
			
			if(imeObjekta == "DugmeZaIzlaz" || imeObjekta == "CloseExitSetup" || imeObjekta == "InternetNoButton" || imeObjekta == "CloseNoInternet")
			{
				if(imeObjekta == imeObjektaProvera)
				{
					audioSrc.PlaySoundEfect(mEffect,0);
					Debug.Log("Dugme za izlaz kliknuto");
					
					DisableExit = false;
					
					ExitBackOption();
					
					if(noInternetVisible)
					{
						HideNoInternetDialog();
					}

					if(SetPhoneImage)
					{
						SetPhoneImage = false;
					}
				}

                GameObject.Find("DugmeZaIzlaz").gameObject.transform.GetComponent<SpriteRenderer>().sprite = sprajtovi[44];
                
				if(imeObjekta == imeObjektaProvera && imeObjekta !=" ")
				{
					d_k.ButtonClick("PodesiScenuDugmici***" + imeObjekta);
				}
			}

            if (imeObjekta == "aboutButton")
            {
                if (imeObjekta == imeObjektaProvera)
                {
                    audioSrc.PlaySoundEfect(mEffect, 0);
                    StartCoroutine(SettingsColliders(0.2f));

					if(SetOption == MenuOptions.About)
					{
						if(stack.Count > 0)
						{
							stack.Pop();
						}
						aboutContainer.transform.Translate(10, 146, 0);
						
						if(stack.Count == 0)
						{
							SetOption = MenuOptions.Empty;
						}
						else
							SetOption = MenuOptions.Settings;
					}
					else
					{
						SetOption = MenuOptions.About;
						aboutContainer.transform.Translate(-10, -146, 0);
						stack.Push(aboutContainer.transform.name);
					}

                }

                    GameObject.Find("aboutButton").gameObject.transform.GetComponent<SpriteRenderer>().sprite = sprajtovi[42];

                
                if (imeObjekta == imeObjektaProvera && imeObjekta != " ")
                {
                    d_k.ButtonClick("PodesiScenuDugmici***" + imeObjekta);
                }
            }

            if (imeObjekta == imeObjektaProvera && imeObjekta == "CornerOption")
            {
				audioSrc.PlaySoundEfect(mEffect,0);
				straniceActive = !straniceActive;

				if (GameObject.FindGameObjectsWithTag("PuzzlePiece").Length > 0)
				{
					if (straniceActive == true)
					{
						for (int i = 0; i < GameObject.FindGameObjectsWithTag("PuzzlePiece").Length; i++)
						{
							if (GameObject.FindGameObjectsWithTag("PuzzlePiece")[i].transform.GetComponent<MeshRenderer>().enabled == false)
							{
								GameObject.FindGameObjectsWithTag("PuzzlePiece")[i].transform.GetComponent<MeshRenderer>().enabled = true;
								GameObject.FindGameObjectsWithTag("PuzzlePiece")[i].transform.GetComponent<BoxCollider>().enabled = true;
							}
						}

						straniceActive = true;
						iviceActive = false;
						GameObject.Find("EdgeOption").transform.FindChild("Slika").GetComponent<SpriteRenderer>().sprite = sprajtovi[39];
					}					
					
					if (straniceActive == true)
					{
						for (int i = 0; i < GameObject.FindGameObjectsWithTag("PuzzlePiece").Length; i++)
						{
							if (GameObject.Find("empty_LevelControl").GetComponent<Puzzle>().ivica.Contains (GameObject.FindGameObjectsWithTag ("PuzzlePiece")[i].transform.name) == false)
							{
								if (GameObject.FindGameObjectsWithTag("PuzzlePiece")[i].transform.GetComponent<BoxCollider>().enabled == true)
								{
									GameObject.FindGameObjectsWithTag("PuzzlePiece")[i].transform.GetComponent<MeshRenderer>().enabled = false;
									GameObject.FindGameObjectsWithTag("PuzzlePiece")[i].transform.GetComponent<BoxCollider>().enabled = false;
								}
							}
						}

						GameObject.Find("CornerOption").transform.FindChild("Slika").GetComponent<SpriteRenderer>().sprite = sprajtovi[40];
					}
					else
					{					
						for (int i = 0; i < GameObject.FindGameObjectsWithTag("PuzzlePiece").Length; i++)
						{
							if (GameObject.FindGameObjectsWithTag("PuzzlePiece")[i].transform.GetComponent<MeshRenderer>().enabled == false)
							{
								GameObject.FindGameObjectsWithTag("PuzzlePiece")[i].transform.GetComponent<MeshRenderer>().enabled = true;
								GameObject.FindGameObjectsWithTag("PuzzlePiece")[i].transform.GetComponent<BoxCollider>().enabled = true;
							}
						}

						GameObject.Find("CornerOption").transform.FindChild("Slika").GetComponent<SpriteRenderer>().sprite = sprajtovi[41];
					}
				}

				if(imeObjekta == imeObjektaProvera && imeObjekta !=" ")
				{
					d_k.ButtonClick("PodesiScenuDugmici***" + imeObjekta);
				}
			}
			
			if(imeObjekta == imeObjektaProvera && imeObjekta == "EdgeOption")
			{
				audioSrc.PlaySoundEfect(mEffect,0);
                int brojac = 0;

                iviceActive = !iviceActive;

				if (GameObject.FindGameObjectsWithTag("PuzzlePiece").Length > 0)
				{
					if (iviceActive == true)
					{
                        Debug.Log("Aktivan je help");
						for (int i = 0; i < GameObject.FindGameObjectsWithTag("PuzzlePiece").Length; i++)
						{
							if (GameObject.FindGameObjectsWithTag("PuzzlePiece")[i].transform.GetComponent<MeshRenderer>().enabled == false)
							{
								GameObject.FindGameObjectsWithTag("PuzzlePiece")[i].transform.GetComponent<MeshRenderer>().enabled = true;
								GameObject.FindGameObjectsWithTag("PuzzlePiece")[i].transform.GetComponent<BoxCollider>().enabled = true;
							}
						}

						iviceActive = true;
						straniceActive = false;
                        GameObject.Find("CornerOption").transform.FindChild("Slika").GetComponent<SpriteRenderer>().sprite = sprajtovi[41];
                    }					
					
					if (iviceActive == true)
					{
						for (int i = 0; i < GameObject.FindGameObjectsWithTag("PuzzlePiece").Length; i++)
						{
                            Debug.Log(GameObject.FindGameObjectsWithTag("PuzzlePiece")[i].transform.name);
							if (GameObject.Find("empty_LevelControl").GetComponent<Puzzle>().saStrane.Contains(GameObject.FindGameObjectsWithTag("PuzzlePiece")[i].transform.name) == false)
							{
								if (GameObject.FindGameObjectsWithTag("PuzzlePiece")[i].transform.GetComponent<BoxCollider>().enabled == true)
								{
									GameObject.FindGameObjectsWithTag("PuzzlePiece")[i].transform.GetComponent<MeshRenderer>().enabled = false;
									GameObject.FindGameObjectsWithTag("PuzzlePiece")[i].transform.GetComponent<BoxCollider>().enabled = false;
								}
                                brojac++;
                            }
                        }
						
						GameObject.Find("EdgeOption").transform.FindChild("Slika").GetComponent<SpriteRenderer>().sprite = sprajtovi[38];
					}
					else
					{					
						for (int i = 0; i < GameObject.FindGameObjectsWithTag("PuzzlePiece").Length; i++)
						{
							if (GameObject.FindGameObjectsWithTag("PuzzlePiece")[i].transform.GetComponent<MeshRenderer>().enabled == false)
							{
								GameObject.FindGameObjectsWithTag("PuzzlePiece")[i].transform.GetComponent<MeshRenderer>().enabled = true;
								GameObject.FindGameObjectsWithTag("PuzzlePiece")[i].transform.GetComponent<BoxCollider>().enabled = true;
							}
						}

						GameObject.Find("EdgeOption").transform.FindChild("Slika").GetComponent<SpriteRenderer>().sprite = sprajtovi[39];
					}
				}

                Debug.Log("Ivice " + brojac);

                if (imeObjekta == imeObjektaProvera && imeObjekta !=" ")
				{
					d_k.ButtonClick("PodesiScenuDugmici***" + imeObjekta);
				}
			}
			
			if(imeObjekta == imeObjektaProvera && imeObjekta == "HintOption")
			{
                ZatvoriLevo();
                ZatvoriDesno();
                CloseBTN.SetActive(false);
                EOpen = !EOpen;

				if(EOpen == true)
				{
					GameObject.Find("HintOption").transform.FindChild("Slika").GetComponent<SpriteRenderer>().sprite = sprajtovi[46];
					pozadina.SetActive(true);
					pozadina.GetComponent<Renderer>().material.mainTexture = IMG;
				}
				else
				{
					GameObject.Find("HintOption").transform.FindChild("Slika").GetComponent<SpriteRenderer>().sprite = sprajtovi[47];
					pozadina.SetActive(false);
					pozadina.GetComponent<Renderer>().material.mainTexture = null;
				}
				audioSrc.PlaySoundEfect(mEffect,0);
				
				if(imeObjekta == imeObjektaProvera && imeObjekta !=" ")
				{
					d_k.ButtonClick("PodesiScenuDugmici***" + imeObjekta);
				}
			}

            if(imeObjekta == "unlock_watchVideo")
            {
#if (UNITY_ANDROID && !UNITY_EDITOR)
				using(AndroidJavaClass classAndroid = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
				{
					using(AndroidJavaObject oDownload_Activity = classAndroid.GetStatic<AndroidJavaObject>("currentActivity"))
					{
						oDownload_Activity.Call("ShowVideoAd", "argument");
					}
				}
#endif
            }

            if (imeObjekta == "unlock_Twitter")
            {
#if (UNITY_ANDROID && !UNITY_EDITOR)
				using(AndroidJavaClass classAndroid = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
				{
					using(AndroidJavaObject oDownload_Activity = classAndroid.GetStatic<AndroidJavaObject>("currentActivity"))
					{
						oDownload_Activity.Call("TwitterUnlock", "argument");
					}
				}
#endif
            }

            if (imeObjekta == "unlock_Facebook")
            {
#if (UNITY_ANDROID && !UNITY_EDITOR)
				using(AndroidJavaClass classAndroid = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
				{
					using(AndroidJavaObject oDownload_Activity = classAndroid.GetStatic<AndroidJavaObject>("currentActivity"))
					{
						oDownload_Activity.Call("FacebookUnlock", "argument");
					}
				}
#endif
            }

            if (imeObjekta == "unlock_VK")
            {
#if (UNITY_ANDROID && !UNITY_EDITOR)
				using(AndroidJavaClass classAndroid = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
				{
					using(AndroidJavaObject oDownload_Activity = classAndroid.GetStatic<AndroidJavaObject>("currentActivity"))
					{
						oDownload_Activity.Call("VKUnlock", "argument");
					}
				}
#endif
            }
        }
		
		if(Application.isEditor && Input.GetKeyDown(KeyCode.L))
		{
			PlayerPrefs.DeleteAll();
		}
		
		if (Input.GetKeyDown(KeyCode.Escape))
		{
            if (shareDialogVisible)
            {
                HideShareDialog();
            }
            else
            {
                ExitBackOption();

                if (noInternetVisible)
                {
                    HideNoInternetDialog();
                }
            }

            Debug.Log("Back!!!!");
            
			if(scene == "GamePage")
			{
				GameObject.Find("TextYes").GetComponent<MeshRenderer>().sortingLayerName = "slika4";
				GameObject.Find("TextNo").GetComponent<MeshRenderer>().sortingLayerName = "slika4";
			}
		}
	}
	
	void ExitBackOption()
	{
		
		if(scene == "GamePage" && GameObject.Find("HomeOption").GetComponent<Collider>().enabled == true || (scene == "GalleryPage" && GameObject.Find("down").GetComponent<Collider>().enabled == true))
		{
			if(imeObjekta!="DugmeZaIzlaz" && imeObjekta!="CloseExitSetup")
				audioSrc.PlaySoundEfect(mEffect,0);
		}

        
        if(ProVideo && scene == "GalleryPage")
        {
            ProVideo = false;
            GameObject.Find("ProContainerSaVideoOpcijom").transform.Translate(0,100,0);
            return;
        }

		if(stack.Count == 0 && scene == "GalleryPage" && introScene == false)
		{
			PlayerPrefs.SetString("Staza","nema");
			GameObject.Find("StartMenuChoose").SetActive(false);
			GameObject.Find("settingsButton").GetComponent<SpriteRenderer>().sortingLayerName = "slika4";
			GameObject.Find("Pro").GetComponent<SpriteRenderer>().sortingLayerName = "slika4";
			GameObject.Find("More").GetComponent<SpriteRenderer>().sortingLayerName = "slika4";
			GameObject.Find("SettingText").GetComponent<MeshRenderer>().enabled = true;
			GameObject.Find("ProText").GetComponent<MeshRenderer>().enabled = true;
			GameObject.Find("MoreText").GetComponent<MeshRenderer>().enabled = true;

			GameObject.Find("aboutButton").GetComponent<BoxCollider>().enabled = true;
			GameObject.Find("aboutButton").GetComponent<SpriteRenderer>().enabled = true;
			
			foreach (var item in GameObject.FindGameObjectsWithTag("KupiTekst"))
			{
				if(item.name == "KupiText")
					item.GetComponent<MeshRenderer>().enabled = true;
			}
			
			GLskript.setP(true);
			
			EnableDisableTrans(false);
			
			introScene = true;
			
			if(SetPhoneImage == true)
			{
				SetPhoneImage = false;
			}
			return;
		}

		if(stack.Count == 0 && scene == "GamePage")
		{
			if(edgeIsOpen)
			{			
				if(stack.Count <= 0 && !optionIsOpen)
				{
					EnableDisableTrans(false);
				}

				GameObject.Find("OptionMenuEdges").transform.Translate(-2.2f, 0,0);
                GameObject.Find("PlaytCutsOptions").transform.eulerAngles = new Vector3(0f, 0f, 0f);
				edgeIsOpen = false;
				return;
			}
			
			if(optionIsOpen )
			{		
				if(stack.Count <= 0 && !edgeIsOpen)
				{
					EnableDisableTrans(false);
				}

				GameObject.Find("SettingsContainerOptions").transform.Translate(-2.3f, 0,0);
				optionIsOpen = false;
				return;
			}			
		}
		
		if(aboutActive || SetOption == MenuOptions.About)
		{
			aboutContainer.transform.Translate(10, 146, 0);
			aboutActive = false;
			if(stack.Count > 0)
			{
				stack.Pop();
			}
			
			if(stack.Count == 0)
			{
				SetOption = MenuOptions.Empty;
			}
			else
				SetOption = MenuOptions.Settings;
			return;
		}

		if(DisableExit == false)
		{
			Debug.Log("Back dugme!");
			
			if(SetOption == MenuOptions.Empty && exitTime == false)
			{
				if(scene == "GalleryPage")
				{
					fromBackKey = true;
					
					GameObject.Find("ExitText").GetComponent<TextMesh>().text = Lokalizacija.xmlHolder.ChildNodes[55].InnerText.Replace("\\n"," ") + "?";
					
					ExitSetUp(true);
				}
				
				if(scene == "GamePage")
				{
					if(Puzzle.madeMove == false)
					{
						ChangeScene = "GalleryPage";
						RunNewScene();
						return;
					}
					else if(exitTime==false)
					{
						ExitSetUp(true);
						ChangeScene = "GalleryPage";			
						GameObject.Find("ExitText").GetComponent<TextMesh>().text = Lokalizacija.xmlHolder.ChildNodes[54].InnerText.Replace("\\n"," ") + "?";
					}
					
					GameObject.Find("ExitText").GetComponent<TextMesh>().text = Lokalizacija.xmlHolder.ChildNodes[54].InnerText.Replace("\\n"," ") + "?";
					
					if(scene == "GamePage")
					{
						GameObject.Find("EndObjectBack").GetComponent<MeshCollider>().enabled = true;
					}
					
					izlaz = false;
				}	
			}
			else if(SetOption == MenuOptions.Empty && exitTime == true)
			{
				ExitSetUp(false);
	
			}
			else if(checkBackButton == true)
			{
				StartCoroutine(RunExitButton(.3f));
			}
		}
	}
	
	void PodesiJezik()
	{
		Jezici opcijeJezici = (Jezici)GameObject.Find("Language").transform.GetComponent (typeof(Jezici));
		opcijeJezici.Lokalizuj(iIzabraniJezik);
		
		PlayerPrefs.SetInt("Jezik",iIzabraniJezik);
		SetJezik_slika();
	}
	
	void SetJezik_slika()
	{
		tekstSlika = GameObject.FindGameObjectsWithTag("Jezik_slika");
		
		foreach (GameObject obj in tekstSlika)
		{
			string sound = "OFF";
			if(PlayerPrefs.GetString("Sound","OFF") == "ON")
			{
				sound = "ON";
			}
			string level = "_VERY_EASY";
			
			if(iLevel == 2)
			{
				level = "_EASY";
			}
			if(iLevel == 3)
			{
				level = "_MEDIUM";
			}
			if(iLevel == 4)
			{
				level = "_HARD";
			}
			if(iLevel == 5)
			{
				level = "_VERY_HARD";
			}
			
			obj.transform.GetComponent<Renderer>().enabled = true;
			
			if(iIzabraniJezik == 19)
			{
				if(obj.name == "Q_MUSIC")
				{
					obj.GetComponent<Renderer>().material.mainTexture = (Texture)Resources.Load("prevodi/thai_menu/" + obj.transform.name + sound);
				}
				if(obj.name == "Q_LEVEL")
				{
					obj.GetComponent<Renderer>().material.mainTexture = (Texture)Resources.Load("prevodi/thai_menu/" + obj.transform.name + level);
				}
				if(obj.name == "Q_LANG")
				{
					obj.GetComponent<Renderer>().material.mainTexture = (Texture)Resources.Load("prevodi/thai_menu/" + obj.transform.name);
				}
				if(obj.name == "Q_RESTORE")
				{
					obj.GetComponent<Renderer>().material.mainTexture = (Texture)Resources.Load("prevodi/thai_menu/" + obj.transform.name);
				}
				if(obj.name == "Q_BUY")
				{
					obj.GetComponent<Renderer>().material.mainTexture = (Texture)Resources.Load("prevodi/thai_menu/" + obj.transform.name);
				}
				if(obj.name == "Q_BUY2")
				{
					obj.GetComponent<Renderer>().material.mainTexture = (Texture)Resources.Load("prevodi/thai_menu/" + obj.transform.name);
				}
				if(obj.name == "Q_BuyAll")
				{
					obj.GetComponent<Renderer>().material.mainTexture = (Texture)Resources.Load("prevodi/thai_menu/" + obj.transform.name);
				}
				if(obj.name == "Q_BuyOne")
				{
					obj.GetComponent<Renderer>().material.mainTexture = (Texture)Resources.Load("prevodi/thai_menu/" + obj.transform.name);
				}
				if(obj.name == "Q_PriceAll")
				{
					obj.GetComponent<Renderer>().material.mainTexture = (Texture)Resources.Load("prevodi/thai_menu/" + obj.transform.name);
				}
				if(obj.name == "Q_PriceOne")
				{
					obj.GetComponent<Renderer>().material.mainTexture = (Texture)Resources.Load("prevodi/thai_menu/" + obj.transform.name);
				}
				if(obj.name == "Q_RemoveAdds")
				{
					obj.GetComponent<Renderer>().material.mainTexture = (Texture)Resources.Load("prevodi/thai_menu/" + obj.transform.name);
				}
			}
			else if(iIzabraniJezik == 15)
			{
				if(obj.name == "Q_MUSIC")
				{
					obj.GetComponent<Renderer>().material.mainTexture = (Texture)Resources.Load("prevodi/arapski_menu/" + obj.transform.name + sound);
				}
				if(obj.name == "Q_LEVEL")
				{
					obj.GetComponent<Renderer>().material.mainTexture = (Texture)Resources.Load("prevodi/arapski_menu/" + obj.transform.name + level);
				}
				if(obj.name == "Q_LANG")
				{
					obj.GetComponent<Renderer>().material.mainTexture = (Texture)Resources.Load("prevodi/arapski_menu/" + obj.transform.name);
				}
				if(obj.name == "Q_RESTORE")
				{
					obj.GetComponent<Renderer>().material.mainTexture = (Texture)Resources.Load("prevodi/arapski_menu/" + obj.transform.name);
				}
				if(obj.name == "Q_BUY")
				{
					obj.GetComponent<Renderer>().material.mainTexture = (Texture)Resources.Load("prevodi/arapski_menu/" + obj.transform.name);
				}
				if(obj.name == "Q_BUY2")
				{
					obj.GetComponent<Renderer>().material.mainTexture = (Texture)Resources.Load("prevodi/arapski_menu/" + obj.transform.name);
				}
				if(obj.name == "Q_BuyAll")
				{
					obj.GetComponent<Renderer>().material.mainTexture = (Texture)Resources.Load("prevodi/arapski_menu/" + obj.transform.name);
				}
				if(obj.name == "Q_BuyOne")
				{
					obj.GetComponent<Renderer>().material.mainTexture = (Texture)Resources.Load("prevodi/arapski_menu/" + obj.transform.name);
				}
				if(obj.name == "Q_PriceAll")
				{
					obj.GetComponent<Renderer>().material.mainTexture = (Texture)Resources.Load("prevodi/arapski_menu/" + obj.transform.name);
				}
				if(obj.name == "Q_PriceOne")
				{
					obj.GetComponent<Renderer>().material.mainTexture = (Texture)Resources.Load("prevodi/arapski_menu/" + obj.transform.name);
				}
				if(obj.name == "Q_RemoveAdds")
				{
					obj.GetComponent<Renderer>().material.mainTexture = (Texture)Resources.Load("prevodi/arapski_menu/" + obj.transform.name);
				}
			}
			else
			{
				obj.transform.GetComponent<Renderer>().enabled = false;
				continue;
			}
		}
	}
	
	void PodesiLevel()
	{
		try
		{
			TextMesh VERY_EASY = GT_LEVEL_VERY_EASY;
			TextMesh EASY = GT_LEVEL_EASY;
			TextMesh MID = GT_LEVEL_MID;
			TextMesh HARD = GT_LEVEL_HARD;
			TextMesh VERY_HARD = GT_LEVEL_VERY_HARD;
			
			VERY_EASY.GetComponent<Renderer>().enabled = false;
			EASY.GetComponent<Renderer>().enabled = false;
			MID.GetComponent<Renderer>().enabled = false;
			HARD.GetComponent<Renderer>().enabled = false;
			VERY_HARD.GetComponent<Renderer>().enabled = false;
			
			switch (iLevel)
			{
			case 1:
				VERY_EASY.GetComponent<Renderer>().enabled = true;
				break;
			case 2:
				EASY.GetComponent<Renderer>().enabled = true;
				break;
			case 3:
				MID.GetComponent<Renderer>().enabled = true;
				break;
			case 4:
				HARD.GetComponent<Renderer>().enabled = true;
				break;
			case 5:
				VERY_HARD.GetComponent<Renderer>().enabled = true;
				break;
			default:
				VERY_EASY.GetComponent<Renderer>().enabled = true;
				break;
			}
			
			PlayerPrefs.SetInt("PuzzleLEvel",iLevel);
			SetJezik_slika();
		}
		catch
		{
			TextMesh VERY_EASY = GT_LEVEL_VERY_EASY;
			VERY_EASY.GetComponent<Renderer>().enabled = true;
			
			iLevel = 1;
			PlayerPrefs.SetInt("PuzzleLEvel",iLevel);
		}
	}
	
	void PodesiMuziku(bool _bSound)
	{
		try
		{
			string muzika = "OFF";
			
			if(_bSound)
			{
				muzika = "ON";
				
				sd.GetComponent<Renderer>().enabled = true;
				sn.GetComponent<Renderer>().enabled = false;
			}
			else
			{
				sd.GetComponent<Renderer>().enabled = false;
				sn.GetComponent<Renderer>().enabled = true;
			}
			
			PlayerPrefs.SetString("Sound",muzika);
			
			Debug.Log(muzika);
		}
		catch
		{
			TextMesh musicOn = (TextMesh)GameObject.Find("GT_SOUND_ON").GetComponent (typeof(TextMesh));
			musicOn.GetComponent<Renderer>().enabled = true;
			
			PlayerPrefs.SetString("Sound","ON");
		}
		
		SetJezik_slika();
	}
	
	void ActivateSettings()
	{
		Debug.Log("zmaj kliknut");
		
		bDown = !bDown;
		bUp = !bUp;
		
		if(bUp)//Svi settingsi
		{
			trans.GetComponent<Renderer>().enabled = false;
			trans.GetComponent<Collider>().enabled = false;
			Debug.Log(MENI.transform.position);
		}
		else
		{
			trans.GetComponent<Renderer>().enabled = true;
			trans.GetComponent<Collider>().enabled = true;
			
			Debug.Log(MENI.transform.position);
		}
		
		if(bDown)
		{
			vremeZadrskeZmajMenija = 0;
		}
		else
		{
			vremeZadrskeZmajMenija = 20;
		}
	}
	
	public static void PodesiIzbor(int brojKomada)
	{
		GameObject.Find("Main Camera").GetComponentInParent<PomeranjeStranice>().PostaviPotrebneMaske();
		GameObject.Find("Main Camera").GetComponentInParent<PomeranjeStranice>().PodesiSlajder();
	}
	
	void vratiStranice(bool settings)
	{
		while(stack.Count > 0)
		{
			
			string sc = stack.Pop();
			
			switch (sc) {
			case "ProContainer":
				proObj.transform.Translate(0, 100, 0);
				EnableDisableTrans(false);
				break;
			case "ModeContainer":
				if(scene == "GalleryPage")
				{
					ModeObj.transform.Translate(0, 30, 0);
				}
				else
					ModeObj.transform.Translate(0, 5000, 0);
				break;
			case "GalleryContainer":
				GalObj.transform.Translate(0, 10,0);
				GalleryPhotoObj.transform.position = new Vector3(-25.33f,GalleryPhotoObj.transform.position.y,GalleryPhotoObj.transform.position.z);
				EnableDisableTrans(false);
				break;
			case "MoreGamesContainer":
				if (scene == "GamePage")
				{
				EnableDisableTrans(true);
					GameObject.Find("More").GetComponent<SpriteRenderer>().enabled = true;
				}
				
				if(scene == "GalleryPage")
				{
					MoreObj.transform.Translate(0, 20,0);
				}
				else
					MoreObj.transform.Translate(0, 20,0);
				break;
			case "CutContainer":
				if(scene == "GalleryPage")
				{
					CutObj.transform.Translate(0, 35, 0);
				}
				else
					CutObj.transform.Translate(0, 10000, 0);
				break;
			case "HelpGamesContainer":
				HelpObj.transform.Translate(0, 60,0);
				break;
			case "BackgroundGamesContainer":
				if(scene == "GalleryPage")
				{
					BackObj.transform.Translate(0, 45,0);
				}
				else
					BackObj.transform.Translate(0, 20,0);
				break;
			case "JukeBoxGamesContainer":
				if(scene == "GalleryPage")
				{
					JukeObj.transform.Translate(0, 40,0);
				}
				else
					JukeObj.transform.Translate(0, 20000,0);
				break;
			case "AboutContainer":
				aboutContainer.transform.Translate(10, 146,0);
				break;
			case "settings" :
				if(settings)
				{
					AnimationSettings.Reset();
					EnableDisableTrans(false);
					SettingsObj.transform.position = new Vector3(SettingsObj.transform.position.x,pocetakY,SettingsObj.transform.position.z);
					AnimationSettings.pocniAnimacijuNaDole = false;
					AnimationSettings.pocniAnimacijuNaGore = true;
					AnimationSettings.pocniAnimacijuNaDoleObrnuto = false;
				}
				break;
				
			default:
				break;
			}
		}	
		
		SetOption = MenuOptions.Empty;
		
		return;
	}

    void SetSpriteRenderer()
    {
        try {
        switch (stack.Peek())
            {
            case "photo":
                Debug.Log("photo");
                break;
            case "BackgroundGamesContainer":
                break;
            case "ProContainer":
                break; 
            case "MoreGamesContainer":
                break;
            case "GalleryContainer":
                break;
            case "CutContainer":
                break;
            case "JukeBoxGamesContainer":
                break;
            case "ModeContainer":
                break;
            case "restart":
                break;
            case "home":
                break;

            default:
                break;

            }
        }
        catch { Debug.Log("Greska"); }
    }

    MenuOptions GetLastState()
	{
		if(stack.Count > 0)
		{
			string setState = stack.Peek();
			
			switch (setState) {
			case "ProContainer":
				return MenuOptions.Pro;
			case "ModeContainer":
				return MenuOptions.Mode;
			case "GalleryContainer":
				return MenuOptions.Gallery;
			case "MoreGamesContainer":
				return MenuOptions.More;
			case "AboutContainer":
				return MenuOptions.About;
			case "settings":
				return MenuOptions.Settings;
			default:
				return MenuOptions.Empty;
			}
		}
		
		return MenuOptions.Empty;
	}
	
	public void EnableDisableTrans(bool vred)
	{
		bUp = vred;
		
		if(bUp == true)
		{						
			trans.GetComponent<Renderer>().enabled = false;
			trans.GetComponent<Collider>().enabled = true;
		}
		else
		{
			trans.GetComponent<Renderer>().enabled = false;
			trans.GetComponent<Collider>().enabled = false;
		}
	}

	public static void SetlookStartMenu()
	{
		if(string.Equals(PlayerPrefs.GetString("Mode","oble"),"oble"))
		{
			GameObject.Find("checkClassicDesno").GetComponent<Renderer>().enabled = true;
			GameObject.Find("checkClassicCentar").GetComponent<Renderer>().enabled = true;
			
			
			GameObject.Find("StartcheckElegant").GetComponent<Renderer>().enabled = false;
		}
		else
		{
			if(!introScene)
			{
				GameObject.Find("StartcheckElegant").GetComponent<Renderer>().enabled = true;
				GameObject.Find("checkClassicDesno").GetComponent<Renderer>().enabled = false;
				GameObject.Find("checkClassicCentar").GetComponent<Renderer>().enabled = false;
			}
		}
	}
	
	public void Setlook()
	{
		if(string.Equals(PlayerPrefs.GetString("Mode","oble"),"oble"))
		{
			if(!introScene)
			{
				GameObject.Find("checkClassicDesno").GetComponent<SpriteRenderer>().sprite = sprajtovi[39];
				GameObject.Find("checkClassicCentar").GetComponent<SpriteRenderer>().sprite = sprajtovi[38];
				
				GameObject.Find("checkElegantDesno").GetComponent<SpriteRenderer>().sprite = sprajtovi[39];
				GameObject.Find("checkElegantCentar").GetComponent<SpriteRenderer>().sprite = sprajtovi[38];
				
				GameObject.Find("checkClassicDesno").transform.localEulerAngles = new Vector3(0,0,0);
				GameObject.Find("checkClassicCentar").transform.localEulerAngles = new Vector3(0,0,0);
				
				GameObject.Find("checkElegantDesno").transform.localEulerAngles = new Vector3(180,0,0);
				GameObject.Find("checkElegantCentar").transform.localEulerAngles = new Vector3(180,0,0);
				
				int slika = System.Convert.ToInt32(GameObject.Find("maskaZaIgru").GetComponent<SpriteRenderer>().sprite.name);
				
				if(slika>=16 && slika<=30)
					GameObject.Find("maskaZaIgru").GetComponent<SpriteRenderer>().sprite = GameObject.Find("Main Camera").GetComponentInParent<PomeranjeStranice>().maskeZaSlike[slika-16];
			}
		}
		else
		{
			if(!introScene)
			{
				GameObject.Find("checkClassicDesno").GetComponent<SpriteRenderer>().sprite = sprajtovi[39];
				GameObject.Find("checkClassicCentar").GetComponent<SpriteRenderer>().sprite = sprajtovi[38];
				
				GameObject.Find("checkElegantDesno").GetComponent<SpriteRenderer>().sprite = sprajtovi[39];
				GameObject.Find("checkElegantCentar").GetComponent<SpriteRenderer>().sprite = sprajtovi[38];
				
				GameObject.Find("checkElegantDesno").transform.localEulerAngles = new Vector3(0,0,0);
				GameObject.Find("checkElegantCentar").transform.localEulerAngles = new Vector3(0,0,0);
				
				GameObject.Find("checkClassicDesno").transform.localEulerAngles = new Vector3(180,0,0);
				GameObject.Find("checkClassicCentar").transform.localEulerAngles = new Vector3(180,0,0);
				
				int slika = System.Convert.ToInt32(GameObject.Find("maskaZaIgru").GetComponent<SpriteRenderer>().sprite.name);
				
				if(slika>=0 && slika<=15)
					GameObject.Find("maskaZaIgru").GetComponent<SpriteRenderer>().sprite = GameObject.Find("Main Camera").GetComponentInParent<PomeranjeStranice>().maskeZaSlike[slika+14];
			}
		}
	}
	
	IEnumerator SettingsColliders(float time)
	{
		ActiveColliders(false);
		yield return new WaitForSeconds(time);
		ActiveColliders(true);
	}
	
	void ActiveColliders(bool tr)
	{
		GameObject.Find("settingsButton").GetComponent<Collider>().enabled = tr;
		
		if(scene == "GalleryPage")
		{
			GameObject.Find("More").GetComponent<Collider>().enabled = tr;
			GameObject.Find("Pro").GetComponent<Collider>().enabled = tr;
			GameObject.Find("Main Camera").GetComponent<GalleryScene>().setP(tr);
		}
		
		foreach (Transform obj in GameObject.Find("SettingsContainer").transform)
		{
			if(obj.GetComponent<Collider>() != null)
			{
				obj.GetComponent<Collider>().enabled = tr;
			}
		}
	}
	
	void ExitSetUp(bool tr)
	{
		if(scene == "GalleryPage")
		{
			ExitObj.transform.Translate(tr ? -10: 10, 0, 0);
		}
		else
		{
			ExitObj.transform.Translate(tr ? -20: 20, 0, 0);
			
			if(scene == "GamePage")
			{
				GameObject.Find("EndObjectBack").GetComponent<MeshCollider>().enabled = tr;
			}
		}
		
		if(scene == "GalleryPage")
		{
			EnableDisableTrans(tr);
		}
		
		exitTime = tr;
		
		ActiveColliders(!tr);
	}
	
	void SettingsAnim()
	{
		StartCoroutine(SettingsColliders(.25f));
		
		if(scene == "GamePage")
		{
			AnimationSettings.Reset();
			
			if(AnimationSettings.pocniAnimacijuNaGore == false)//Na Nivou Igre
			{
				if(SetOption == MenuOptions.About || SetOption == MenuOptions.HelpO)
					vratiStranice(false);
				
				AnimationSettings.pocniAnimacijuNaDoleObrnuto = false;
				AnimationSettings.pocniAnimacijuNaDole = false;
				AnimationSettings.pocniAnimacijuNaGore = true;
				SettingsObj.transform.Translate(0, -49.31f,0);
				
				EnableDisableTrans(true);
				
				stack.Push("settings");
				SetOption = MenuOptions.Settings;
				
				Debug.Log("Animiramo na gore!");
			}
			else if(SetOption == MenuOptions.Settings || SetOption == MenuOptions.Mode || SetOption == MenuOptions.Cut || SetOption == MenuOptions.BackGround || SetOption == MenuOptions.JukeBox || SetOption == MenuOptions.More || SetOption == MenuOptions.About || SetOption == MenuOptions.HelpO || SetOption == MenuOptions.Pro)
			{
				if(SetOption == MenuOptions.Mode || SetOption == MenuOptions.Cut || SetOption == MenuOptions.BackGround || SetOption == MenuOptions.JukeBox || SetOption == MenuOptions.More || SetOption == MenuOptions.About || SetOption == MenuOptions.HelpO || SetOption == MenuOptions.Pro)
				{
					vratiStranice(false);
					stack.Push("settings");
					SetOption = MenuOptions.Settings;
					
					AnimationSettings.pocniAnimacijuNaDoleObrnuto = false;
					AnimationSettings.pocniAnimacijuNaDole = false;
					AnimationSettings.pocniAnimacijuNaGore = true;
				}
				else
				{
					vratiStranice(false);
					
					if(stack.Count > 0)
					{
						SetOption = GetLastState();//Ako ima podesavanja na steku vrati mene u to da sam bio na tom zacetku! Inace idi na dole svakako!
					}
					else
						SetOption = MenuOptions.Empty;
					
					AnimationSettings.pocniAnimacijuNaDoleObrnuto = true;
					AnimationSettings.pocniAnimacijuNaGore = false;
					AnimationSettings.pocniAnimacijuNaDole = false;
					
					if(!edgeIsOpen && !optionIsOpen)
						EnableDisableTrans(false);
					
					Debug.Log("Animiramo na dole!");
					SettingsObj.transform.Translate(0, 49.31f,0);
				}
			}
		}
		else
		{
			if(AnimationSettings.pocniAnimacijuNaDole == false)//Na pocetku gleriyScene
			{
				SettingsObj.transform.position = new Vector3(SettingsObj.transform.position.x,pocetakY,SettingsObj.transform.position.z);
				
				AnimationSettings.Reset();
				
				if(SetOption == MenuOptions.About || SetOption == MenuOptions.HelpO)
					vratiStranice(false);
				
				EnableDisableTrans(true);
				
				stack.Push("settings");
				SetOption = MenuOptions.Settings;
				AnimationSettings.pocniAnimacijuNaDole = true;
				AnimationSettings.pocniAnimacijuNaGore = false;
				
				Debug.Log("Animiramo na dole!");
				
				if(scene == "GalleryPage")
				{
					foreach (var item in GameObject.FindGameObjectsWithTag("KupiTekst"))
					{
						if(item.name == "KupiText")
							item.GetComponent<MeshRenderer>().enabled = false;
					}
					SettingsObj.transform.Translate(0, -49.31f,0);
				}
			}
			else if(SetOption == MenuOptions.Settings || SetOption == MenuOptions.Mode || SetOption == MenuOptions.Cut || SetOption == MenuOptions.BackGround || SetOption == MenuOptions.JukeBox || SetOption == MenuOptions.More || SetOption == MenuOptions.About || SetOption == MenuOptions.HelpO || SetOption == MenuOptions.Pro)
			{				
				if(SetOption == MenuOptions.Mode || SetOption == MenuOptions.Cut || SetOption == MenuOptions.BackGround || SetOption == MenuOptions.JukeBox || SetOption == MenuOptions.More || SetOption == MenuOptions.About || SetOption == MenuOptions.HelpO || SetOption == MenuOptions.Pro)
				{
					vratiStranice(false);
					
					stack.Push("settings");
					SetOption = MenuOptions.Settings;

					AnimationSettings.pocniAnimacijuNaDole = true;
					AnimationSettings.pocniAnimacijuNaGore = false;
				}
				else
				{
					vratiStranice(false);
					
					foreach (var item in GameObject.FindGameObjectsWithTag("KupiTekst"))
					{
						if(item.name == "KupiText")
							item.GetComponent<MeshRenderer>().enabled = true;
					}
					
					AnimationSettings.Reset();
					
					if(!edgeIsOpen || !optionIsOpen)
						EnableDisableTrans(false);
					
					SetOption = GetLastState();//Ako ima podesavanja na steku vrati mene u to da sam bio na tom zacetku! Inace idi na dole svakako!
					
					AnimationSettings.pocniAnimacijuNaDole = false;
					AnimationSettings.pocniAnimacijuNaGore = true;
					
					Debug.Log("Animiramo na gore!");
					
					SettingsObj.transform.position = new Vector3(SettingsObj.transform.position.x,pocetakY,SettingsObj.transform.position.z);
				}
			}
		}
		
		Debug.Log("Animiramo gotova animacija!");
		
		Debug.Log("Animiramo!");
	}
	
	IEnumerator RunExitButton(float time)
	{
		checkBackButton = false;
		
		try
		{
			Debug.Log(stack.Peek());
			
			switch (stack.Peek())
			{
			case "photo":
				EnableDisableTrans(false);
				GalleryPhotoObj.transform.Translate(-25, 0,0);
				stack.Pop();
				break;
			case "HelpGamesContainer":
				StartCoroutine(SettingsColliders(.2f));
				
				stack.Pop();
				HelpObj.transform.Translate(0, 60,0);
				
				if(stack.Count > 0)
				{
					SetOption = GetLastState();
				}
				else
					SetOption = MenuOptions.Empty;
				break;
			case "BackgroundGamesContainer":
				StartCoroutine(SettingsColliders(.2f));
				
				stack.Pop();
				
				if(scene == "GalleryPage")
				{
					BackObj.transform.Translate(0, 45,0);
				}
				else
					BackObj.transform.Translate(0, 20,0);
				
				if(stack.Count > 0)
				{
					SetOption = GetLastState();
				}
				else
					SetOption = MenuOptions.Empty;
				
				
				break;
			case "ProContainer":
				StartCoroutine(SettingsColliders(.2f));
				stack.Pop();
				proObj.transform.Translate(0, 100, 0);
				EnableDisableTrans(false);
				if(stack.Count > 0)
				{
					SetOption = GetLastState();
				}
				else
					SetOption = MenuOptions.Empty;
				break;
			case "MoreGamesContainer":
				StartCoroutine(SettingsColliders(.2f));
				stack.Pop();
				
				if(scene == "GalleryPage")
				{
					MoreObj.transform.Translate(0, 20,0);
				}
				else
				{
					MoreObj.transform.Translate(0, 20,0);
					GameObject.Find("More").GetComponent<SpriteRenderer>().enabled = true;
				}
				
				if(stack.Count > 0)
				{
					SetOption = GetLastState();
				}
				else
					SetOption = MenuOptions.Empty;
				
				
				break;
			case "GalleryContainer":
				StartCoroutine(SettingsColliders(.2f));
				stack.Pop();
				GalObj.transform.Translate(0, 10,0);
				GalleryPhotoObj.transform.position = new Vector3(-25.33f,GalleryPhotoObj.transform.position.y,GalleryPhotoObj.transform.position.z);
				EnableDisableTrans(false);
				if(stack.Count > 0)
				{
					SetOption = GetLastState();
				}
				else
					SetOption = MenuOptions.Empty;
				break;
			case "CutContainer":
				StartCoroutine(SettingsColliders(.2f));
				stack.Pop();
				
				if(scene == "GalleryPage")
				{
					CutObj.transform.Translate(0, 35, 0);
				}
				else
					CutObj.transform.Translate(0, 10000, 0);
				
				if(stack.Count > 0)
				{
					SetOption = GetLastState();
				}
				else
					SetOption = MenuOptions.Empty;
				break;
			case "JukeBoxGamesContainer":
				StartCoroutine(SettingsColliders(.2f));
				stack.Pop();
				if(scene == "GalleryPage")
				{
					JukeObj.transform.Translate(0, 40, 0);
				}
				else
					JukeObj.transform.Translate(0, 20000, 0);
				
				if(stack.Count > 0)
				{
					SetOption = GetLastState();
				}
				else
					SetOption = MenuOptions.Empty;
				break;
			case "AboutContainer":
				StartCoroutine(SettingsColliders(.2f));
				stack.Pop();
				aboutContainer.transform.Translate(10, 146, 0);
				
				if(stack.Count > 0)
				{
					SetOption = GetLastState();
				}
				else
					SetOption = MenuOptions.Empty;
				break;
			case "ModeContainer":
				StartCoroutine(SettingsColliders(.2f));
				stack.Pop();
				if(scene == "GalleryPage")
				{
					ModeObj.transform.Translate(0, 30, 0);
				}
				else
					ModeObj.transform.Translate(0, 5000, 0);
				
				if(stack.Count > 0)
				{
					SetOption = GetLastState();
				}
				else
					SetOption = MenuOptions.Empty;
				break;
			case "restart":
				Debug.Log("NA STACK MI JE RESTART");
				
				stack.Pop();
				
				ExitSetUp(false);
				
				if(GameObject.Find("ExitText").GetComponent<TextMesh>().text == Lokalizacija.xmlHolder.ChildNodes[22].InnerText.Replace("\\n"," ") + "?" || GameObject.Find("ExitText").GetComponent<TextMesh>().text == Lokalizacija.xmlHolder.ChildNodes[21].InnerText.Replace("\\n"," ") + "?")
				{
					EnableDisableTrans(true);
				}
				
				if(scene == "GamePage")
				{
					GameObject.Find("EndObjectBack").GetComponent<MeshCollider>().enabled = true;
				}
				
				GameObject.Find("ExitText").GetComponent<TextMesh>().text = Lokalizacija.xmlHolder.ChildNodes[55].InnerText.Replace("\\n"," ") + "?";
				izlaz = true;
				
				if(stack.Count > 0)
				{
					SetOption = GetLastState();
				}
				else
					SetOption = MenuOptions.Empty;
				
				break;
			case "home":
				Debug.Log("NA STACK MI JE HOME");
				
				stack.Pop();
				
				ExitSetUp(false);
				
				if(GameObject.Find("ExitText").GetComponent<TextMesh>().text == Lokalizacija.xmlHolder.ChildNodes[22].InnerText.Replace("\\n"," ") + "?" || GameObject.Find("ExitText").GetComponent<TextMesh>().text == Lokalizacija.xmlHolder.ChildNodes[21].InnerText.Replace("\\n"," ") + "?")
				{
					EnableDisableTrans(true);
				}
				
				if(scene == "GamePage")
				{
					GameObject.Find("EndObjectBack").GetComponent<MeshCollider>().enabled = true;
				}
				
				GameObject.Find("ExitText").GetComponent<TextMesh>().text = Lokalizacija.xmlHolder.ChildNodes[55].InnerText.Replace("\\n"," ") + "?";
				izlaz = true;
				
				if(stack.Count > 0)
				{
					SetOption = GetLastState();
				}
				else
					SetOption = MenuOptions.Empty;
				
				break;
			case "settings":
				SettingsAnim();
				break;
				
			}
		}
		catch
		{
			Debug.Log("Greska sa back dugmetom");
		}
		yield return new WaitForSeconds(time);
		
		checkBackButton = true;
	}

	void ShareImage(string s)
	{
		#if (UNITY_ANDROID || UNITY_IOS) && !UNITY_EDITOR
		using(AndroidJavaClass classAndroid = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using(AndroidJavaObject oDownload_Activity = classAndroid.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				oDownload_Activity.Call("SetAppForShare", s);
				oDownload_Activity.Call("ShareImage", putanja_do_fajla);
			}
		}
		#endif
	}
	
	IEnumerator ExitButtonRest(float time)
	{
		DisableExit = true;
		yield return new WaitForSeconds(time);
		DisableExit = false;
		
	}
	
	void RunNewScene()
	{
		AnimationSettings.pocniAnimacijuNaDole = false;
		AnimationSettings.pocniAnimacijuNaGore = false;
		AnimationSettings.pocniAnimacijuNaDoleObrnuto = false;
		
		
		if(ChangeScene == "GalleryPage")
		{
			if(SetPhoneImage)
			{
				SetPhoneImage = false;
			}
			
			if(GameObject.Find("ExitText").GetComponent<TextMesh>().text == Lokalizacija.xmlHolder.ChildNodes[54].InnerText.Replace("\\n"," ") + "?")
			{
				Debug.Log("AAAAAAAAAAAAAAAAAA");
				GalleryScene.BackToHome = true;
			}
		}
		
		PlayerPrefs.SetString("LoadGame","No");
		SceneManager.LoadScene(ChangeScene);
	}
	
	void SpriteResLoader()
	{
		textures = Resources.LoadAll<Sprite>("MusicSprite/JukeboxGraphic");
		names = new string[textures.Length];
		
		for (int i = 0; i < names.Length; i++) 
		{
			names[i] = textures[i].name;
		}
	}
	
	void SetPlayList()
	{
		if(scene == "GamePage")
		{
			Sprite spr;

			GameObject obj = GameObject.Find("Playlist");
			int i=1;
			
			foreach (Transform itemType in obj.transform)
			{
				if(PlayerPrefs.GetInt("SongNum",0) == i-1)
				{
					spr = sprajtovi[35];
				}
				else
				{
					spr = sprajtovi[34];
				}
				GameObject.Find("PlayMusic"+i).transform.FindChild("playicon").GetComponent<SpriteRenderer>().sprite = spr;
				i++;
			}
		}
	}
	
	public void onScreenSizeChanged()
	{
		float cameraWidth = Camera.main.ViewportToWorldPoint(Vector3.one).x-Camera.main.ViewportToWorldPoint(Vector3.zero).x;
		
		if(scene == "GalleryPage")
		{
			Debug.Log("POMERAM DUGMICEEEEEE");
			GameObject.Find("DugmeZaIzlaz").GetComponent<Transform>().position = new Vector3(Camera.main.ViewportToWorldPoint(Vector3.zero).x+cameraWidth/8,Camera.main.ViewportToWorldPoint(Vector3.one).y-GameObject.Find("DugmeZaIzlaz").GetComponent<Renderer>().bounds.size.y/2-0.25f,GameObject.Find("DugmeZaIzlaz").transform.position.z);
            GameObject.Find("aboutButton").GetComponent<Transform>().position = new Vector3(Camera.main.ViewportToWorldPoint(Vector3.zero).x + cameraWidth / 8 + (cameraWidth * 3 / 4), Camera.main.ViewportToWorldPoint(Vector3.one).y - GameObject.Find("aboutButton").GetComponent<Renderer>().bounds.size.y / 2 - 0.25f, GameObject.Find("aboutButton").transform.position.z);
		}
		else if(scene =="GamePage")
		{
			GameObject.Find("DugmeZaIzlaz").GetComponent<Transform>().position = new Vector3(Camera.main.ViewportToWorldPoint(Vector3.zero).x+cameraWidth/8,GameObject.Find("DugmeZaIzlaz").transform.position.y,GameObject.Find("DugmeZaIzlaz").transform.position.z);
            GameObject.Find("aboutButton").GetComponent<Transform>().position = new Vector3(Camera.main.ViewportToWorldPoint(Vector3.zero).x+cameraWidth/8+(cameraWidth * 3 / 4), GameObject.Find("DugmeZaIzlaz").transform.position.y, GameObject.Find("aboutButton").transform.position.z);

            GameObject.Find("dialogZatvori").GetComponent<Transform>().position = new Vector3(Camera.main.ViewportToWorldPoint(Vector3.one).x-GameObject.Find("dialogZatvori").GetComponent<Renderer>().bounds.size.x/2,GameObject.Find("dialogZatvori").transform.position.y,GameObject.Find("dialogZatvori").transform.position.z);
			
			GameObject.Find("LevoGranica").transform.position = new Vector3(Camera.main.ViewportToWorldPoint(Vector3.zero).x,GameObject.Find("LevoGranica").transform.position.y,GameObject.Find("LevoGranica").transform.position.z);
			GameObject.Find("DesnoGranica").transform.position = new Vector3(Camera.main.ViewportToWorldPoint(Vector3.one).x,GameObject.Find("DesnoGranica").transform.position.y,GameObject.Find("DesnoGranica").transform.position.z);
		}
	}
	
	public static Vector2 NewScreeResolution()
	{
		Camera cam = Camera.main;
		Vector2 reso = new Vector2();
		float  height = 2f*cam.orthographicSize;
		float width =height * cam.aspect;
		
		reso.x = width;
		reso.y = height;
		
		return reso;
	}
	
	void SettingsPostion()
	{
	}

    IEnumerator Wallpaper()
    {
        string WallText = " ";

        yield return null;

        try
        {
            if(!System.IO.Directory.Exists(Application.persistentDataPath + putanjaf))
            {
                System.IO.Directory.CreateDirectory(Application.persistentDataPath + putanjaf);
            } 

            int width = IMG.width;
            int height = IMG.height;

            Texture2D facetext = new Texture2D (width, height, TextureFormat.RGB24, false);

            Color[] pix=((Texture2D)IMG).GetPixels( 0,0,width,height);
            facetext.SetPixels(pix);
            facetext.Apply();

            byte[] bytes = facetext.EncodeToPNG();

            string ime = "Wallpaper";

            imefajla = Application.persistentDataPath + putanjaf + ime +".png";

            WallText = Lokalizacija.xmlHolder.ChildNodes[36].InnerText.Replace("\\n"," ");

            File.WriteAllBytes(Application.persistentDataPath + putanjaf + ime +".png",bytes);

            Debug.Log("SNIMIO SAM SLIKU");

            #if (UNITY_ANDROID || UNITY_IOS) && !UNITY_EDITOR
            using(AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using(AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    obj_Activity.Call("wallpaper", imefajla);
                    obj_Activity.Call("CheckWallpaper", WallText);
                }
            }
            #endif
        }
        catch
        {
            WallText = Lokalizacija.xmlHolder.ChildNodes[37].InnerText.Replace("\\n"," ");

            #if (UNITY_ANDROID || UNITY_IOS) && !UNITY_EDITOR
            using(AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using(AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    obj_Activity.Call("CheckWallpaper", WallText);
                }
            }
            #endif
        }
    }

	IEnumerator AddPicture()
	{
		yield return null;
		#if (UNITY_ANDROID || UNITY_IOS) && !UNITY_EDITOR
		using(AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using(AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				obj_Activity.Call("pickImage");    
			}
		}
		#endif
	}
	
	public void ShareApp()
	{
		Debug.Log("SHARE APP");
		#if (UNITY_ANDROID || UNITY_IOS)&& !UNITY_EDITOR
		using(AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using(AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				obj_Activity.Call("ShareApp", string.Empty);           
			}   }
		#endif
	}
	
	public void LevelCall(string imeO)
	{
		Debug.Log("LEVEL CALL");

		Sprite spr;
		
		if(imeO != "levelP")
		{
			spr = GameObject.Find(imeO).GetComponent<SpriteRenderer>().sprite;
			IMG = (Texture)Resources.Load("Start/Slike/" + spr.name);
		}
		else
		{	
			if(PodesiScenu.SetPhoneImage == false)
			{
				spr = (Sprite)Resources.Load("Sprajtovi/stare slike/" + PlayerPrefs.GetString("NazivSlike","1"),typeof(Sprite));
				IMG = (Texture)Resources.Load("Start/Slike/" + PlayerPrefs.GetString("NazivSlike","1"));
				Debug.Log("Slika iz igre");
			}
			else
			{
				Debug.Log("Ucitana slika");
				spr = Sprite.Create((Texture2D)Postavi.teks, new Rect(0, 0, ((Texture2D)Postavi.teks).width, ((Texture2D)Postavi.teks).height), new Vector2(0.5f, 0.5f));
				IMG = croopedTex(spr);
			}
		}
		
		GameObject.Find("GallerySetPhoto").GetComponent<SpriteRenderer>().sprite = spr;
		
		EnableDisableTrans(true);
		
		GalleryPhotoObj.transform.Translate(25,0,0);
		
		stack.Push("photo");
	}
	
	public void GalleryCall()
	{
		if(stack.Count>0)
		{
			if(SetOption == MenuOptions.Gallery || (stack.Peek() == "photo"))
			{
				if(stack.Peek() == "photo")
				{
					stack.Pop();
				}
				if(stack.Count > 0)
				{
					stack.Pop();
				}
				GalObj.transform.Translate(0, 10,0);
				GalleryPhotoObj.transform.position = new Vector3(-25.33f,GalleryPhotoObj.transform.position.y,GalleryPhotoObj.transform.position.z);
				EnableDisableTrans(false);
				
				if(stack.Count == 0)
				{
					SetOption = MenuOptions.Empty;
				}
				else
					SetOption = MenuOptions.Settings;
			}
			else
			{
				if(scene == "GalleryPage")
				{
					if(SetOption == MenuOptions.Mode || SetOption == MenuOptions.Cut || SetOption == MenuOptions.BackGround || SetOption == MenuOptions.JukeBox)
					{
						stack.Push("settings");
						vratiStranice(true);
					}
					else
					{
						vratiStranice(true);
					}
				}
				
				SetOption = MenuOptions.Gallery;
				GalObj.transform.Translate(0, -10,0);
				stack.Push("GalleryContainer");
			}
		}
		else
		{
			if(SetOption == MenuOptions.Gallery)
			{
				if(stack.Count>0)
				{
					stack.Pop();
				}
				GalObj.transform.Translate(0, 10,0);
				GalleryPhotoObj.transform.position = new Vector3(-25.33f,GalleryPhotoObj.transform.position.y,GalleryPhotoObj.transform.position.z);
				EnableDisableTrans(false);
				if(stack.Count == 0)
				{
					SetOption = MenuOptions.Empty;
				}
				else
					SetOption = MenuOptions.Settings;
			}
			else
			{
				if(scene == "GalleryPage")
				{
					if(SetOption == MenuOptions.Mode || SetOption == MenuOptions.Cut || SetOption == MenuOptions.BackGround || SetOption == MenuOptions.JukeBox)
					{
						stack.Push("settings");
						vratiStranice(true);
					}
					else
					{
						vratiStranice(true);
					}
				}
				
				SetOption = MenuOptions.Gallery;
				GalObj.transform.Translate(0, -10,0);
				stack.Push("GalleryContainer");
			}
		}
	}
	
	public static Texture2D croopedTex(Sprite spr)
	{
		Texture2D tekst= new Texture2D((int)spr.rect.width,(int)spr.rect.height);
		
		Color[] pix=((Texture2D)spr.texture).GetPixels((int)spr.textureRect.x, (int)spr.textureRect.y, (int)spr.textureRect.width, (int)spr.textureRect.height);
		tekst.SetPixels(pix);
		tekst.Apply();
		
		return tekst;
	}

	public static IEnumerator CitajIzTelefona(string path)
	{
		Debug.Log("Citamo sliku iz telefona!");
		WWW www = new WWW("file:///"+path);
		
		yield return www;
		
		if(!string.IsNullOrEmpty(www.error))
		{
			Debug.Log(www.error);
			
		}
		else
		{
			Texture2D tekstura = new Texture2D(357,512,TextureFormat.ARGB32, false);
			www.LoadImageIntoTexture(tekstura);
			
			Sprite spr = Sprite.Create(tekstura, new Rect(0, 0, tekstura.width,tekstura.height), new Vector2(0.5f, 0.5f));
			
			GalleryScene.SlikeizTelefona.Add(spr);
		}
		
		www.Dispose();
	}
	
	void PuzzleHelp()
	{
		StartCoroutine(SettingsColliders(.2f));
		
		if(SetOption == MenuOptions.HelpO)
		{
			if(stack.Count > 0)
			{
				stack.Pop();
			}
			
			HelpObj.transform.Translate(0, 60, 0);
			
			if(stack.Count == 0)
			{
				SetOption = MenuOptions.Empty;
			}
			else
				SetOption = GetLastState();
		}
		else
		{
			SetOption = MenuOptions.HelpO;
			HelpObj.transform.Translate(0, -60, 0);
			stack.Push(HelpObj.transform.name);
		}
	}

    public void SaveGame()
    {
        Debug.Log("POZVAN JE SAVE GAME");

        BrisiSve();

        if (iviceActive == true || straniceActive == true)
        {
            Debug.Log("Aktivan je help");
            for (int i = 0; i < GameObject.FindGameObjectsWithTag("PuzzlePiece").Length; i++)
            {
                if (GameObject.FindGameObjectsWithTag("PuzzlePiece")[i].transform.GetComponent<MeshRenderer>().enabled == false)
                {
                    GameObject.FindGameObjectsWithTag("PuzzlePiece")[i].transform.GetComponent<MeshRenderer>().enabled = true;
                    GameObject.FindGameObjectsWithTag("PuzzlePiece")[i].transform.GetComponent<BoxCollider>().enabled = true;
                }
            }

            iviceActive = false;
            straniceActive = false;
            GameObject.Find("CornerOption").transform.FindChild("Slika").GetComponent<SpriteRenderer>().sprite = sprajtovi[41];
            GameObject.Find("EdgeOption").transform.FindChild("Slika").GetComponent<SpriteRenderer>().sprite = sprajtovi[39];
        }
        

        for (int i = 0; i < GameObject.FindGameObjectsWithTag("PuzzlePieceParent").Length; i++)
        {
            PlayerPrefs.SetFloat(GameObject.FindGameObjectsWithTag("PuzzlePieceParent")[i].transform.name + "X", GameObject.FindGameObjectsWithTag("PuzzlePieceParent")[i].transform.position.x);
            PlayerPrefs.SetFloat(GameObject.FindGameObjectsWithTag("PuzzlePieceParent")[i].transform.name + "Y", GameObject.FindGameObjectsWithTag("PuzzlePieceParent")[i].transform.position.y);
            PlayerPrefs.SetFloat(GameObject.FindGameObjectsWithTag("PuzzlePieceParent")[i].transform.name + "Z", GameObject.FindGameObjectsWithTag("PuzzlePieceParent")[i].transform.position.z);
        }

		for (int i = 0; i < GameObject.FindGameObjectsWithTag("PuzzlePiece").Length; i++)
		{
			if (GameObject.FindGameObjectsWithTag("PuzzlePiece")[i].transform.GetComponent<BoxCollider>().enabled == true && GameObject.FindGameObjectsWithTag("PuzzlePiece")[i].transform.GetComponent<MeshRenderer>().enabled == true)
			{
				PlayerPrefs.SetFloat(GameObject.FindGameObjectsWithTag("PuzzlePiece")[i].transform.name + "X", GameObject.FindGameObjectsWithTag("PuzzlePiece")[i].transform.position.x);
				PlayerPrefs.SetFloat(GameObject.FindGameObjectsWithTag("PuzzlePiece")[i].transform.name + "Y", GameObject.FindGameObjectsWithTag("PuzzlePiece")[i].transform.position.y);
				PlayerPrefs.SetFloat(GameObject.FindGameObjectsWithTag("PuzzlePiece")[i].transform.name + "Z", GameObject.FindGameObjectsWithTag("PuzzlePiece")[i].transform.position.z);
			}
		}

		for (int i = 0; i < GameObject.FindGameObjectsWithTag("PuzzlePieceParent").Length; i++)
		{
			if(GameObject.FindGameObjectsWithTag("PuzzlePieceParent")[i].transform.childCount > 0)
			{
				for (int j = 0; j < GameObject.FindGameObjectsWithTag("PuzzlePieceParent")[i].transform.childCount; j++)
				{
					string name = GameObject.FindGameObjectsWithTag("PuzzlePieceParent")[i].transform.GetChild(j).name;

					PlayerPrefs.SetString(GameObject.FindGameObjectsWithTag("PuzzlePieceParent")[i].name + name, name);

				}
			}
		}
		

		PlayerPrefs.Save();
    }

    public void BrisiSve()
    {
        Debug.Log("POZVAN JE BRISI SVE");

        string loadGame = string.Empty;
        string scena = string.Empty;
        string staza = string.Empty;
        string prviUlazReklama = string.Empty;
        string jezik = string.Empty;
        string mode = string.Empty;
        string nazivSlike = string.Empty;
        string sound = string.Empty;
        string effect = string.Empty;
        string marketValue = string.Empty;
        string otvorene = string.Empty;
        string resene = string.Empty;
        int abTesting = -1;
        int soundOn = -1;
        int notificationsOn = -1;
        int widgetOn = -1;
        int songNum = -1;
        int podesavanja = -1;
        int jezikBroj = -1;
        int puzzleLevel = -1;
        int facebookLiked = -1;
        int twitterLiked = -1;
        int vkLiked = -1;

        if (PlayerPrefs.HasKey("LoadGame"))
        {
            loadGame = PlayerPrefs.GetString("LoadGame");
        }

        if (PlayerPrefs.HasKey("Scena"))
        {
            scena = PlayerPrefs.GetString("Scena");
        }

        if (PlayerPrefs.HasKey("Staza"))
        {
            staza = PlayerPrefs.GetString("Staza");
        }

        if (PlayerPrefs.HasKey("PrviUlazReklama"))
        {
            prviUlazReklama = PlayerPrefs.GetString("PrviUlazReklama");
        }

        if (PlayerPrefs.HasKey("jezik"))
        {
            jezik = PlayerPrefs.GetString("jezik");
        }

        if (PlayerPrefs.HasKey("Mode"))
        {
            mode = PlayerPrefs.GetString("Mode");
        }

        if (PlayerPrefs.HasKey("NazivSlike"))
        {
            nazivSlike = PlayerPrefs.GetString("NazivSlike");
        }

        if (PlayerPrefs.HasKey("Sound"))
        {
            sound = PlayerPrefs.GetString("Sound");
        }

        if (PlayerPrefs.HasKey("Effect"))
        {
            effect = PlayerPrefs.GetString("Effect");
        }

        if (PlayerPrefs.HasKey("market"))
        {
            marketValue = PlayerPrefs.GetString("market");
        }

        if (PlayerPrefs.HasKey("OTVORENE"))
        {
            otvorene = PlayerPrefs.GetString("OTVORENE");
        }

        if (PlayerPrefs.HasKey("RESENE"))
        {
            resene = PlayerPrefs.GetString("RESENE");
        }

        if (PlayerPrefs.HasKey("AB_testing"))
        {
            abTesting = PlayerPrefs.GetInt("AB_testing");
        }

        if (PlayerPrefs.HasKey("sound_on"))
        {
            soundOn = PlayerPrefs.GetInt("sound_on");
        }

        if (PlayerPrefs.HasKey("notifications_on"))
        {
            notificationsOn = PlayerPrefs.GetInt("notifications_on");
        }

        if (PlayerPrefs.HasKey("widget_on"))
        {
            widgetOn = PlayerPrefs.GetInt("widget_on");
        }

        if (PlayerPrefs.HasKey("SongNum"))
        {
            songNum = PlayerPrefs.GetInt("SongNum");
        }

        if (PlayerPrefs.HasKey("Podesavanja"))
        {
            podesavanja = PlayerPrefs.GetInt("Podesavanja");
        }

        if (PlayerPrefs.HasKey("Jezik"))
        {
            jezikBroj = PlayerPrefs.GetInt("Jezik");
        }

        if (PlayerPrefs.HasKey("PuzzleLEvel"))
        {
            puzzleLevel = PlayerPrefs.GetInt("PuzzleLEvel");
        }

        if (PlayerPrefs.HasKey("FacebookLiked"))
        {
            facebookLiked = PlayerPrefs.GetInt("FacebookLiked");
        }

        if (PlayerPrefs.HasKey("TwitterLiked"))
        {
            twitterLiked = PlayerPrefs.GetInt("TwitterLiked");
        }

        if (PlayerPrefs.HasKey("VKLiked"))
        {
            vkLiked = PlayerPrefs.GetInt("VKLiked");
        }

        PlayerPrefs.DeleteAll();

        PlayerPrefs.Save();

        if (!loadGame.Equals(string.Empty))
        {
            PlayerPrefs.SetString("LoadGame", loadGame);
        }

        if (!scena.Equals(string.Empty))
        {
            PlayerPrefs.SetString("Scena", scena);
        }

        if (!staza.Equals((string.Empty)))
        {
            PlayerPrefs.SetString("Staza", staza);
        }

        if (!prviUlazReklama.Equals(string.Empty))
        {
            PlayerPrefs.SetString("PrviUlazReklama", prviUlazReklama);
        }

        if (!jezik.Equals(string.Empty))
        {
            PlayerPrefs.SetString("jezik", jezik);
        }

        if (!mode.Equals(string.Empty))
        {
            PlayerPrefs.SetString("Mode", mode);
        }

        if (!nazivSlike.Equals(string.Empty))
        {
            PlayerPrefs.SetString("NazivSlike", nazivSlike);
        }

        if (!sound.Equals(string.Empty))
        {
            PlayerPrefs.SetString("Sound", sound);
        }

        if (!effect.Equals(string.Empty))
        {
            PlayerPrefs.SetString("Effect", effect);
        }

        if (!marketValue.Equals(string.Empty))
        {
            PlayerPrefs.SetString("market", marketValue);
        }

        if (!otvorene.Equals(string.Empty))
        {
            PlayerPrefs.SetString("OTVORENE", otvorene);
        }

        if (!resene.Equals(string.Empty))
        {
            PlayerPrefs.SetString("RESENE", resene);
        }

        if (!abTesting.Equals(-1))
        {
            PlayerPrefs.SetInt("AB_testing", abTesting);
        }

		if(!soundOn.Equals(-1))
		{
            PlayerPrefs.SetInt("sound_on", soundOn);
        }

        if (!notificationsOn.Equals(-1))
        {
            PlayerPrefs.SetInt("notifications_on", notificationsOn);
        }

        if (!widgetOn.Equals(-1))
        {
            PlayerPrefs.SetInt("widget_on", widgetOn);
        }

        if (!songNum.Equals(-1))
        {
            PlayerPrefs.SetInt("SongNum", songNum);
        }

        if (!podesavanja.Equals(-1))
        {
            PlayerPrefs.SetInt("Podesavanja", podesavanja);
        }

        if (!jezikBroj.Equals(-1))
        {
            PlayerPrefs.SetInt("Jezik", jezikBroj);
        }

        if (!puzzleLevel.Equals(-1))
        {
            PlayerPrefs.SetInt("PuzzleLEvel", puzzleLevel);
        }

        if (!facebookLiked.Equals(-1))
        {
            PlayerPrefs.SetInt("FacebookLiked", facebookLiked);
        }

        if (!twitterLiked.Equals(-1))
        {
            PlayerPrefs.SetInt("TwitterLiked", twitterLiked);
        }

        if (!vkLiked.Equals(-1))
        {
            PlayerPrefs.SetInt("VKLiked", vkLiked);
        }

        PlayerPrefs.Save();
    }

    public void ShowNoInternetDialog()
    {
        NoInternet.transform.Translate(10, 0,0);
        noInternetVisible = true;
    }

    public void HideNoInternetDialog()
    {
        NoInternet.transform.Translate(-10, 0, 0);
        noInternetVisible = false;
    }

    public void ShowShareDialog()
    {
        GameObject.Find("ShareObjectContainer").GetComponent<Transform>().transform.Translate(new Vector3(20, 0,0));
        shareDialogVisible = true;
    }
    
    public void HideShareDialog()
    {
        GameObject.Find("ShareObjectContainer").GetComponent<Transform>().transform.Translate(new Vector3(-20, 0, 0));
        shareDialogVisible = false;
    }

    public void ShowUnlockDialog()
    {
        ProVideo = true;
        GameObject.Find("ProContainerSaVideoOpcijom").GetComponent<Transform>().transform.Translate(new Vector3(0, -100, 0));
    }

    public void HideUnlockDialog()
    {
        ProVideo = false;
        GameObject.Find("ProContainerSaVideoOpcijom").GetComponent<Transform>().transform.Translate(new Vector3(0, 100, 0));
    }
	
	enum MenuOptions
	{
		Empty,
		Pro,
		More,
		Gallery,
		Mode,
		Settings,
		Cut,
		BackGround,
		JukeBox,
		Home,
		Reset,
		About,
        HelpO,
        SettingEdges,
	}

    public void UnlockVideo()
    {
        KupovinaSlika.OtvoriSliku(PlayerPrefs.GetString("NazivSlike", "1"));

        HideUnlockDialog();
        GLskript.CallIntro();
    }

    public void UnlockFacebook()
    {
        KupovinaSlika.OtvoriSliku(PlayerPrefs.GetString("NazivSlike", "1"));
        PlayerPrefs.SetInt("FacebookLiked", 1);
        UnlockPuzzle.HideButtonPosition("unlock_Facebook");

        HideUnlockDialog();
        GLskript.CallIntro();
    }

    public void UnlockTwitter()
    {
        KupovinaSlika.OtvoriSliku(PlayerPrefs.GetString("NazivSlike", "1"));
        PlayerPrefs.SetInt("TwitterLiked", 1);
        UnlockPuzzle.HideButtonPosition("unlock_Twitter");

        HideUnlockDialog();
        GLskript.CallIntro();
    }

    public void UnlockVK()
    {
        KupovinaSlika.OtvoriSliku(PlayerPrefs.GetString("NazivSlike", "1"));
        PlayerPrefs.SetInt("VKLiked", 1);
        UnlockPuzzle.HideButtonPosition("unlock_VK");

        HideUnlockDialog();
        GLskript.CallIntro();
    }
}
