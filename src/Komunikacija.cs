/*
 * Keeps one persistent object that takes string values and turns them into static settings in
 * Podesavanja, or into calls on LoaderSlicica, PodesiScenu, UnlockPuzzle and AD_tools. Awake keeps
 * the first instance across scene loads and removes later copies. Numeric strings are parsed into
 * dimensions and banner heights. Connection strings set network flags and start downloads.
 * Installed app package names fill an array whose size must first be set by
 * SetListOfInstalledAppsLength.
 */
using UnityEngine;
using System;
using System.Collections.Generic;


public class Komunikacija : MonoBehaviour {

    /// <summary>
    /// The first instance to run Awake, static so other code can reach it by type.
    /// </summary>
    public static Komunikacija Sistem;

    public string[] listOfInstalledAps;
    /// <summary>
    /// Next free index in listOfInstalledAps; reset to 0 whenever the array is recreated.
    /// </summary>
    private int brElemenataListe = 0;

    private static Dictionary<string, int> bl;

    void Awake () 
    {       
        // A copy loaded with a later scene destroys its whole GameObject, so only the first
        // instance stays.
        if(Sistem == null)
        {
            Sistem = this;
            DontDestroyOnLoad(this);
        }
        else if(Sistem != this)
        {
            Destroy(gameObject);    
        }
    }

    void OnApplicationPause(bool paused) 
    {
        if (!paused) 
        {
            Resume ();
        } 
        else 
        {
            Pause ();
        }
    }

    void Resume() 
    {
        Debug.Log ("Resume Game");
    }

    void Pause() 
    {
        Debug.Log ("Pause Game");
    }

    public void MoreApps()
    {
        Debug.Log("More Apps");
    }

    public void Share()
    {
        Debug.Log("Share");
    }

    /// <summary>
    /// "WIFI" and "3G" both mark the network as present and start the JSON and image downloads. Any
    /// other string, including an empty one, only clears ima_net and leaves wifi as it was. A null
    /// string throws on s.Equals.
    /// </summary>
    public void Ima_Net(string s)
    {
        Debug.Log("IMA_NET STRING JE" + s);

        if (s.Equals("WIFI"))
        {
            Debug.Log("WIFI");

            Podesavanja.ima_net = true;
            Podesavanja.wifi = true;
            LoaderSlicica.Loader.DownloadJsonFunc();
            LoaderSlicica.Loader.Download_All();
            
            if(PodesiScenu.instanca != null && PodesiScenu.instanca.noInternetVisible) 
            {
                PodesiScenu.instanca.HideNoInternetDialog();    
                // Only the WIFI branch fetches the specific image after hiding the no-internet
                // dialog; the 3G branch just hides it.
                LoaderSlicica.Loader.DownloadSpecificImage();           
            }   
        }
        else if (s.Equals("3G"))
        {
            Debug.Log("3G");

            Podesavanja.ima_net = true;
            Podesavanja.wifi = false;
            LoaderSlicica.Loader.DownloadJsonFunc();
            LoaderSlicica.Loader.Download_All();

            if(PodesiScenu.instanca != null && PodesiScenu.instanca.noInternetVisible) 
            {
                PodesiScenu.instanca.HideNoInternetDialog();            
            }
        }

        else
        {
            Podesavanja.ima_net = false;
        }
    }

    /// <summary>
    /// Int32.Parse throws FormatException for non-numeric text and OverflowException beyond the int
    /// range, and then the setting is left unchanged; the same holds for every Set_Dim method.
    /// </summary>
    public void Set_Dim_1(string s)
    {
        Podesavanja.dimenzija_01 = Int32.Parse(s);
    }

    public void Set_Dim_2(string s)
    {
        Podesavanja.dimenzija_02 = Int32.Parse(s);
    }

    public void Set_Dim_3(string s)
    {
        Podesavanja.dimenzija_03 = Int32.Parse(s);
    }

    public void Set_Dim_4(string s)
    {
        Podesavanja.dimenzija_04 = Int32.Parse(s);
    }

    public void Set_Dim_5(string s)
    {
        Podesavanja.dimenzija_05 = Int32.Parse(s);
    }

    public void Set_Dim_6(string s)
    {
        Podesavanja.dimenzija_06 = Int32.Parse(s);
    }


    public void Set_Dim_7(string s)
    {
        Podesavanja.dimenzija_07 = Int32.Parse(s);
    }

    public void Set_Dim_8(string s)
    {
        Podesavanja.dimenzija_08 = Int32.Parse(s);
    }

    /// <summary>
    /// Call SetListOfInstalledAppsLength first: with length "3", three calls fill indices 0, 1 and
    /// 2, and a fourth throws IndexOutOfRangeException. The three known package names only ever set
    /// their flags to true, and every app, known or not, is stored.
    /// </summary>
    public void SetListOfInstalledApps(string app)
    {
        switch (app)
        {
            case "com.facebook.katana":
                Podesavanja.imaFacebook = true;
                break;
            case "com.twitter.android":
                Podesavanja.imaTwitter = true;
                break;
            case "com.vkontakte.android":
                Podesavanja.imaVK = true;
                break;
        }

        listOfInstalledAps[brElemenataListe] = app;
        brElemenataListe++;
    }

    public void SetListOfInstalledAppsLength(string s)
    {
        // Replaces any earlier array, so apps stored before this call are dropped.
        listOfInstalledAps = new string[Int32.Parse(s)];
        brElemenataListe = 0;
    }

    public void PodesiJezik(string jezik)
    {
        PlayerPrefs.SetString("jezik", jezik);
    }

    /// <summary>
    /// Only "ima" and "nema" change imaVideo, and both rebuild the unlock list afterwards; other
    /// strings do nothing.
    /// </summary>
    public void VideoAdsChecked(string s)
    {
        if(s == "ima")
        {
            Podesavanja.imaVideo = true;
            UnlockPuzzle.SetListForUnlock();
        }

        if(s == "nema")
        {
            Podesavanja.imaVideo = false;
            UnlockPuzzle.SetListForUnlock();
        }
    }

    /// <summary>
    /// The argument is ignored here and in the three Unlock methods below, and PodesiScenu.instanca
    /// is not null-checked, unlike in Ima_Net.
    /// </summary>
    public void UnlockFacebook(string s)
    {
        PodesiScenu.instanca.UnlockFacebook();
    }

    public void UnlockVK(string s)
    {
        PodesiScenu.instanca.UnlockVK();
    }

    public void UnlockTwitter(string s)
    {
        PodesiScenu.instanca.UnlockTwitter();
    }

    public void UnlockVideo(string s)
    {
        PodesiScenu.instanca.UnlockVideo();
    }

    public void BannerSize(String s)
    {
        // Invariant culture makes "50.5" parse as 50.5 whatever the device locale, where a culture
        // using a comma for decimals would not read it the same way.
        Podesavanja.bannerHeight = float.Parse(s, System.Globalization.CultureInfo.InvariantCulture);
    }

    public void BannerSizeFacebook(String s)
    {
        Podesavanja.bannerHeightFacebook = float.Parse(s, System.Globalization.CultureInfo.InvariantCulture);
    }

    public void ChangeBannerLoadedState(String s)
    {        
        // Set for any argument, even one matching neither branch below; such an argument leaves
        // both banner flags and the banner setup untouched.
        Podesavanja.ucitanBaner = true;

        if (s.Equals("ucitanFacebook"))
        {
            Debug.Log("ChangeBannerLoadedState sa arg ucitanFacebook");
            Podesavanja.facebookBanner = true;
            AD_tools.instanca.SetUpBanner();
        }
        else if (s.Equals("ucitanAdMob"))
        {
            Debug.Log("ChangeBannerLoadedState sa arg ucitanAdMob");
            Podesavanja.adMobBanner = true;
            AD_tools.instanca.SetUpBanner();
        }
    }
}
