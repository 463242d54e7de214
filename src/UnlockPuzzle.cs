/*
 * Lays out the unlock dialog's offer buttons. SetListForUnlock checks each offer against
 * Podesavanja flags and saved PlayerPrefs values, places the available offers in consecutive rows
 * and moves the rest aside. The dialog's scroll object is stretched in y by 0.35 per row shown,
 * and Podesavanja.postojiPonuda records whether any offer is available. All lookups go through
 * GameObject.Find by name, so the named objects must exist and be active when these static methods
 * run.
 */
using UnityEngine;

public class UnlockPuzzle : MonoBehaviour {
    #region

    private bool videoOptionVisible = false;
    private static int redniBroj;
    static float scaleFactor = 0.35f;
    private static float y;
    #endregion
   // Use this for initialization
    void Start()
    {
    }//Start

	// Update is called once per frame
	void Update () {
    }
    /// <summary>
    /// Row n goes to x 10, y -2n, so row 0 sits at y 0 and row 2 at y -4.
    /// </summary>
    public static void SetButtonPosition(int position,string nazivObjekta)
    {
        GameObject.Find(nazivObjekta).GetComponent<Transform>().transform.localPosition = new Vector3(10,position * -2,-2);
        
    }
    /// <summary>
    /// Parks the button at x -10, out of the row column.
    /// </summary>
    public static void HideButtonPosition(string nazivObjekta)
    {
         GameObject.Find(nazivObjekta).GetComponent<Transform>().transform.localPosition = new Vector3(-10,-2,-2);
    }
    public static void SetListForUnlock()
        {
            // These fields are static and reset here, so each call lays the list out again from
            // the first row.
            redniBroj = 0;
            y = 0;
            scaleFactor = 0.35f;
            if (Podesavanja.imaVideo && Podesavanja.ima_net)
            {
                SetButtonPosition(redniBroj++,"unlock_watchVideo");
                // Each shown row sets the scale to the running factor before raising it, so three
                // rows end at 0.35, 0.70, then 1.05; with no rows shown, the scale keeps its
                // earlier value.
                GameObject.Find("unlockDialogScroll").GetComponent<Transform>().transform.localScale = new Vector3(1, scaleFactor, 1);
                scaleFactor += 0.35f;
                y += -2.5f;
            }
            else
            {
                HideButtonPosition("unlock_watchVideo");
            }
            // A social offer is skipped once its PlayerPrefs key holds 1; a missing key reads as
            // 0, so the offer still shows.
            if (Podesavanja.imaFacebook && PlayerPrefs.GetInt("FacebookLiked")!=1 && Podesavanja.ima_net)
            {
                SetButtonPosition(redniBroj++,"unlock_Facebook");
                GameObject.Find("unlockDialogScroll").GetComponent<Transform>().transform.localScale = new Vector3(1, scaleFactor, 1);
                scaleFactor += 0.35f;
                y += -2.5f;
            }
            else
            {
                 HideButtonPosition("unlock_Facebook");
            }
            if (Podesavanja.imaTwitter && PlayerPrefs.GetInt("TwitterLiked") != 1 && Podesavanja.ima_net)
            {
                SetButtonPosition(redniBroj++, "unlock_Twitter");
                GameObject.Find("unlockDialogScroll").GetComponent<Transform>().transform.localScale = new Vector3(1, scaleFactor, 1);
                scaleFactor += 0.35f;
                y += -2.5f;
            }
            else
            {
                HideButtonPosition("unlock_Twitter");
            }
            if (Podesavanja.imaVK && PlayerPrefs.GetInt("VKLiked") != 1 && Podesavanja.ima_net)
            {
                SetButtonPosition(redniBroj++,"unlock_VK");
                GameObject.Find("unlockDialogScroll").GetComponent<Transform>().transform.localScale = new Vector3(1, scaleFactor, 1);
                scaleFactor += 0.35f;
                y += -2.5f;
            }
            else
            {
                HideButtonPosition("unlock_VK");
            }

            // redniBroj now equals the number of rows shown.
            if (redniBroj == 0)
            {
                Podesavanja.postojiPonuda = false;
            }
            else {
                Podesavanja.postojiPonuda = true;
            }

            
        }//SetListForUnlock...
}
