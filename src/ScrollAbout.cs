/*
 * Scrolls the aboutScreen object by drag and keeps it moving briefly after release. A drag moves
 * it only while the pointer ray hits aboutScreen's own collider. Release turns the swipe into a
 * speed that keeps moving it for 0.2 seconds, and both paths clamp y to between -14 and 30.5.
 */
using UnityEngine;
using System;

public class ScrollAbout : MonoBehaviour {
	
	public Transform aboutScreen;
	
	private float mouseStartY;
	private float mouseStartYslide;
	private float mouseCurrentY;
	private float mouseEndY;

	private float changedPosition;

	private long keyDown;
	private long keyUp;

	private float time;
	private bool keyPressed;
	private float speed;
	
	// Use this for initialization
	void Start () {
		Debug.Log ("AS " + aboutScreen.position);
	}
	
	// Update is called once per frame
	void Update () {
		
		if(Input.GetKeyDown(KeyCode.Mouse0) ){
			
			mouseStartY = Input.mousePosition.y;
			mouseStartYslide = Input.mousePosition.y;

			keyDown = DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond;

			Debug.Log ("SPEED start " + mouseStartY);
			Debug.Log ("SPEED start time " + keyDown );

			keyPressed = true;
		}
		
		if (Input.GetKey (KeyCode.Mouse0)) {
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if( Physics.Raycast(ray,out hit) ){
				if(hit.transform == aboutScreen){
					mouseCurrentY = Input.mousePosition.y;
					if(mouseCurrentY != mouseStartY) {
						// Each frame's change is divided by 40, so an 80-pixel move shifts it by 2
						// units; clamping also resets x to 0 and z to -1.
						changedPosition = (mouseCurrentY - mouseStartY) / 40f;
						aboutScreen.transform.Translate(new Vector3(0,changedPosition,0));
						if(aboutScreen.position.y > 30.5f){
							aboutScreen.transform.position = new Vector3(0,30.5f,-1f);
						}
						if(aboutScreen.position.y < -14f){
							aboutScreen.transform.position = new Vector3(0,-14f,-1f);
						}
						mouseStartY = mouseCurrentY;



					}
				}
			}
		}

		
		
		if(Input.GetKeyUp(KeyCode.Mouse0)){
			
			mouseEndY= Input.mousePosition.y;
			keyUp = DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond;
			Debug.Log ("SPEED end " + mouseEndY);
			Debug.Log ("SPEED end time " + keyUp );
			Debug.Log ("SPEED S: " + (mouseStartYslide - mouseEndY));
			Debug.Log ("SPEED L: " + (keyUp - keyDown));
			// Flick speed in pixels per millisecond from press to release. A tap within one
			// millisecond counts as one.
			speed = (mouseStartYslide - mouseEndY) / Math.Max(keyUp - keyDown, 1);
			Debug.Log ("SPEED: " + speed);
			time = 0.2f;
			keyPressed=false;
		}

		if (time > 0 && ! keyPressed) 
		{
			
			// speed is start minus end, so an upward swipe is negative, and -speed/5 keeps the
			// glide in the swipe's direction. E.g. 300 pixels up in 150 ms gives -2, which moves
			// it 0.4 units up per frame.
			aboutScreen.transform.Translate(new Vector3(0,-speed/5,0));
			
			if(aboutScreen.position.y > 30.5f){
				aboutScreen.transform.position = new Vector3(0,30.5f,-1f);
			}
			
			if(aboutScreen.position.y < -14f){
				aboutScreen.transform.position = new Vector3(0,-14f,-1f);
			}
			
			
			
			time -= Time.deltaTime;			
			
		}
		
		
	}
}
