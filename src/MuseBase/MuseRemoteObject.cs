// Written for this build in place of the maker's library, which the repository lacks.
using UnityEngine;
using MuseBase.Multiplayer.Events;

namespace MuseBase.Multiplayer.Unity
{
	public delegate void RemoteUpdateHandler();
	public delegate void CustomEventHandler(MuseEvent evt);

	/// <summary>
	/// Ties an object to its replicated view. The machine in control writes the view; the others
	/// hear onRemoteUpdate when new values arrive. Offline this machine controls every object.
	/// </summary>
	public class MuseRemoteObject : MonoBehaviour
	{
		public event RemoteUpdateHandler onRemoteUpdate;
		public event CustomEventHandler onCustomEvent;

		ObjectView view = new ObjectView();
		bool controlled = true;

		public ObjectView MyView {
			get { return view; }
		}

		public bool IsLocal {
			get { return controlled; }
		}

		public bool IsUncontrolled {
			get { return view.Controller == 0 && !controlled; }
		}

		public void TakeControl() {
			controlled = true;
		}

		public void ReleaseControl() {
			if (!view.IsLocked) controlled = false;
		}

		public void ReleaseLock() {
			view.LockOwner = 0;
		}

		/// <summary>An event goes to the object's controller.</summary>
		public void SendCustomEvent(MuseEvent evt) {
			if (controlled && onCustomEvent != null) onCustomEvent(evt);
		}

		/// <summary>Removes the object from the game on every machine.</summary>
		public void RemoteDestroy() {
			view.MarkDestroyed();
			Destroy(gameObject);
		}
	}
}
