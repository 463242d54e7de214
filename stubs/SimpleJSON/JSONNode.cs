// Stand-in replacement for the SimpleJSON library, written for this project (not the library's code):
// a node of a parsed JSON text. As in the library, a missing key or position gives an empty node
// whose Value is "" instead of throwing.
using System.Text.Json;

namespace SimpleJSON
{
    public class JSONNode
    {
        protected readonly JsonElement element;

        internal JSONNode(JsonElement element)
        {
            this.element = element;
        }

        /// <summary>Leaves (string, number, true, false, null) are JSONData; arrays and objects JSONNode.</summary>
        internal static JSONNode Napravi(JsonElement e)
        {
            if (e.ValueKind == JsonValueKind.Array || e.ValueKind == JsonValueKind.Object || e.ValueKind == JsonValueKind.Undefined)
            {
                return new JSONNode(e);
            }
            return new JSONData(e);
        }

        /// <summary>An array's item, or an object's value by its position.</summary>
        public virtual JSONNode this[int aIndex]
        {
            get
            {
                if (aIndex >= 0 && element.ValueKind == JsonValueKind.Array && aIndex < element.GetArrayLength())
                {
                    return Napravi(element[aIndex]);
                }
                if (aIndex >= 0 && element.ValueKind == JsonValueKind.Object)
                {
                    int i = 0;
                    foreach (JsonProperty p in element.EnumerateObject())
                    {
                        if (i++ == aIndex)
                        {
                            return Napravi(p.Value);
                        }
                    }
                }
                return new JSONNode(default(JsonElement));
            }
        }

        /// <summary>An object's value by its key.</summary>
        public virtual JSONNode this[string aKey]
        {
            get
            {
                JsonElement vrednost;
                if (element.ValueKind == JsonValueKind.Object && element.TryGetProperty(aKey, out vrednost))
                {
                    return Napravi(vrednost);
                }
                return new JSONNode(default(JsonElement));
            }
        }

        /// <summary>A string's text, a number's (or true/false/null's) text as written; "" for the rest.</summary>
        public virtual string Value
        {
            get
            {
                switch (element.ValueKind)
                {
                    case JsonValueKind.String:
                        return element.GetString();
                    case JsonValueKind.Number:
                    case JsonValueKind.True:
                    case JsonValueKind.False:
                    case JsonValueKind.Null:
                        return element.GetRawText();
                    default:
                        return "";
                }
            }
        }
    }
}
