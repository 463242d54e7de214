using UnityEngine;

/// <summary>
/// Sits on "Language": applies the chosen language to the scene. The language file itself comes
/// from PlayerPrefs "jezik", so this re-applies the texts of the scene's Lokalizacija ("SetSettings").
/// </summary>
public class Jezici : MonoBehaviour
{
	public void Lokalizuj(int jezik)
	{
		Debug.Log("IZABRAN JEZIK: " + jezik);
		GameObject.Find("SetSettings").SendMessage("Lokalizuj");
	}
}
