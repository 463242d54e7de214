// Stand-in for the Unity engine (not Unity's code): the host's side, which a real Unity player does
// itself — it runs the frames, feeds the finger and keys, loads the scenes and prints what the game
// and the phone say. The start (player/) drives the game through this class. The phone's locale
// (CultureInfo.CurrentCulture) is the machine's: LANG or LC_ALL sets it.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Host
    {
        /// <summary>Folder of Application.persistentDataPath (PlayerPrefs live there too).</summary>
        public static string DataPath;
        /// <summary>Folder that Resources.Load reads (src/Resources).</summary>
        public static string ResourcesPath;
        /// <summary>Makes a scene's objects; called with the scene's name after the old objects went.</summary>
        public static Action<string> SceneBuilder;
        /// <summary>Every line the game, the engine or the phone prints.</summary>
        public static Action<string> Output = Console.WriteLine;

        /// <summary>The object under the finger (what Physics.Raycast answers), or null.</summary>
        public static GameObject Touch;
        /// <summary>The finger (mouse button 0) held during the next frame, and where it is, in pixels.</summary>
        public static bool MouseHeld;
        public static Vector3 MousePosition;
        /// <summary>Keys held during the next frame.</summary>
        public static readonly HashSet<KeyCode> KeysHeld = new HashSet<KeyCode>();

        /// <summary>Set by Application.Quit.</summary>
        public static bool QuitRequested;
        /// <summary>Frames run so far; a frame is 1/60 s.</summary>
        public static int FrameCount;

        public static void Print(string line) { Output?.Invoke(line); }

        /// <summary>Runs one frame (1/60 s): Start for new scripts, FixedUpdate and triggers, Update,
        /// coroutines, then the end of the frame (Destroy, PlayerPrefs saved, a scene load).</summary>
        public static void RunFrame() { Engine.RunFrame(); }
    }
}
