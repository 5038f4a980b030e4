// Written for this build in place of the maker's library, which the repository lacks.
using System.Collections.Generic;
using UnityEngine;
using MuseBase.Multiplayer.Events;

namespace MuseBase.Multiplayer.Unity
{
	public delegate void RemoteUpdateHandler();
	public delegate void CustomEventHandler(MuseEvent evt);

	/// <summary>
	/// Ties an object to its replicated view. The machine in control writes the view; the others
	/// hear onRemoteUpdate when new values arrive, and their custom events go to it. Offline this
	/// machine controls every object. The game (MuseMultiplayerGame) gives each view its id and
	/// carries the changes to and from the server.
	/// </summary>
	public class MuseRemoteObject : MonoBehaviour
	{
		public event RemoteUpdateHandler onRemoteUpdate;
		public event CustomEventHandler onCustomEvent;

		ObjectView view = new ObjectView();
		/// <summary>The prefab this object was made from at run time, for the other machines to make it too.</summary>
		internal string prefab;
		internal readonly List<string> requests = new List<string>();
		internal readonly List<MuseEvent> outgoing = new List<MuseEvent>();

		public ObjectView MyView {
			get { return view; }
		}

		static bool Online {
			get { return MuseMultiplayerGame.IsNetworkGame && MuseMultiplayerGame.Current.LocalPlayer != null; }
		}

		static long Me {
			get { return MuseMultiplayerGame.Current.LocalPlayer.UserId; }
		}

		public bool IsLocal {
			get { return !Online || view.Controller == Me; }
		}

		public bool IsUncontrolled {
			get { return Online && view.Controller == 0; }
		}

		void Awake() {
			if (MuseMultiplayerGame.Current != null)
				MuseMultiplayerGame.Current.Register(this);
		}

		void OnDestroy() {
			if (MuseMultiplayerGame.Current != null)
				MuseMultiplayerGame.Current.Unregister(this);
		}

		public void TakeControl() {
			if (!Online || view.Controller == Me || (view.IsLocked && view.LockOwner != Me))
				return;
			view.Controller = Me;
			requests.Add("take");
		}

		public void ReleaseControl() {
			if (!Online || view.Controller != Me || view.IsLocked)
				return;
			view.Controller = 0;
			requests.Add("release");
		}

		public void ReleaseLock() {
			if (view.IsLocked && Online)
				requests.Add("unlock");
			view.LockOwner = 0;
		}

		/// <summary>An event goes to the object's controller.</summary>
		public void SendCustomEvent(MuseEvent evt) {
			if (IsLocal) {
				ReceiveEvent(evt);
			} else {
				outgoing.Add(evt);
			}
		}

		internal void ReceiveEvent(MuseEvent evt) {
			if (onCustomEvent != null)
				onCustomEvent(evt);
		}

		/// <summary>New values from the machine in control.</summary>
		internal void RemoteUpdate() {
			if (onRemoteUpdate != null)
				onRemoteUpdate();
		}

		/// <summary>Removes the object from the game on every machine.</summary>
		public void RemoteDestroy() {
			view.MarkDestroyed();
			if (Online)
				requests.Add("destroy");
			else
				Destroy(gameObject);
		}
	}
}
