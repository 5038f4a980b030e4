// Stand-in for Jayrock's JsonConvert (not Jayrock): the members the game calls, handing on to
// Newtonsoft.Json. Untyped objects come back as IDictionary, arrays as IList, numbers as long or
// double; typed imports fill a class's public fields; enums are written by name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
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

		/// <summary>Reads a JSON value into an object of the given type, through its public fields.</summary>
		public static object Import(Type type, string text)
		{
			return Typed(JToken.Parse(text), type);
		}

		/// <summary>Writes an object's public fields, dictionaries and arrays as JSON.</summary>
		public static string ExportToString(object value)
		{
			var settings = new JsonSerializerSettings();
			settings.Converters.Add(new StringEnumConverter());
			return Newtonsoft.Json.JsonConvert.SerializeObject(value, settings);
		}

		static object Typed(JToken token, Type type)
		{
			if (token.Type == JTokenType.Null) return null;
			if (type == typeof(object) || typeof(IDictionary).IsAssignableFrom(type) && !type.IsGenericType) return Plain(token);
			if (type.IsArray)
			{
				JArray items = (JArray)token;
				Array array = Array.CreateInstance(type.GetElementType(), items.Count);
				for (int i = 0; i < items.Count; i++) array.SetValue(Typed(items[i], type.GetElementType()), i);
				return array;
			}
			if (token.Type != JTokenType.Object) return token.ToObject(type);
			object result = Activator.CreateInstance(type);
			foreach (FieldInfo f in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				JToken member = ((JObject)token)[f.Name];
				if (member != null) f.SetValue(result, Typed(member, f.FieldType));
			}
			return result;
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
