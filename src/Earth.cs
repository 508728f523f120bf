using UnityEngine;

/// <summary>
/// The planet. A swipe right turns it by -45°, a swipe left by +45°, as EarthTutorial shows, unless
/// a merge is running (numbers.check clears canRotate, repositionImageRend sets it back).
/// </summary>
public class Earth : MonoBehaviour {

	public bool canRotate = true;
	public bool canCheckMoveMade;
	public int score;

	void Update ()
	{
		if (canRotate) {
			if (SwipeController.isRight ()) {
				iTween.RotateBy (gameObject, iTween.Hash ("z", -0.125, "easeType", "linear", "time", 0.2f));
			} else if (SwipeController.isLeft ()) {
				iTween.RotateBy (gameObject, iTween.Hash ("z", .125, "easeType", "linear", "time", 0.2f));
			}
		}
	}
}
