// Written for this build in place of the maker's library, which the repository lacks.
using System.Collections.Generic;

namespace MuseBase.Multiplayer.Events
{
	/// <summary>A one-off message about one object's view, for its controller.</summary>
	public class MuseEvent
	{
		public enum Scope { Public }

		readonly Dictionary<int, long> integers = new Dictionary<int, long>();

		public long ViewId;
		public int Action;
		public Scope EventScope;

		public MuseEvent(long viewId, int action, Scope scope) {
			ViewId = viewId;
			Action = action;
			EventScope = scope;
		}

		/// <summary>The event's integers, as they travel.</summary>
		internal Dictionary<int, long> Integers { get { return integers; } }

		public void SetInteger(int key, long value) { integers[key] = value; }
		public long GetInteger(int key) { long v; integers.TryGetValue(key, out v); return v; }
	}
}
