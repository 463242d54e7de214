using UnityEngine;

/// <summary>
/// Sits on "_init": hands each button click ("Script***button") to the phone's event log.
/// </summary>
public class DugmiciKomunikacija : MonoBehaviour
{
	public void ButtonClick(string dugme)
	{
		AD_tools.instanca.FlurryLog(dugme);
	}
}
