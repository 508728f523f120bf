/*
 * Loops a tutorial animation with iTween: the hand moves down and shrinks, then the tree is
 * swapped for two bushes that grow, and the last bush tween restarts the loop. Each stage is
 * started by the previous tween's oncomplete, which iTween delivers by method name to this
 * gameObject, so renaming a stage method silently breaks the chain.
 */
using UnityEngine;

public class tut2 : MonoBehaviour {

    public GameObject bush1, bush2, bush1val, bush2val, treeSwap, tree, hand;

	// Use this for initialization
	void Start () {
        StageOne();
	}

    void StageOne()
    {
        treeSwap.SetActive(false);
        tree.SetActive(true);
        bush1.SetActive(false);
        bush2.SetActive(false);

        bush1val.SetActive(false);
        bush2val.SetActive(false);

        // The bushes start at 0.1 so that StageThree's tween visibly grows them to 0.25.
        bush1.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
        bush2.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);

        hand.transform.localPosition = new Vector3(78, -46, 0);
        iTween.MoveTo(hand, iTween.Hash("x", 15.8, "y", -159, "time",
            1f, "easeType", "easeInOutExpo", "loopType", "none", "oncomplete", "StageTwo", "oncompletetarget", gameObject,
            "islocal", true));
    }

    void StageTwo()
    {
        iTween.ScaleTo(hand, iTween.Hash("x", 0.45f, "y", 0.45f, "loopType", "none", "islocal", true, "oncomplete", "StageThree", "oncompletetarget", gameObject));
    }

    void StageThree()
    {
        iTween.ScaleTo(hand, iTween.Hash("x", 0.5f, "y", 0.5f, "loopType", "none", "islocal", true));
        bush1.SetActive(true);
        bush2.SetActive(true);

        bush1val.SetActive(true);
        bush2val.SetActive(true);

        treeSwap.SetActive(true);
        tree.SetActive(false);

        iTween.ScaleTo(bush1, iTween.Hash("x", 0.25f, "y", 0.25f, "loopType", "none", "islocal", true));
        // Only this tween has a callback, so the loop restarts from StageOne once bush2 finishes
        // growing.
        iTween.ScaleTo(bush2, iTween.Hash("x", 0.25f, "y", 0.25f, "loopType", "none", "islocal", true, 
            "oncomplete", "StageOne", "oncompletetarget", gameObject));
    }


}
