using UnityEngine;

/// <summary>
/// The camera that follows the player: behind and above its focus in the third person, at the
/// focus and facing its way in the first person (in a gun seat). Without a focus it takes the
/// local player's head.
/// </summary>
public class PlayerCamera : MonoBehaviour
{
	public static PlayerCamera playerCam;

	public Transform focus;
	public Vector3 thirdPersonOffset = new Vector3(0f, 2f, -5f);

	PointOfView view = PointOfView.Third;
	Transform tform;

	public static Camera Main {
		get { return playerCam != null ? playerCam.camera : Camera.main; }
	}

	public PointOfView View {
		get { return view; }
	}

	public Transform Tform {
		get { return tform; }
	}

	void Awake() {
		playerCam = this;
		tform = transform;
	}

	public void SetView(PointOfView v) {
		view = v;
	}

	void LateUpdate() {
		if (focus == null && IcarusPlayerObject.LocalPlayer != null)
			focus = IcarusPlayerObject.LocalPlayer.transform.Find("Head") ?? IcarusPlayerObject.LocalPlayer.transform;
		if (focus == null)
			return;
		if (view == PointOfView.First) {
			tform.position = focus.position;
			tform.rotation = focus.rotation;
		} else {
			tform.position = focus.TransformPoint(thirdPersonOffset);
			tform.LookAt(focus.position);
		}
	}
}
