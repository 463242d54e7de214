using UnityEngine;

public class RotateLoader : MonoBehaviour {

	public float speed = 50.0F;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		// Spins at speed degrees per second, independent of frame rate.
		transform.Rotate(0,0,speed*Time.deltaTime);
	}
}
