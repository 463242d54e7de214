/*
 * Drags a container horizontally and keeps an image slider in step with it, using the Puzzle
 * component on the same GameObject. Start caches that component. On each physics step while its
 * pomeraj flag is set, a requested x inside the limits is applied to "Kontejner", and "ImgSlider"
 * is placed proportionally between its start and end positions. A request past either limit snaps
 * both objects to the matching end.
 */
using UnityEngine;

public class PomerajSlajder : MonoBehaviour {

    private Puzzle pzScene;

    public static bool activePice;

    public static bool pomeramoParce = false;

    void Start() {
        pzScene = this.gameObject.GetComponent<Puzzle>();
    }

    void FixedUpdate() {
        if (pzScene.pomeraj) {
            PomeramoKontejner();
        }
    }
    private void PomeramoKontejner() {
        // granica_levo acts as the upper x bound and granica_desno as the lower one, so the offset
        // computed below is zero or negative.
        if (pzScene.pomeramo.x <= pzScene.granica_levo && pzScene.granica_desno <= pzScene.pomeramo.x) {
            GameObject.Find("Kontejner").transform.position = new Vector3(pzScene.pomeramo.x, GameObject.Find("Kontejner").transform.position.y, GameObject.Find("Kontejner").transform.position.z);
            float opsegVazenja = pzScene.opsegVazenja / 100.0f;
            float pomerajX = GameObject.Find("Kontejner").transform.position.x - pzScene.granica_levo;
            float velLinije = pzScene.velicinaLinije / 100.0f;

            // Example: granica_levo 0, requested x -3, opsegVazenja 600 and velicinaLinije 200
            // (both read as hundredths) give -3 / 6 * 2 = -1, and after Abs the slider sits 1 unit
            // right of pocetnaPozZaSkrol.
            float dx = pomerajX / opsegVazenja * velLinije;
            dx = Mathf.Abs(dx);

            // Slider x is kept within pocetnaPozZaSkrol..krajnjaPozZaSkrol.
            if (pzScene.pocetnaPozZaSkrol + dx > pzScene.krajnjaPozZaSkrol) {
                GameObject.Find("ImgSlider").transform.position = new Vector3(pzScene.krajnjaPozZaSkrol, GameObject.Find("ImgSlider").transform.position.y, GameObject.Find("ImgSlider").transform.position.z);
            } else {
                if (pzScene.pocetnaPozZaSkrol + dx >= pzScene.pocetnaPozZaSkrol) {
                    GameObject.Find("ImgSlider").transform.position = new Vector3(pzScene.pocetnaPozZaSkrol + dx, GameObject.Find("ImgSlider").transform.position.y, GameObject.Find("ImgSlider").transform.position.z);
                } else {
                    GameObject.Find("ImgSlider").transform.position = new Vector3(pzScene.pocetnaPozZaSkrol, GameObject.Find("ImgSlider").transform.position.y, GameObject.Find("ImgSlider").transform.position.z);
                }
            }
        } else {
            // Above the upper bound both objects snap to their start, and below the lower bound
            // they snap to the far end, so after this call the container x lies within the limits.
            if (pzScene.pomeramo.x > pzScene.granica_levo) {
                GameObject.Find("Kontejner").transform.position = new Vector3(pzScene.granica_levo, GameObject.Find("Kontejner").transform.position.y, GameObject.Find("Kontejner").transform.position.z);
                GameObject.Find("ImgSlider").transform.position = new Vector3(pzScene.pocetnaPozZaSkrol, GameObject.Find("ImgSlider").transform.position.y, GameObject.Find("ImgSlider").transform.position.z);
            } else {
                if (pzScene.granica_desno > pzScene.pomeramo.x) {
                    GameObject.Find("Kontejner").transform.position = new Vector3(pzScene.granica_desno, GameObject.Find("Kontejner").transform.position.y, GameObject.Find("Kontejner").transform.position.z);
                    GameObject.Find("ImgSlider").transform.position = new Vector3(pzScene.krajnjaPozZaSkrol, GameObject.Find("ImgSlider").transform.position.y, GameObject.Find("ImgSlider").transform.position.z);
                }
            }
        }
    }
}
