// Written for this build in place of the maker's library, which the repository lacks.
using UnityEngine;
using MuseBase.Multiplayer;

namespace MuseBase.Util
{
	/// <summary>Reads and writes the vector fields of a view (11 position, 12 rotation by convention).</summary>
	public static class StandardFields
	{
		public static Vector3 GetVector3(ObjectView view, int key) { return view.GetVector3(key); }
		public static void SetVector3(ObjectView view, int key, Vector3 value) { view.SetVector3(key, value); }
	}
}
