using UnityEngine;

/// <summary>
/// Reads gm's position every frame and writes it back onto this object.
/// </summary>
public class Granica : MonoBehaviour {
	private Transform gm;
	// Use this for initialization
	void Start () {
		gm=this.gameObject.transform;
	
	}
	
	// Update is called once per frame
	void Update () {
		this.gameObject.transform.position=gm.position;
	
	}
}
