/*
 * Keeps solved picture names in a static list and in PlayerPrefs under RESENE as one
 * semicolon-separated string. PodesiResene loads that string into the list, and ResiSliku appends
 * a name to both only if the list lacks it.
 */
using UnityEngine;
using System.Collections.Generic;

public class Progress : MonoBehaviour {
	
	public static List<string> ReseneSlike = new List<string>();

	public static bool SlikaResena(string nazivSlike){
		return ReseneSlike.Contains(nazivSlike);
	}

	public static void PodesiResene(){
		
		string resene = PlayerPrefs.GetString("RESENE",string.Empty);
		
		
		string[] slike = resene.Split (new char[]{';'});
		
		foreach (string s in slike) {
			if(s.Trim ()!= string.Empty){
				ReseneSlike.Add (s.Trim ());
			}
		}
	}

	public static void ResiSliku(string _naziv){
		
		if (!SlikaResena (_naziv)) {
			ReseneSlike.Add (_naziv.Trim());
			string sveResene = PlayerPrefs.GetString("RESENE",string.Empty);
			PlayerPrefs.SetString("RESENE",sveResene+_naziv+";");
		}
	}
}
