// Written for this build in place of the maker's library, which the repository lacks.
using System.Collections.Generic;
using UnityEngine;

namespace MuseBase.Multiplayer
{
	/// <summary>
	/// The replicated fields of one object, by key: the controller writes them and the others read
	/// the last values received.
	/// </summary>
	public class ObjectView
	{
		static long nextId = 1;

		readonly Dictionary<int, long> integers = new Dictionary<int, long>();
		readonly Dictionary<int, bool> flags = new Dictionary<int, bool>();
		readonly Dictionary<int, string> strings = new Dictionary<int, string>();
		readonly Dictionary<int, Vector3> vectors = new Dictionary<int, Vector3>();

		public long Id = nextId++;
		/// <summary>The user id of the machine that controls the object, 0 when none.</summary>
		public long Controller;
		public long LockOwner;
		public bool Destroyed;

		public bool IsLocked {
			get { return LockOwner != 0; }
		}

		/// <summary>Keeps control with the controller until it releases the lock.</summary>
		public void Lock() {
			LockOwner = Controller;
		}

		public void MarkDestroyed() {
			Destroyed = true;
		}

		public void SetInteger(int key, long value) { integers[key] = value; }
		public long GetInteger(int key) { long v; integers.TryGetValue(key, out v); return v; }
		public void SetFlag(int key, bool value) { flags[key] = value; }
		public bool GetFlag(int key) { bool v; flags.TryGetValue(key, out v); return v; }
		public void SetString(int key, string value) { strings[key] = value; }
		public string GetString(int key) { string v; strings.TryGetValue(key, out v); return v; }
		public void SetVector3(int key, Vector3 value) { vectors[key] = value; }
		public Vector3 GetVector3(int key) { Vector3 v; vectors.TryGetValue(key, out v); return v; }
	}
}
