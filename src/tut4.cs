/*
 * Loops a merge tutorial in three rounds: mainBush merges with bushL into a tree, then with bushL
 * and bushR into a tent, then with all three into the house. Each round resets positions and
 * scale, grows mainBush from 0.1 to 0.25 and tweens the side bushes onto it. Tween oncomplete
 * callbacks and timed Invoke calls, both resolved by method name, chain the stages, and StageTen
 * returns to StageOne.
 */
using UnityEngine;

public class tut4 : MonoBehaviour {

    public GameObject mainBush, bushL, bushR, bushB, tree, tent, house;

	// Use this for initialization
	void Start () {
        StageOne();
	}

    void StageOne() // make bush small
    {
        mainBush.SetActive(false); 
        bushL.SetActive(true); 
        bushR.SetActive(false); 
        bushB.SetActive(false); 
        house.SetActive(false);
        // These three coordinates are the home positions, and StageFour and StageEight restore the
        // same values before the bushes are reused.
        bushL.transform.localPosition = new Vector3(-84, -109.1f, 0);
        bushR.transform.localPosition = new Vector3(49.9f, -108.4f, 0);
        bushB.transform.localPosition = new Vector3(-14.6f, -270.5f, 0);


        // The scale is set while mainBush is inactive, so it appears at 0.1 rather than at its old
        // 0.25 when it is enabled.
        mainBush.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
        mainBush.SetActive(true);        
		iTween.ScaleTo(mainBush, iTween.Hash("x", 0.25f, "y", 0.25f, "loopType", "none", "islocal", true,
            "oncomplete", "StageTwo", "oncompletetarget", gameObject));
    }

    void StageTwo()
    {
        // The target is read from mainBush's local position when the tween starts, and this class
        // never moves mainBush itself.
        iTween.MoveTo(bushL, iTween.Hash("x", mainBush.transform.localPosition.x, "y", mainBush.transform.localPosition.y,
            "time", 1f, "easeType", "easeInOutExpo", "loopType", "none", "oncomplete", "StageThree", "oncompletetarget", gameObject,
            "islocal", true));
    }

    void StageThree()
    {
        bushL.SetActive(false);
        bushL.transform.localPosition = new Vector3(-84, -109.1f, 0);
        mainBush.SetActive(false);
        tree.SetActive(true);
        // Invoke runs StageFour by name after 1.5 seconds, which keeps the tree on screen for that
        // long.
        Invoke("StageFour", 1.5f);
    }

    void StageFour()
    {
        tree.SetActive(false);

        bushL.SetActive(true); bushR.SetActive(true); bushB.SetActive(false);
        bushL.transform.localPosition = new Vector3(-84, -109.1f, 0);
        bushR.transform.localPosition = new Vector3(49.9f, -108.4f, 0);
        bushB.transform.localPosition = new Vector3(-14.6f, -270.5f, 0);
        // mainBush is shrunk again while it is still hidden from StageThree, so StageFive can grow
        // it from 0.1.
        mainBush.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);       
        Invoke("StageFive", 1.5f);
    }

    void StageFive()
    {
        mainBush.SetActive(true);
        iTween.ScaleTo(mainBush, iTween.Hash("x", 0.25f, "y", 0.25f, "loopType", "none", "islocal", true, 
            "oncomplete", "StageSix", "oncompletetarget", gameObject));
    }

    void StageSix()
    {
        iTween.MoveTo(bushR, iTween.Hash("x", mainBush.transform.localPosition.x, "y",
            mainBush.transform.localPosition.y,
            "time", 1f, "easeType", "easeInOutExpo", "loopType", "none", "islocal", true));

        // Both tweens share the same time and easing, so only this one needs the oncomplete that
        // advances to StageSeven.
        iTween.MoveTo(bushL, iTween.Hash("x", mainBush.transform.localPosition.x, "y",
            mainBush.transform.localPosition.y,
            "time", 1f, "easeType", "easeInOutExpo", "loopType", "none", "oncomplete", "StageSeven", 
            "oncompletetarget", gameObject, "islocal", true));
    }

    void StageSeven()
    {
        bushL.SetActive(false); bushR.SetActive(false);
        bushL.transform.localPosition = new Vector3(-84, -109.1f, 0);
        // Both hidden bushes are placed at bushL's home spot, and StageEight resets each one to
        // its own position before showing it.
        bushR.transform.localPosition = new Vector3(-84, -109.1f, 0);
        mainBush.SetActive(false);
        tent.SetActive(true);
        Invoke("StageEight", 2f);
    }

    void StageEight()
    { 
        tent.SetActive(false);

        bushL.SetActive(true); bushR.SetActive(true); bushB.SetActive(true);
        bushL.transform.localPosition = new Vector3(-84, -109.1f, 0);
        bushR.transform.localPosition = new Vector3(49.9f, -108.4f, 0);
        bushB.transform.localPosition = new Vector3(-14.6f, -270.5f, 0);
        // This is the same reset as StageFour, except that bushB is also shown because this round
        // merges three bushes.
        mainBush.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);        
        Invoke("StageEightSub", 2f);
    }

    void StageEightSub()
    {
        mainBush.SetActive(true);
        iTween.ScaleTo(mainBush, iTween.Hash("x", 0.25f, "y", 0.25f, "loopType", "none", "islocal", true,
            "oncomplete", "StageNine", "oncompletetarget", gameObject));
    }

    void StageNine()
    {
        iTween.MoveTo(bushR, iTween.Hash("x", mainBush.transform.localPosition.x, "y",
            mainBush.transform.localPosition.y,
            "time", 1f, "easeType", "easeInOutExpo", "loopType", "none", "islocal", true));

        iTween.MoveTo(bushL, iTween.Hash("x", mainBush.transform.localPosition.x, "y",
            mainBush.transform.localPosition.y,
            "time", 1f, "easeType", "easeInOutExpo", "loopType", "none", "islocal", true));

        // bushB's tween carries the callback for the three-way merge, and all three bushes reach
        // mainBush's position after 1 second.
        iTween.MoveTo(bushB, iTween.Hash("x", mainBush.transform.localPosition.x, "y",
            mainBush.transform.localPosition.y,
            "time", 1f, "easeType", "easeInOutExpo", "loopType", "none", "oncomplete", "StageTen", 
            "oncompletetarget", gameObject, "islocal", true));
    }

    void StageTen()
    {
        mainBush.SetActive(false);
        house.SetActive(true);
        bushB.SetActive(false); bushL.SetActive(false); bushR.SetActive(false);
        // The house stays visible for 2 seconds, and then StageOne hides it and starts the cycle
        // over.
        Invoke("StageOne", 2f);
    }

}
