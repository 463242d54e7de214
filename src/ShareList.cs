using UnityEngine;

public class ShareList : MonoBehaviour {

	public static ShareList instanca;

	// X koordinata je fiksna
	const float x = 0.0f;
	
	// Y po X pocetnu vrednost i svako dodavanje 
	private float y = 4f;
	
	// Z koordinata je fiksna
	const float z = 0.09319496f;

	// Parametar za skaliranje 
	private float scaleFactor = 0.04f;
	
	void Awake() {
		// Ako ne postoji
		if (instanca == null)
			instanca = this;
		else if (instanca != this)
			Destroy(gameObject);   
	}
	
	// Use this for initialization
	void Start () {
		Debug.Log("POZVAN START SHARE LISTE");
		SetListForShare();
	}
	
	// Update is called once per frame
	void Update () {
	}

	/// <summary>
	/// Stacks the found share-app objects 1.5 units apart from y=4 and grows the scroll area's y
	/// scale by 0.04 per app. Each name must match an object in the scene.
	/// </summary>
	public void SetListForShare(){
		
		for (int i = 0; i < Komunikacija.Sistem.listOfInstalledAps.Length; i++) {

			GameObject.Find (Komunikacija.Sistem.listOfInstalledAps[i]).GetComponent<Transform>().transform.localPosition = new Vector3(x , y, z);
			GameObject.Find(Komunikacija.Sistem.listOfInstalledAps[i]).GetComponent<Transform>().transform.SetParent(GameObject.Find("listaZaShare").GetComponent<Transform>());
			
			GameObject.Find("shareDialogScroll").GetComponent<Transform>().transform.localScale = new Vector3(1f,scaleFactor,1f);
			
			scaleFactor += 0.04f;
			y = y - 1.5f;
			
		}
	}
}
