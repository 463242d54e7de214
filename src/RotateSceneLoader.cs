/*
 * Spins the sprite each frame and lowers its alpha by 0.01 per frame from 1 to about 0.2, then
 * starts again at full.
 */
using UnityEngine;

public class RotateSceneLoader : MonoBehaviour {

	public float speed = 70.0F;
	public float alphaStep = 1.0F;

	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		transform.Rotate(0,0,speed*Time.deltaTime);
		GetComponent<SpriteRenderer> ().color = new Color (1.0f, 1.0f, 1.0f, alphaStep);


		if (alphaStep < 0.2) {
			alphaStep = 1.0F;
		} else {
			alphaStep = alphaStep - 0.01f;
		}


	}
}
