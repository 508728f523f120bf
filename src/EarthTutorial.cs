/*
 * Plays a looping tutorial animation with iTween: the hand slides right, the earth turns, the hand
 * slides back, the earth turns back, the hand drops and a bush grows, then it all restarts. Each
 * step starts the next by naming it in "oncomplete" and sending it to this object, so these method
 * names must match those strings.
 */
using UnityEngine;

public class EarthTutorial : MonoBehaviour {

	public GameObject earth;
	public GameObject hand;
	public GameObject bush;

	// Use this for initialization
	void Start () {
		stageOne();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	private void stageOne()
	{
		bush.SetActive(false);
		// The bush restarts small each cycle so plantBush visibly grows it back to 0.3.
		bush.transform.localScale = new Vector3 (0.1f,0.1f,0.1f) ;
		hand.transform.localPosition = new Vector3(-101,-98.0f,0.0f);
		iTween.MoveTo(hand,iTween.Hash("x",101,"time",1.0f,"easeType","easeInOutExpo","loopType","none","oncomplete", "rotateEarthRight", "oncompletetarget",gameObject,"islocal", true));
	}

	private void stageTwo()
	{
		iTween.MoveTo(hand,iTween.Hash("x",-101,"time",1.0f,"easeType","easeInOutExpo","loopType","none","oncomplete", "rotateEarthLeft", "oncompletetarget",gameObject, "islocal",true));
	}

	private void stageThree()
	{
		// The hand's drop is undone because stageOne resets its full local position.
		iTween.MoveTo(hand,iTween.Hash("y",-278.8,"time",1.0f,"easeType","easeInOutExpo","loopType","none","oncomplete","plantBush", "oncompletetarget",gameObject,"islocal",true));
	}

	private void rotateEarthRight()
	{
		// RotateBy amounts are fractions of a full turn, so 0.125 is 45 degrees.
		iTween.RotateBy (earth, iTween.Hash ("z", -0.125, "easeType", "linear", "time", 0.2f,"oncomplete",
		                                     "stageTwo", "oncompletetarget", gameObject));
	}

	private void rotateEarthLeft()
	{
		iTween.RotateBy (earth, iTween.Hash ("z",.125, "easeType", "linear", "time", 0.2f,"oncomplete",
		                                     "stageThree", "oncompletetarget", gameObject));
	}

	private void plantBush()
	{
		bush.SetActive(true);
		iTween.ScaleTo (bush, iTween.Hash("x",0.3f,"y",0.3f,"loopType","none","islocal",true,"oncomplete", "stageOne", "oncompletetarget",gameObject));
	}
}
