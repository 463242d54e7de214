// Stand-in for the Android phone (not Unity's code): each call into Java is printed with its
// arguments and nothing answers — no ad or video is shown, nothing is bought, liked, shared or set
// as wallpaper. The phone's messages to the game come from the host as SendMessage.
using System;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        readonly string ime;
        public AndroidJavaObject(string className, params object[] args) { ime = className; }

        public void Call(string methodName, params object[] args) =>
            Host.Print("Phone: " + ime + "." + methodName + "(" + string.Join(", ", args) + ")");

        public T GetStatic<T>(string fieldName) => (T)(object)new AndroidJavaObject(fieldName);

        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}
