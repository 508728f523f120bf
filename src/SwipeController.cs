using UnityEngine;

/// <summary>
/// Reads the pointer each frame: a press keeps the point, a release classifies the move. The
/// direction lasts until this script's next Update, so every script reads it exactly once, before
/// or after this one in the update order.
/// </summary>
public class SwipeController : MonoBehaviour {

	public float minSwipeLength = 50f;

	static ESwipeDirection direction;
	Vector3 pressPosition;

	void Update ()
	{
		direction = ESwipeDirection.None;
		if (Input.GetMouseButtonDown (0)) {
			pressPosition = Input.mousePosition;
		}
		if (Input.GetMouseButtonUp (0)) {
			Vector3 move = Input.mousePosition - pressPosition;
			if (move.magnitude < minSwipeLength) {
				direction = ESwipeDirection.Tap;
			} else if (System.Math.Abs (move.x) > System.Math.Abs (move.y)) {
				direction = move.x > 0 ? ESwipeDirection.Right : ESwipeDirection.Left;
			} else {
				direction = move.y > 0 ? ESwipeDirection.Up : ESwipeDirection.Down;
			}
		}
	}

	public static bool isDown () { return direction == ESwipeDirection.Down; }

	public static bool isLeft () { return direction == ESwipeDirection.Left; }

	public static bool isRight () { return direction == ESwipeDirection.Right; }
}
