/*
 * Passes animation and layer calls to the GalleryScene on the Main Camera. CheckAnimationB calls
 * setP(false) and CheckAnimationE calls setP(true). The layer methods find the object named "down"
 * plus GalleryScene.broj, or backChange in RenderLayerBack. They pass it with the given number and
 * a slikaA or slikaB tag to MoveChild or RenderChild, then log that name and number.
 */
using UnityEngine;
public class Provera : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void CheckAnimationB() {
        GameObject.Find("Main Camera").GetComponent<GalleryScene>().setP(false);
    }

    public void CheckAnimationE()
    {
        GameObject.Find("Main Camera").GetComponent<GalleryScene>().setP(true);
    }


    public void changeLayerB(int br) {
        // Find runs on each call, so broj is read at call time: with broj 3 the target is "down3".
        // If no such object exists, Find returns null and that null is passed on.
        GameObject.Find("Main Camera").GetComponent<GalleryScene>().MoveChild(GameObject.Find("down" + GameObject.Find("Main Camera").GetComponent<GalleryScene>().broj), br, "slikaB");
        Debug.Log("down" + GameObject.Find("Main Camera").GetComponent<GalleryScene>().broj + " " + br);
    }
    public void changeLayerA(int br)
    {
        GameObject.Find("Main Camera").GetComponent<GalleryScene>().MoveChild(GameObject.Find("down" + GameObject.Find("Main Camera").GetComponent<GalleryScene>().broj), br, "slikaA");
        Debug.Log("down" + GameObject.Find("Main Camera").GetComponent<GalleryScene>().broj + " " + br);
    }

    public void RenderLayerA(int br)
    {
        GameObject.Find("Main Camera").GetComponent<GalleryScene>().RenderChild(GameObject.Find("down" + GameObject.Find("Main Camera").GetComponent<GalleryScene>().broj), br, "slikaA");
        Debug.Log("down" + GameObject.Find("Main Camera").GetComponent<GalleryScene>().broj + " " + br);
    }

    public void RenderLayerB(int br)
    {
        GameObject.Find("Main Camera").GetComponent<GalleryScene>().RenderChild(GameObject.Find("down" + GameObject.Find("Main Camera").GetComponent<GalleryScene>().broj), br, "slikaB");
        Debug.Log("down" + GameObject.Find("Main Camera").GetComponent<GalleryScene>().broj + " " + br);
    }

    public void RenderLayerBack(int br)
    {
        // Uses backChange instead of broj, with the slikaB tag.
        GameObject.Find("Main Camera").GetComponent<GalleryScene>().RenderChild(GameObject.Find("down" + GameObject.Find("Main Camera").GetComponent<GalleryScene>().backChange), br, "slikaB");
        Debug.Log("down" + GameObject.Find("Main Camera").GetComponent<GalleryScene>().backChange + " " + br);
    }


    public void changeLayerABBack(int br)
    {
    }

}
