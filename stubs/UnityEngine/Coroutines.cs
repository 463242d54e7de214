// Stand-in for the Unity engine (not Unity's code): coroutines and what they may yield — null (the
// next frame), WaitForSeconds (game time) and WWW (until it is done).
using System.Collections;

namespace UnityEngine
{
    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float sekunde;
        public WaitForSeconds(float seconds) { sekunde = seconds; }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour vlasnik;
        internal IEnumerator telo;
        internal string ime;
        internal int frejm;
        internal float doVremena;
        internal WWW ceka;
        internal bool gotova;
    }
}
