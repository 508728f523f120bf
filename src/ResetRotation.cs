/*
 * Cancels any world rotation, including a parent's, every frame.
 */
using UnityEngine;

public class ResetRotation : MonoBehaviour {

	void Update () {

		transform.rotation = Quaternion.identity;
	}
}
