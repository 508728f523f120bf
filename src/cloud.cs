/*
 * Seeds the tile this object last touched. On a down swipe from SwipeController, an empty tile
 * (val 0) becomes 2 with a god-ray flash and a sound. Either way, the tile then runs its merge
 * check.
 */
using UnityEngine;

public class cloud : MonoBehaviour {
	public AudioManage audioManager;

	public numbers number;
	public Earth earth;
	public GameObject GodRays;
	// Use this for initialization
	void Start () {
	
	}

	void Update() {

		if (SwipeController.isDown()) {
			Seed ();
		}
	}
	
	/// <summary>
	/// Stores the touched tile so the next down swipe seeds it, and runs that tile's check at once
	/// on contact.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other) {
		Debug.Log("touchh");
		number = other.gameObject.GetComponent<numbers>();
		number.check (); 
	}
	
	void OnTriggerExit2D(Collider2D other) {
	}

	void closeGodRays()
	{
		iTween.ScaleTo (GodRays, iTween.Hash("x",0f,"time",0.5f,"loopType", "none"));
	}
	public void Seed()
	{
				
		if (number.val != 0) {

						

		} else {
			// The oncomplete callback calls closeGodRays by name after the 0.5 s scale-up, so
			// renaming that method stops the rays from shrinking back.
			iTween.ScaleTo (GodRays, iTween.Hash("x",0.3f,"loopType", "none","time",0.5f, "islocal", true,"oncomplete","closeGodRays","oncompletetarget",gameObject));

			audioManager.playSound(3);
			number.val = 2;
			number.grow();
			earth.canCheckMoveMade = true;
				}
		number.check (); 


	}
}
