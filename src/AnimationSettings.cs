using UnityEngine;

/// <summary>
/// Which way the gallery's panel animation runs next: down, up, or down reversed.
/// </summary>
public static class AnimationSettings
{
	public static bool pocniAnimacijuNaDole = false;
	public static bool pocniAnimacijuNaGore = false;
	public static bool pocniAnimacijuNaDoleObrnuto = false;

	public static void Reset()
	{
		pocniAnimacijuNaDole = false;
		pocniAnimacijuNaGore = false;
		pocniAnimacijuNaDoleObrnuto = false;
	}
}
