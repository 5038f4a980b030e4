using UnityEngine;

/// <summary>
/// Walks the player about the deck with the Horizontal and Vertical axes, relative to the way it
/// faces, unless it is seated at a gun.
/// </summary>
[RequireComponent(typeof(CharacterController))]
public class CharacterWalker : MonoBehaviour
{
	public float walkSpeed = 4f;
	public bool Seated;

	CharacterController controller;

	void Awake() {
		controller = GetComponent<CharacterController>();
	}

	void Update() {
		if (Seated)
			return;
		Vector3 move = transform.forward * Input.GetAxis("Vertical") + transform.right * Input.GetAxis("Horizontal");
		controller.Move(move * walkSpeed * Time.deltaTime);
	}
}
