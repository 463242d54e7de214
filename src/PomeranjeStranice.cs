/*
 * Handles drag input for the gallery and settings screens and for the puzzle difficulty knob.
 * Start finds the GalleryScene on "Main Camera" and the PodesiScenu on "SetSettings", builds the
 * mask table and resets the shared drag state. On each physics step during a swipe, the object
 * named in imeObjekta follows the pointer within fixed bounds. Dragging the knob also saves the
 * chosen level through SetDifficulty, while PodesiSlajder does the reverse and places the knob
 * from the saved level. The layer and animation methods forward calls to the GalleryScene on "Main
 * Camera".
 */
using UnityEngine;

public class PomeranjeStranice : MonoBehaviour {

    private GalleryScene glScene;
    private PodesiScenu podScene;

    /// <summary>
    /// Vertical drag distance of the current swipe, computed as start y minus recorded end y. It is
    /// recomputed on each swipe step and set back to 0 by Start and whenever no swipe is active.
    /// </summary>
    public static float pomerajKlika = 0;
    public static bool pomeramoStranicu = false;

    public Sprite[] bojeLinija;
    /// <summary>
    /// Source masks indexed by grid dimension; PostaviPotrebneMaske reads two groups from it, at
    /// dimension - 2 and dimension + 13.
    /// </summary>
    public Sprite[] maskeZaSlike;
    /// <summary>
    /// Sixteen masks picked at Start: entries 0-7 serve levels 1-8 in mode "oble", and entries 8-15
    /// serve the same levels in any other mode. Values set in the inspector are replaced.
    /// </summary>
    public Sprite[] potrebneMaskeZaSlike;

    /// <summary>
    /// AboutBack y from the previous drag step, used to tell drag direction; starts at -10.
    /// </summary>
    public float staraVrednost=-10;

    void Start() {
        glScene = GameObject.Find("Main Camera").GetComponent<GalleryScene>();
        podScene = GameObject.Find("SetSettings").GetComponent<PodesiScenu>();
        // Must run before SetDifficulty or PodesiSlajder read potrebneMaskeZaSlike.
        PostaviPotrebneMaske();
        pomerajKlika = 0;
        pomeramoStranicu = false;
    }
    void FixedUpdate() {

        // An imeObjekta equal to a single space is treated as no target.
        if ((glScene.bMouseSwipe&&glScene.imeObjekta!=" ")) {

            try
            {
                // The static GalleryScene.canScroll grows by the frame time on every swipe step;
                // nothing in this class resets it.
                GalleryScene.canScroll += Time.deltaTime;
                // Drag start and end come from GalleryScene on the page named "GalleryPage" and
                // from PodesiScenu on any other page.
                if (PodesiScenu.scene == "GalleryPage")
                {
                    pomerajKlika = glScene.mousePocPos.y - glScene.mouseZavPos.y;
                }
                else
                {
                    pomerajKlika = podScene.mousePocPos.y - podScene.mouseZavPos.y;
                }
                if (glScene.bMouseSwipe)
                {

                    
                    
                    // vreme climbs by twice the frame time while it is at most 1.3 and not exactly
                    // 1.1. Above 1.3 it is set to 1.1, and a value of exactly 1.1 stays 1.1 on
                    // every later step here.
                    if (glScene.vreme != 1.1f&&glScene.vreme <= 1.3f)
                    {
                        glScene.vreme = glScene.vreme +Time.deltaTime*2;
                    }
                    else
                    {
                        glScene.vreme = 1.1f;
                    }
                    // Only GalleryScene's end position is refreshed, and only after pomerajKlika
                    // was taken, so on the gallery page the distance uses the end recorded in an
                    // earlier step.
                    glScene.mouseZavPos = Input.mousePosition;


                    // The target checks below are separate ifs, so a name matching several of them
                    // moves each matching object in the same step. A name containing both "level"
                    // and "moreGames" is one example.
                    if (glScene.imeObjekta == "GalleryLevels" || glScene.imeObjekta.Contains("level")) // map that contains levels
                    {
                        
                        // Containers follow only once the vertical drag exceeds 1.5 in the units
                        // of the stored mouse positions, so small movements leave them in place.
                        if(Mathf.Abs(pomerajKlika)>1.5f)
                        {
                            // The new y is the pointer's world y plus glScene.offset, and a y
                            // outside the allowed band leaves the container where it is instead of
                            // clamping it. The upper bound shrinks as brojOtkljucanih grows: with
                            // 5 it is 6.25 / 5 = 1.25, so y must lie in (0.25, 1.25). A count of 0
                            // makes the float division give positive infinity, which leaves only
                            // the lower bound.
                            Vector3 pom = Camera.main.ScreenToWorldPoint(Input.mousePosition) + glScene.offset;
                            //pozicija se uvek postavlja na poziciju misa umanjen za prvobitnu poziciju
                            if (pom.y < 6.25f / (GalleryScene.brojOtkljucanih) && pom.y > 0.25)
                            {
                                GameObject.Find("GalleryContainer").transform.position = new Vector3(GameObject.Find("GalleryContainer").transform.position.x
                                                                                                 , pom.y,
                                                                                                   GameObject.Find("GalleryContainer").transform.position.z);
                            }
                        }

                    }
                    if (glScene.imeObjekta == "MoreGames" || glScene.imeObjekta.Contains("moreGames"))
                    {
                        if(Mathf.Abs(pomerajKlika)>1.5f)
                        {
                            Vector3 pom = Camera.main.ScreenToWorldPoint(Input.mousePosition) + glScene.offset;
                            // Same follow rule for the more-games list, with y kept strictly
                            // between 1.1 and 2.5.
                            if (pom.y < 2.5f && pom.y > 1.1f)
                            {
                                GameObject.Find("MoreGamesContainer").transform.position = new Vector3(GameObject.Find("MoreGamesContainer").transform.position.x
                                                                                                , pom.y,
                                                                                                  GameObject.Find("MoreGamesContainer").transform.position.z);
                            }
                        }
                        
                    }
                    if (glScene.imeObjekta == "slajder")
                    {
                        // The slider follows the pointer horizontally with no drag threshold,
                        // limited to x in (-1.6, 1.6).
                        Vector3 pom1 = Camera.main.ScreenToWorldPoint(Input.mousePosition) + glScene.offset;
                        if (pom1.x < 1.6f && pom1.x > -1.6f)
                        {
                            GameObject.Find("slajder").transform.position = new Vector3(pom1.x, GameObject.Find("slajder").transform.position.y,
                                                                                              GameObject.Find("slajder").transform.position.z);
                        }
                    }
                    if (glScene.imeObjekta == "Knob")
                    {
                        // Unlike the other targets, the knob uses the raw world point with no
                        // offset, so its x equals the pointer's x.
                        Vector3 pom2 = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                        // These bounds are open, so x never reaches -2 or 2 here, but every value
                        // in between falls into one of SetDifficulty's eight bands.
                        if (pom2.x < 2f && pom2.x > -2f)
                        {
                            GameObject.Find("Knob").transform.position = new Vector3(pom2.x, GameObject.Find("Knob").transform.position.y,
                                                                                              GameObject.Find("Knob").transform.position.z);
                            Slider.sliderInstanca.OnTouchStay(pom2);
                            SetDifficulty();
                        }
                    }
                    if (glScene.imeObjekta == "AboutBack" )
                    {
                        // The About page needs a drag above 2 before it scrolls, a larger
                        // threshold than the 1.5 used by the lists.
                        if(Mathf.Abs(pomerajKlika)>2)
                        {
                            Vector3 pom2 = Camera.main.ScreenToWorldPoint(Input.mousePosition) + glScene.offset;
                            // Inside [-66, 54) the page y follows the pointer and pom2.y is
                            // replaced with the page's new y. An arrow below 180 degrees turns to
                            // 270 when y falls below staraVrednost, and one above 180 turns to 90
                            // when y rises. Equal values leave the arrow unchanged.
                            if (pom2.y >= -66f && pom2.y < 54f)
                            {
                                GameObject.Find("AboutBack").transform.position = new Vector3(GameObject.Find("AboutBack").transform.position.x, pom2.y,
                                                                                              GameObject.Find("AboutBack").transform.position.z);
                                 pom2.y=GameObject.Find("AboutBack").transform.position.y;
                                if (staraVrednost > pom2.y)
                                {
                                    //gore
                                    if (GameObject.Find("AboutScroll").transform.eulerAngles.z < 180f)
                                        GameObject.Find("AboutScroll").transform.eulerAngles = new Vector3(0, 0, 270f);
                                }
                                else if (staraVrednost < pom2.y)
                                {
                                    //dole
                                    if (GameObject.Find("AboutScroll").transform.eulerAngles.z > 180f)
                                        GameObject.Find("AboutScroll").transform.eulerAngles = new Vector3(0, 0, 90f);
                                }
                            }
                            //ova pojava kao if ispod,ako je van granice a nastavlja se samo da se restartuje strelica
                            else if (staraVrednost > pom2.y)
                            {
                                // Outside the band the page stays put and the arrow mapping is
                                // reversed. A falling pointer y turns an arrow above 180 to 90,
                                // and a rising one turns an arrow below 180 to 270; pom2.y here is
                                // the unclamped pointer value.
                                if (GameObject.Find("AboutScroll").transform.eulerAngles.z > 180f)
                                    GameObject.Find("AboutScroll").transform.eulerAngles = new Vector3(0, 0, 90);
                            }
                            else if (staraVrednost < pom2.y)
                            {
                                if (GameObject.Find("AboutScroll").transform.eulerAngles.z < 180f)
                                    GameObject.Find("AboutScroll").transform.eulerAngles = new Vector3(0, 0, 270);
                            }
                            // Stored on both in-range and out-of-range steps, so the next
                            // comparison can be against a y outside the band.
                            staraVrednost=pom2.y;
                        }
                    }
                    if (glScene.imeObjekta == "Backgrounds" || glScene.imeObjekta.Contains("BackgroundBlock"))
                    {
                        if(Mathf.Abs(pomerajKlika)>1.5f)
                        {

                            Vector3 pom = Camera.main.ScreenToWorldPoint(Input.mousePosition) + glScene.offset;
                            // The backgrounds list follows the pointer only while y is strictly
                            // between -1.5 and 1.8.
                            if (pom.y < 1.8f && pom.y > -1.5)
                            {
                                GameObject.Find("BackgroundGamesContainer").transform.position = new Vector3(GameObject.Find("BackgroundGamesContainer").transform.position.x
                                                                                                , pom.y,
                                                                                                  GameObject.Find("BackgroundGamesContainer").transform.position.z);
                            }
                        }
                        
                    }
                    if (glScene.imeObjekta == "ModeElements")
                    {
                        

                    }
                    if (glScene.ActivePageMove && glScene.bMouseSwipe && glScene.imeObjekta != " ") {
                    }
                }
            }//try
            catch
            {
                // An exception anywhere in the step is only logged, and any target moves after the
                // throwing call are skipped for that step; the next step runs the whole check
                // again.
                Debug.Log("problem!");
            }

            

        } else {
            // Keeps the shared static at zero between swipes for any code that reads it.
            pomerajKlika = 0;
        }
    }
    /// <summary>
    /// CheckAnimationB and CheckAnimationE look up GalleryScene on "Main Camera" on every call
    /// instead of using glScene, so they do not depend on Start having run.
    /// </summary>
    public void CheckAnimationB() {
        GameObject.Find("Main Camera").GetComponent<GalleryScene>().setP(false);
    }

    public void CheckAnimationE() {
        GameObject.Find("Main Camera").GetComponent<GalleryScene>().setP(true);
    }


    /// <summary>
    /// Passes the object named "down" followed by GalleryScene.broj, the value br and a child name
    /// to GalleryScene.MoveChild. changeLayerA differs only in passing "slikaA" instead of
    /// "slikaB".
    /// </summary>
    public void changeLayerB(int br) {

        GameObject.Find("Main Camera").GetComponent<GalleryScene>().MoveChild(GameObject.Find("down" + GameObject.Find("Main Camera").GetComponent<GalleryScene>().broj), br, "slikaB");

    }

    public void changeLayerA(int br) {

        GameObject.Find("Main Camera").GetComponent<GalleryScene>().MoveChild(GameObject.Find("down" + GameObject.Find("Main Camera").GetComponent<GalleryScene>().broj), br, "slikaA");

    }

    /// <summary>
    /// RenderLayerA and RenderLayerB pass the same "down"+broj object to GalleryScene.RenderChild,
    /// with "slikaA" or "slikaB" respectively.
    /// </summary>
    public void RenderLayerA(int br) {
        GameObject.Find("Main Camera").GetComponent<GalleryScene>().RenderChild(GameObject.Find("down" + GameObject.Find("Main Camera").GetComponent<GalleryScene>().broj), br, "slikaA");
    }
    public void RenderLayerB(int br) {
        GameObject.Find("Main Camera").GetComponent<GalleryScene>().RenderChild(GameObject.Find("down" + GameObject.Find("Main Camera").GetComponent<GalleryScene>().broj), br, "slikaB");
    }

    public void changeLayerABBack(int br) {
    }

    /// <summary>
    /// Maps knob x in [-2, 2] to levels 1-8 in bands of 0.5, tested left to right, so a shared edge
    /// such as -1.5 goes to the lower level (1). For the matched level it saves "PuzzleLEvel", sets
    /// the label, and picks mask level-1 in mode "oble" (the default when Mode is unset) or level+7
    /// otherwise. Example: x 0.3 lands in [0, 0.5], which gives level 5, a label using dimenzija_05
    /// squared, and mask 4 or 12. An x outside [-2, 2] changes nothing.
    /// </summary>
    void SetDifficulty() {
        if (((GameObject.Find("Knob").transform.position.x >= -2) && (GameObject.Find("Knob").transform.position.x <= -1.5))) {
            PlayerPrefs.SetInt("PuzzleLEvel", 1);
            // The label is the text of child node 14 of Lokalizacija.xmlHolder, then ": " and the
            // dimension squared; a dimension of 3, for example, ends it in ": 9".
            GameObject.Find("PuzzleModeNames").GetComponent<TextMesh>().text = Lokalizacija.xmlHolder.ChildNodes[14].InnerText + ": " + Podesavanja.dimenzija_01 * Podesavanja.dimenzija_01;
            if (PlayerPrefs.GetString("Mode", "oble") == "oble") {
                GameObject.Find("maskaZaIgru").GetComponent<SpriteRenderer>().sprite = potrebneMaskeZaSlike[0];
            } else {
                GameObject.Find("maskaZaIgru").GetComponent<SpriteRenderer>().sprite = potrebneMaskeZaSlike[8];
            }
        } else {
            if (((GameObject.Find("Knob").transform.position.x >= -1.5) && (GameObject.Find("Knob").transform.position.x <= -1))) {
                PlayerPrefs.SetInt("PuzzleLEvel", 2);
                GameObject.Find("PuzzleModeNames").GetComponent<TextMesh>().text = Lokalizacija.xmlHolder.ChildNodes[14].InnerText + ": " + Podesavanja.dimenzija_02 * Podesavanja.dimenzija_02;
                if (PlayerPrefs.GetString("Mode", "oble") == "oble") {
                    GameObject.Find("maskaZaIgru").GetComponent<SpriteRenderer>().sprite = potrebneMaskeZaSlike[1];
                } else {
                    GameObject.Find("maskaZaIgru").GetComponent<SpriteRenderer>().sprite = potrebneMaskeZaSlike[9];
                }
            } else {
                if (((GameObject.Find("Knob").transform.position.x >= -1) && (GameObject.Find("Knob").transform.position.x <= -0.5))) {
                    PlayerPrefs.SetInt("PuzzleLEvel", 3);
                    GameObject.Find("PuzzleModeNames").GetComponent<TextMesh>().text = Lokalizacija.xmlHolder.ChildNodes[14].InnerText + ": " + Podesavanja.dimenzija_03 * Podesavanja.dimenzija_03;
                    if (PlayerPrefs.GetString("Mode", "oble") == "oble") {
                        GameObject.Find("maskaZaIgru").GetComponent<SpriteRenderer>().sprite = potrebneMaskeZaSlike[2];
                    } else {
                        GameObject.Find("maskaZaIgru").GetComponent<SpriteRenderer>().sprite = potrebneMaskeZaSlike[10];
                    }
                } else {
                    if ((GameObject.Find("Knob").transform.position.x >= -0.5) && (GameObject.Find("Knob").transform.position.x <= 0)) {
                        PlayerPrefs.SetInt("PuzzleLEvel", 4);
                        GameObject.Find("PuzzleModeNames").GetComponent<TextMesh>().text = Lokalizacija.xmlHolder.ChildNodes[14].InnerText + ": " + Podesavanja.dimenzija_04 * Podesavanja.dimenzija_04;
                        if (PlayerPrefs.GetString("Mode", "oble") == "oble") {
                            GameObject.Find("maskaZaIgru").GetComponent<SpriteRenderer>().sprite = potrebneMaskeZaSlike[3];
                        } else {
                            GameObject.Find("maskaZaIgru").GetComponent<SpriteRenderer>().sprite = potrebneMaskeZaSlike[11];
                        }
                    } else {
                        if ((GameObject.Find("Knob").transform.position.x >= 0) && (GameObject.Find("Knob").transform.position.x <= 0.5)) {
                            PlayerPrefs.SetInt("PuzzleLEvel", 5);
                            GameObject.Find("PuzzleModeNames").GetComponent<TextMesh>().text = Lokalizacija.xmlHolder.ChildNodes[14].InnerText + ": " + Podesavanja.dimenzija_05 * Podesavanja.dimenzija_05;
                            if (PlayerPrefs.GetString("Mode", "oble") == "oble") {
                                GameObject.Find("maskaZaIgru").GetComponent<SpriteRenderer>().sprite = potrebneMaskeZaSlike[4];
                            } else {
                                GameObject.Find("maskaZaIgru").GetComponent<SpriteRenderer>().sprite = potrebneMaskeZaSlike[12];
                            }
                        } else {
                            if (((GameObject.Find("Knob").transform.position.x >= 0.5) && (GameObject.Find("Knob").transform.position.x <= 1))) {
                                PlayerPrefs.SetInt("PuzzleLEvel", 6);
                                GameObject.Find("PuzzleModeNames").GetComponent<TextMesh>().text = Lokalizacija.xmlHolder.ChildNodes[14].InnerText + ": " + Podesavanja.dimenzija_06 * Podesavanja.dimenzija_06;
                                if (PlayerPrefs.GetString("Mode", "oble") == "oble") {
                                    GameObject.Find("maskaZaIgru").GetComponent<SpriteRenderer>().sprite = potrebneMaskeZaSlike[5];
                                } else {
                                    GameObject.Find("maskaZaIgru").GetComponent<SpriteRenderer>().sprite = potrebneMaskeZaSlike[13];
                                }
                            } else {
                                if (((GameObject.Find("Knob").transform.position.x >= 1) && (GameObject.Find("Knob").transform.position.x <= 1.5))) {
                                    PlayerPrefs.SetInt("PuzzleLEvel", 7);
                                    GameObject.Find("PuzzleModeNames").GetComponent<TextMesh>().text = Lokalizacija.xmlHolder.ChildNodes[14].InnerText + ": " + Podesavanja.dimenzija_07 * Podesavanja.dimenzija_07;
                                    if (PlayerPrefs.GetString("Mode", "oble") == "oble") {
                                        GameObject.Find("maskaZaIgru").GetComponent<SpriteRenderer>().sprite = potrebneMaskeZaSlike[6];
                                    } else {
                                        GameObject.Find("maskaZaIgru").GetComponent<SpriteRenderer>().sprite = potrebneMaskeZaSlike[14];
                                    }
                                } else {
                                    if (((GameObject.Find("Knob").transform.position.x >= 1.5) && (GameObject.Find("Knob").transform.position.x <= 2))) {
                                        PlayerPrefs.SetInt("PuzzleLEvel", 8);
                                        GameObject.Find("PuzzleModeNames").GetComponent<TextMesh>().text = Lokalizacija.xmlHolder.ChildNodes[14].InnerText + ": " + Podesavanja.dimenzija_08 * Podesavanja.dimenzija_08;
                                        if (PlayerPrefs.GetString("Mode", "oble") == "oble") {
                                            GameObject.Find("maskaZaIgru").GetComponent<SpriteRenderer>().sprite = potrebneMaskeZaSlike[7];
                                        } else {
                                            GameObject.Find("maskaZaIgru").GetComponent<SpriteRenderer>().sprite = potrebneMaskeZaSlike[15];
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Places the knob from the saved "PuzzleLEvel" (2 when unset) at x = -2 + 0.5 × (level - 1),
    /// so level 4 goes to -0.5, and sets the same label and mask as SetDifficulty for that level.
    /// The checks are separate ifs on one stored value, so at most one applies. A saved level
    /// outside 1-8 leaves knob, label and mask unchanged.
    /// </summary>
    public void PodesiSlajder() {
        if (PlayerPrefs.GetInt("PuzzleLEvel", 2) == 1) {
            GameObject.Find("Knob").transform.position = new Vector3(-2, GameObject.Find("Knob").transform.position.y, GameObject.Find("Knob").transform.position.z);
            GameObject.Find("PuzzleModeNames").GetComponent<TextMesh>().text = Lokalizacija.xmlHolder.ChildNodes[14].InnerText + ": " + Podesavanja.dimenzija_01 * Podesavanja.dimenzija_01;
            if (PlayerPrefs.GetString("Mode", "oble") == "oble") {
                GameObject.Find("maskaZaIgru").GetComponent<SpriteRenderer>().sprite = potrebneMaskeZaSlike[0];
            } else {
                GameObject.Find("maskaZaIgru").GetComponent<SpriteRenderer>().sprite = potrebneMaskeZaSlike[8];
            }
        }
        if (PlayerPrefs.GetInt("PuzzleLEvel", 2) == 2) {
            GameObject.Find("Knob").transform.position = new Vector3(-1.5f, GameObject.Find("Knob").transform.position.y, GameObject.Find("Knob").transform.position.z);
            GameObject.Find("PuzzleModeNames").GetComponent<TextMesh>().text = Lokalizacija.xmlHolder.ChildNodes[14].InnerText + ": " + Podesavanja.dimenzija_02 * Podesavanja.dimenzija_02;
            if (PlayerPrefs.GetString("Mode", "oble") == "oble") {
                GameObject.Find("maskaZaIgru").GetComponent<SpriteRenderer>().sprite = potrebneMaskeZaSlike[1];
            } else {
                GameObject.Find("maskaZaIgru").GetComponent<SpriteRenderer>().sprite = potrebneMaskeZaSlike[9];
            }
        }
        if (PlayerPrefs.GetInt("PuzzleLEvel", 2) == 3) {
            GameObject.Find("Knob").transform.position = new Vector3(-1, GameObject.Find("Knob").transform.position.y, GameObject.Find("Knob").transform.position.z);
            GameObject.Find("PuzzleModeNames").GetComponent<TextMesh>().text = Lokalizacija.xmlHolder.ChildNodes[14].InnerText + ": " + Podesavanja.dimenzija_03 * Podesavanja.dimenzija_03;
            if (PlayerPrefs.GetString("Mode", "oble") == "oble") {
                GameObject.Find("maskaZaIgru").GetComponent<SpriteRenderer>().sprite = potrebneMaskeZaSlike[2];
            } else {
                GameObject.Find("maskaZaIgru").GetComponent<SpriteRenderer>().sprite = potrebneMaskeZaSlike[10];
            }
        }
        if (PlayerPrefs.GetInt("PuzzleLEvel", 2) == 4) {
            GameObject.Find("Knob").transform.position = new Vector3(-0.5f, GameObject.Find("Knob").transform.position.y, GameObject.Find("Knob").transform.position.z);
            GameObject.Find("PuzzleModeNames").GetComponent<TextMesh>().text = Lokalizacija.xmlHolder.ChildNodes[14].InnerText + ": " + Podesavanja.dimenzija_04 * Podesavanja.dimenzija_04;
            if (PlayerPrefs.GetString("Mode", "oble") == "oble") {
                GameObject.Find("maskaZaIgru").GetComponent<SpriteRenderer>().sprite = potrebneMaskeZaSlike[3];
            } else {
                GameObject.Find("maskaZaIgru").GetComponent<SpriteRenderer>().sprite = potrebneMaskeZaSlike[11];
            }
        }
        if (PlayerPrefs.GetInt("PuzzleLEvel", 2) == 5) {
            GameObject.Find("Knob").transform.position = new Vector3(0, GameObject.Find("Knob").transform.position.y, GameObject.Find("Knob").transform.position.z);
            GameObject.Find("PuzzleModeNames").GetComponent<TextMesh>().text = Lokalizacija.xmlHolder.ChildNodes[14].InnerText + ": " + Podesavanja.dimenzija_05 * Podesavanja.dimenzija_05;
            if (PlayerPrefs.GetString("Mode", "oble") == "oble") {
                GameObject.Find("maskaZaIgru").GetComponent<SpriteRenderer>().sprite = potrebneMaskeZaSlike[4];
            } else {
                GameObject.Find("maskaZaIgru").GetComponent<SpriteRenderer>().sprite = potrebneMaskeZaSlike[12];
            }
        }
        if (PlayerPrefs.GetInt("PuzzleLEvel", 2) == 6) {
            GameObject.Find("Knob").transform.position = new Vector3(0.5f, GameObject.Find("Knob").transform.position.y, GameObject.Find("Knob").transform.position.z);
            GameObject.Find("PuzzleModeNames").GetComponent<TextMesh>().text = Lokalizacija.xmlHolder.ChildNodes[14].InnerText + ": " + Podesavanja.dimenzija_06 * Podesavanja.dimenzija_06;
            if (PlayerPrefs.GetString("Mode", "oble") == "oble") {
                GameObject.Find("maskaZaIgru").GetComponent<SpriteRenderer>().sprite = potrebneMaskeZaSlike[5];
            } else {
                GameObject.Find("maskaZaIgru").GetComponent<SpriteRenderer>().sprite = potrebneMaskeZaSlike[13];
            }
        }
        if (PlayerPrefs.GetInt("PuzzleLEvel", 2) == 7) {
            GameObject.Find("Knob").transform.position = new Vector3(1, GameObject.Find("Knob").transform.position.y, GameObject.Find("Knob").transform.position.z);
            GameObject.Find("PuzzleModeNames").GetComponent<TextMesh>().text = Lokalizacija.xmlHolder.ChildNodes[14].InnerText + ": " + Podesavanja.dimenzija_07 * Podesavanja.dimenzija_07;
            if (PlayerPrefs.GetString("Mode", "oble") == "oble") {
                GameObject.Find("maskaZaIgru").GetComponent<SpriteRenderer>().sprite = potrebneMaskeZaSlike[6];
            } else {
                GameObject.Find("maskaZaIgru").GetComponent<SpriteRenderer>().sprite = potrebneMaskeZaSlike[14];
            }
        }
        if (PlayerPrefs.GetInt("PuzzleLEvel", 2) == 8) {
            GameObject.Find("Knob").transform.position = new Vector3(1.5f, GameObject.Find("Knob").transform.position.y, GameObject.Find("Knob").transform.position.z);
            GameObject.Find("PuzzleModeNames").GetComponent<TextMesh>().text = Lokalizacija.xmlHolder.ChildNodes[14].InnerText + ": " + Podesavanja.dimenzija_08 * Podesavanja.dimenzija_08;
            if (PlayerPrefs.GetString("Mode", "oble") == "oble") {
                GameObject.Find("maskaZaIgru").GetComponent<SpriteRenderer>().sprite = potrebneMaskeZaSlike[7];
            } else {
                GameObject.Find("maskaZaIgru").GetComponent<SpriteRenderer>().sprite = potrebneMaskeZaSlike[15];
            }
        }
    }
    /// <summary>
    /// Allocates a new 16-entry table. Entry n-1 takes maskeZaSlike[dimenzija_0n - 2] and entry n+7
    /// takes maskeZaSlike[dimenzija_0n + 13], so the two groups in maskeZaSlike sit 15 apart; a
    /// dimension of 4, for example, reads indices 2 and 17. Each dimension must be at least 2, and
    /// maskeZaSlike must hold more than the largest dimension + 13 entries, or indexing throws
    /// IndexOutOfRangeException.
    /// </summary>
    public void PostaviPotrebneMaske() {
        potrebneMaskeZaSlike = new Sprite[16];
        potrebneMaskeZaSlike[0] = maskeZaSlike[Podesavanja.dimenzija_01 - 2];
        potrebneMaskeZaSlike[1] = maskeZaSlike[Podesavanja.dimenzija_02 - 2];
        potrebneMaskeZaSlike[2] = maskeZaSlike[Podesavanja.dimenzija_03 - 2];
        potrebneMaskeZaSlike[3] = maskeZaSlike[Podesavanja.dimenzija_04 - 2];
        potrebneMaskeZaSlike[4] = maskeZaSlike[Podesavanja.dimenzija_05 - 2];
        potrebneMaskeZaSlike[5] = maskeZaSlike[Podesavanja.dimenzija_06 - 2];
        potrebneMaskeZaSlike[6] = maskeZaSlike[Podesavanja.dimenzija_07 - 2];
        potrebneMaskeZaSlike[7] = maskeZaSlike[Podesavanja.dimenzija_08 - 2];
        potrebneMaskeZaSlike[8] = maskeZaSlike[Podesavanja.dimenzija_01 + 13];
        potrebneMaskeZaSlike[9] = maskeZaSlike[Podesavanja.dimenzija_02 + 13];
        potrebneMaskeZaSlike[10] = maskeZaSlike[Podesavanja.dimenzija_03 + 13];
        potrebneMaskeZaSlike[11] = maskeZaSlike[Podesavanja.dimenzija_04 + 13];
        potrebneMaskeZaSlike[12] = maskeZaSlike[Podesavanja.dimenzija_05 + 13];
        potrebneMaskeZaSlike[13] = maskeZaSlike[Podesavanja.dimenzija_06 + 13];
        potrebneMaskeZaSlike[14] = maskeZaSlike[Podesavanja.dimenzija_07 + 13];
        potrebneMaskeZaSlike[15] = maskeZaSlike[Podesavanja.dimenzija_08 + 13];
    }
}
