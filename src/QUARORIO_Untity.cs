using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace QUARORIO_Untity
{
	public static class Json
	{
		static readonly JsonSerializerSettings settings = new JsonSerializerSettings { DateParseHandling = DateParseHandling.None };

		/// <summary>
		/// A JSON object gives Dictionary&lt;string, object&gt;, an array List&lt;object&gt;, the rest
		/// long, double, string, bool or null; null or text that is not JSON gives null.
		/// </summary>
		public static object Deserialize(string json)
		{
			if (json == null)
				return null;
			try {
				return ToObject(JsonConvert.DeserializeObject<JToken>(json, settings));
			} catch (JsonException) {
				return null;
			}
		}

		static object ToObject(JToken token)
		{
			if (token is JObject) {
				var map = new Dictionary<string, object>();
				foreach (var pair in (JObject)token)
					map[pair.Key] = ToObject(pair.Value);
				return map;
			}
			if (token is JArray) {
				var list = new List<object>();
				foreach (var item in token)
					list.Add(ToObject(item));
				return list;
			}
			return token == null ? null : ((JValue)token).Value;
		}
	}
}
