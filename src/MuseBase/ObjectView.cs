// Written for this build in place of the maker's library, which the repository lacks.
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

namespace MuseBase.Multiplayer
{
	/// <summary>
	/// The replicated fields of one object, by key: the controller writes them and the others read
	/// the last values received. Each field travels as text under its kind and key ("i100",
	/// "f0", "s200", "v11"); the fields written since the last send are kept until then.
	/// </summary>
	public class ObjectView
	{
		readonly Dictionary<string, string> fields = new Dictionary<string, string>();
		internal readonly Dictionary<string, string> written = new Dictionary<string, string>();

		public long Id;
		/// <summary>The user id of the machine that controls the object, 0 when none.</summary>
		public long Controller;
		public long LockOwner;
		public bool Destroyed;
		/// <summary>Set by Lock and cleared by the send that passes it on.</summary>
		internal bool lockAsked;

		public bool IsLocked {
			get { return LockOwner != 0; }
		}

		/// <summary>Keeps control with the controller until it releases the lock.</summary>
		public void Lock() {
			LockOwner = Controller;
			lockAsked = true;
		}

		public void MarkDestroyed() {
			Destroyed = true;
		}

		void Set(string key, string value) {
			fields[key] = value;
			written[key] = value;
		}

		string Get(string key) {
			string v;
			fields.TryGetValue(key, out v);
			return v;
		}

		/// <summary>Values from the machine in control.</summary>
		internal void Receive(IDictionary<string, string> values) {
			foreach (KeyValuePair<string, string> f in values)
				fields[f.Key] = f.Value;
		}

		public void SetInteger(int key, long value) { Set("i" + key, value.ToString(CultureInfo.InvariantCulture)); }
		public long GetInteger(int key) { string v = Get("i" + key); return v == null ? 0 : long.Parse(v, CultureInfo.InvariantCulture); }
		public void SetFlag(int key, bool value) { Set("f" + key, value ? "1" : "0"); }
		public bool GetFlag(int key) { return Get("f" + key) == "1"; }
		public void SetString(int key, string value) { Set("s" + key, value); }
		public string GetString(int key) { return Get("s" + key); }
		public void SetVector3(int key, Vector3 value) {
			Set("v" + key, string.Format(CultureInfo.InvariantCulture, "{0:R},{1:R},{2:R}", value.x, value.y, value.z));
		}
		public Vector3 GetVector3(int key) {
			string v = Get("v" + key);
			if (v == null)
				return Vector3.zero;
			string[] p = v.Split(',');
			return new Vector3(float.Parse(p[0], CultureInfo.InvariantCulture), float.Parse(p[1], CultureInfo.InvariantCulture), float.Parse(p[2], CultureInfo.InvariantCulture));
		}
	}
}
