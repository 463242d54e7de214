// Stand-in replacement for the SimpleJSON library, written for this project (not the library's code):
// a leaf of a parsed JSON text (string, number, true, false or null).
using System.Text.Json;

namespace SimpleJSON
{
    public class JSONData : JSONNode
    {
        internal JSONData(JsonElement element) : base(element)
        {
        }
    }
}
