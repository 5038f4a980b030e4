// Stand-in for Jayrock's JsonConvert (not Jayrock): the members the game calls, handing on to
// Newtonsoft.Json. Objects come back as IDictionary, arrays as IList, numbers as long or double.
using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace Jayrock.Json.Conversion
{
	public static class JsonConvert
	{
		/// <summary>Reads one JSON value.</summary>
		public static object Import(string text)
		{
			return Plain(JToken.Parse(text));
		}

		static object Plain(JToken token)
		{
			switch (token.Type)
			{
				case JTokenType.Object:
					var members = new Dictionary<string, object>();
					foreach (JProperty p in ((JObject)token).Properties()) members[p.Name] = Plain(p.Value);
					return members;
				case JTokenType.Array:
					var items = new ArrayList();
					foreach (JToken t in (JArray)token) items.Add(Plain(t));
					return items;
				case JTokenType.Null:
					return null;
				default:
					return ((JValue)token).Value;
			}
		}
	}
}
