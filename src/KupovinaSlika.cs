using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Opened premium pictures, kept in PlayerPrefs as one string joined by semicolons under "OTVORENE",
/// the same way Progress keeps the solved ones. A picture is opened only by OtvoriSliku, which the
/// phone's finished-unlock messages call.
/// </summary>
public static class KupovinaSlika
{
	public static List<string> OtvoreneSlike = new List<string>();

	public static bool SlikaOtvorena(string nazivSlike)
	{
		return OtvoreneSlike.Contains(nazivSlike);
	}

	/// <summary>
	/// Reads the stored names into the list. Like Progress.PodesiResene it appends without clearing,
	/// so a repeated call only adds duplicates, which SlikaOtvorena does not mind.
	/// </summary>
	public static void Podesi()
	{
		string otvorene = PlayerPrefs.GetString("OTVORENE", string.Empty);

		string[] slike = otvorene.Split(new char[]{';'});

		foreach (string s in slike)
		{
			if (s.Trim() != string.Empty)
			{
				OtvoreneSlike.Add(s.Trim());
			}
		}
	}

	/// <summary>
	/// Opens a picture for good, once.
	/// </summary>
	public static void OtvoriSliku(string _naziv)
	{
		if (!SlikaOtvorena(_naziv))
		{
			OtvoreneSlike.Add(_naziv.Trim());
			string sveOtvorene = PlayerPrefs.GetString("OTVORENE", string.Empty);
			PlayerPrefs.SetString("OTVORENE", sveOtvorene + _naziv + ";");
			Debug.Log("OTVORENA SLIKA: " + _naziv);
			// Open for good: the gallery's lock comes off now, not only on its next visit.
			if (PodesiScenu.scene == "GalleryPage")
			{
				GameObject.Find("Main Camera").GetComponent<GalleryScene>().ProveriOtkljucane();
			}
		}
	}
}
