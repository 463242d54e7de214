using UnityEngine;

/// <summary>
/// Only logs when the inspector flag is set.
/// </summary>
public class ReklameRade : MonoBehaviour {

    public bool displayWarningText = false;

    void Awake() 
    {
    }

	// Use this for initialization
	void Start () 
    {
	    // Set per scene in the inspector.
	    if(displayWarningText)
            Debug.Log("Ovo je editor");
	}
	
	// Update is called once per frame
	void Update () 
    {
	    
	}
}
