// Stand-in for the JSON classes of the Jayrock library (namespace Jayrock.Json), which no package
// registry serves: only the members the pages call. Reading and writing JSON text is handed on to
// the Newtonsoft.Json package.
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json.Linq;

namespace Jayrock.Json
{
    /// <summary>
    /// A JSON object; ToString gives its JSON text.
    /// </summary>
    public class JsonObject : Dictionary<string, object>
    {
        public new object this[string name]
        {
            get { object value; return TryGetValue(name, out value) ? value : null; }
            set { base[name] = value; }
        }

        /// <summary>
        /// Adds a member; a name that is there already gets an array of all its values.
        /// </summary>
        public void Accumulate(string name, object value)
        {
            object old;
            if (!TryGetValue(name, out old))
            {
                base[name] = value;
                return;
            }
            JsonArray list = old as JsonArray;
            if (list == null)
            {
                list = new JsonArray();
                list.Add(old);
                base[name] = list;
            }
            list.Add(value);
        }

        /// <summary>
        /// Reads the members of the JSON object that reader holds.
        /// </summary>
        public void Import(JsonReader reader)
        {
            foreach (KeyValuePair<string, JToken> member in JObject.Parse(reader.ReadToEnd()))
            {
                base[member.Key] = member.Value.Type == JTokenType.String ? (object)(string)member.Value : member.Value;
            }
        }

        public override string ToString()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
    }

    /// <summary>
    /// A JSON array; ToString gives its JSON text.
    /// </summary>
    public class JsonArray : List<object>
    {
        public override string ToString()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
    }

    /// <summary>
    /// A source of JSON text.
    /// </summary>
    public abstract class JsonReader
    {
        public abstract string ReadToEnd();
    }

    public class JsonTextReader : JsonReader
    {
        private readonly TextReader reader;

        public JsonTextReader(TextReader reader)
        {
            this.reader = reader;
        }

        public override string ReadToEnd()
        {
            return reader.ReadToEnd();
        }
    }
}
