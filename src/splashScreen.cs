/*
 * Start seeds PlayerPrefs defaults, keeps this object across scene loads, then runs a coroutine
 * that waits 0.7 seconds and loads GalleryPage or GamePage depending on the saved Scena value.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class splashScreen : MonoBehaviour
{

    private IEnumerator Dogadjaj()
    {
        

        yield return new WaitForSeconds(0.7f);

        // A missing Scena key counts as Home, so a first run opens GalleryPage.
        if(PlayerPrefs.GetString("Scena", "Home") == "Home"){
            SceneManager.LoadScene("GalleryPage");
        }
        else // igra
        {
            // Stored before the load call so the flag is already saved when GamePage starts.
            PlayerPrefs.SetString("LoadGame", "Yes");
            SceneManager.LoadScene("GamePage");
        }
    }

    private void Start()
    {
        PlayerPrefs.SetString("PrviUlazReklama", "Yes");
        AD_tools.aktivan_deo_igre = "splash";
        DontDestroyOnLoad(gameObject);
        if(PlayerPrefs.GetString("Mode", string.Empty) == string.Empty)
        {
            PlayerPrefs.SetString("Mode", "ravne");
        }
        // Overwrites any earlier market value on every launch; MarketJe can replace it afterwards.
        PlayerPrefs.SetString("market", "googleplay");
        StartCoroutine(Dogadjaj());
    }


    public void PodesiJezik(string jezik){
        PlayerPrefs.SetString("jezik", jezik);
        Debug.Log("POSTAVIO SAM JEZIK NA" + PlayerPrefs.GetString("jezik"));
    }
    public void MarketJe(string market){
        PlayerPrefs.SetString("market", market);
    }

    

    private void Update()
    {

    }





}
