/*
 * Bridges the game to native Android code for ads and event logging, and moves a scene object
 * named Footer to make room for a banner. Each bridge call gets the current activity through
 * UnityPlayer and calls a named Java method on it; the call is skipped in the editor. SetUpBanner
 * must run before showBanner, because it sets the shared banner height that showBanner and
 * hideBanner use as the Footer shift. The static flags record whether that shift is in place.
 */
using UnityEngine;

public class AD_tools : MonoBehaviour
{
    
    private float bannerSizeInPixels;
    private static float bannerSizeInUnits;
    public static AD_tools instanca;
    public static bool prikazanBaner = false;
    public static bool prikazanBanerNaGameStrani = false;
    public static string aktivan_deo_igre="splash";
    static string AdMobBannerID=string.Empty;

    void Awake()
    {
        // The object survives scene loads, and instanca points at whichever instance woke last.
        DontDestroyOnLoad(this.gameObject);
        instanca=this;
    }

    //Application pauzirana
    void OnApplicationPause(bool paused)
    {
        if (!paused)
        {
            Resume();
        }
        else
        {
            Pause(); 
        }
    }
    
    void Resume()
    {
        Debug.Log("Resume Game");
    }
    
    void Pause()
    {
        Debug.Log("Pause Game");
    }



    void Start () 
    {
        AdMobBannerID = "ca-app-pub-0000000000000000/0000000000";
    }
    
    
    public void Pozovi_Reklame(string l_lokacija)
    {
        Debug.Log("-----> Pozovi_Reklame: "+l_lokacija);
        
        if(!Application.isEditor)
        {
            // Both using blocks release the Java references after the call; the activity must have
            // a method Eclipse_Reklame that takes one string.
            using(AndroidJavaClass loAndroidJavaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using(AndroidJavaObject loGlobalContext = loAndroidJavaClass.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    loGlobalContext.Call("Eclipse_Reklame"
                        , l_lokacija
                        );
                }
            }
        }
    }
    
    public static void showBanner()
    {
        Debug.Log("-----> showBanner");
        // With a height of 0 (SetUpBanner not yet run, or no banner flag set) the flag stays
        // false, so hideBanner later skips moving the Footer back.
        if(bannerSizeInUnits>0)
            prikazanBaner=true;
        Debug.Log("PRIKAZAO BANER");
        // Unless the game-screen flag is set, Footer moves up by the banner height; it must be
        // active in the scene, or Find returns null and this line throws.
        if (!prikazanBanerNaGameStrani)
        GameObject.Find("Footer").GetComponent<Transform>().transform.Translate(new Vector3(0, bannerSizeInUnits, 0));

        if(!Application.isEditor)
        {            
            using(AndroidJavaClass loAndroidJavaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using(AndroidJavaObject loGlobalContext = loAndroidJavaClass.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    
                    loGlobalContext.Call("ShowBanner",string.Empty);
                }
            }
        }
    }
    
    
    public static void hideBanner()
    {
        if(!Application.isEditor)
        {
            using(AndroidJavaClass loAndroidJavaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using(AndroidJavaObject loGlobalContext = loAndroidJavaClass.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    loGlobalContext.Call("HideBanner", string.Empty);
                }
            }
        }
        // The native banner is hidden on every call, but the Footer moves back down only when
        // prikazanBaner records an earlier shift, and clearing the flag makes a second call move
        // nothing.
        if(prikazanBaner==true)
        {
            Debug.Log("-----> hideBanner");
            if (!prikazanBanerNaGameStrani)
                GameObject.Find("Footer").GetComponent<Transform>().transform.Translate(new Vector3(0, -1 * bannerSizeInUnits, 0));
            prikazanBaner = false;
        }
    }
    public void FlurryLog(string poruka)
    {
        if(!Application.isEditor)
        {   
            using(AndroidJavaClass loAndroidJavaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using(AndroidJavaObject loGlobalContext = loAndroidJavaClass.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    loGlobalContext.Call("LogujFlurryDogadjaj", poruka);
                }
            }
        }
    }
    
    public void SetUpBanner()
    {
        // The configured pixel height is divided by Screen.height to give the shift; the
        // facebookBanner flag wins over adMobBanner, and with neither set the shift is 0.
        if (Podesavanja.facebookBanner)
        {
            Debug.Log("VISINA JE FACEBOOK VISINA");
            bannerSizeInUnits = Podesavanja.bannerHeightFacebook / Screen.height;
            
        }
       else if (Podesavanja.adMobBanner)
        {
            Debug.Log("VISINA JE ADMOB VISINA");
            bannerSizeInUnits = Podesavanja.bannerHeight / Screen.height;
            
        }
        else
        {
            Debug.Log("VISINA JE 0");
            bannerSizeInUnits = 0;
            
        }
    }

}
