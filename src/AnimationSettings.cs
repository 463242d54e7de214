using UnityEngine;

/// <summary>
/// Which way the settings panel's animation runs next: down, up, or down reversed.
/// Reset clears the two downward flags and keeps pocniAnimacijuNaGore, which tells SettingsAnim in the game whether the panel is open.
/// </summary>
public static class AnimationSettings
{
	public static bool pocniAnimacijuNaDole = false;
	public static bool pocniAnimacijuNaGore = false;
	public static bool pocniAnimacijuNaDoleObrnuto = false;

	public static void Reset()
	{
		pocniAnimacijuNaDole = false;
		pocniAnimacijuNaDoleObrnuto = false;
	}
}
