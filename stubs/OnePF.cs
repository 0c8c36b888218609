// Stand-in for the OnePF plug-in's JSON class, parsing with Newtonsoft.Json.
using System.Linq;
using Newtonsoft.Json.Linq;

namespace OnePF
{
	public class JSON
	{
		JObject json;

		public JSON(string text) : this(JObject.Parse(text)) { }
		JSON(JObject json) { this.json = json; }

		public int ToInt(string key) { return (int)json[key]; }

		/// <summary>T is JSON for objects, else a plain value.</summary>
		public T[] ToArray<T>(string key)
		{
			return json[key].Select(item => typeof(T) == typeof(JSON) ? (T)(object)new JSON((JObject)item) : item.ToObject<T>()).ToArray();
		}
	}
}
