// Stand-in for WyrmTale's JSON class (not served): a JSON object read and written through a string
// indexer and as text. Objects come back as JSON, arrays as object[]; the text is parsed and
// written by System.Text.Json.
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

namespace WyrmTale
{
	public class JSON
	{
		readonly Dictionary<string, object> fields = new Dictionary<string, object>();

		/// <summary>The value under key, or null when there is none.</summary>
		public object this[string key]
		{
			get
			{
				object value;
				return fields.TryGetValue(key, out value) ? value : null;
			}
			set { fields[key] = value; }
		}

		public string serialized
		{
			get { return JsonSerializer.Serialize(Plain(this)); }
			set
			{
				fields.Clear();
				foreach (JsonProperty p in JsonDocument.Parse(value).RootElement.EnumerateObject()) fields[p.Name] = Read(p.Value);
			}
		}

		static object Read(JsonElement e)
		{
			long number;
			switch (e.ValueKind)
			{
				case JsonValueKind.Object: return new JSON { serialized = e.GetRawText() };
				case JsonValueKind.Array: return e.EnumerateArray().Select(Read).ToArray();
				case JsonValueKind.String: return e.GetString();
				case JsonValueKind.Number: return e.TryGetInt64(out number) ? (object)number : e.GetDouble();
				case JsonValueKind.True: return true;
				case JsonValueKind.False: return false;
				default: return null;
			}
		}

		static object Plain(object value)
		{
			JSON json = value as JSON;
			if (json != null) return json.fields.ToDictionary(p => p.Key, p => Plain(p.Value));
			object[] array = value as object[];
			return array != null ? array.Select(Plain).ToArray() : value;
		}
	}
}
