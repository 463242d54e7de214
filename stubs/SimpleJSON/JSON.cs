// Stand-in replacement for the SimpleJSON library, written for this project (not the library's code):
// only what the game's scripts call, built on System.Text.Json.
using System.Text.Json;

namespace SimpleJSON
{
    public static class JSON
    {
        /// <summary>Parses a JSON text into a tree of nodes.</summary>
        public static JSONNode Parse(string aJSON)
        {
            using (JsonDocument dokument = JsonDocument.Parse(aJSON))
            {
                return JSONNode.Napravi(dokument.RootElement.Clone());
            }
        }
    }
}
