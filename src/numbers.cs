/*
 * Holds one tile's power-of-two value and shows it through two sprite renderers; each tile links
 * to left, right and below neighbours. check finds neighbours with the same value and tweens their
 * images onto this tile. When the last tween ends, ONEfinished, TWOfinished or THREEfinished
 * clears them, multiplies this value, adds score and calls check again so merges can chain.
 * splitInitiate and Split go the other way, dividing a tile of 8 or more into two empty
 * neighbours. earth.canRotate is cleared while a merge animates and set again by
 * repositionImageRend.
 */
using UnityEngine;

public class numbers : MonoBehaviour {

	/// <summary>
	/// Tile value: 0 means empty, and only powers of two from 2 to 256 get sprites.
	/// </summary>
	public int val;
	/// <summary>
	/// Incremented once for each merge that check starts from this tile.
	/// </summary>
	public int age;
	public AudioManage audioManager;
	public Earth earth;
	public SpriteRenderer spriteRenderer;
	public SpriteRenderer imageRenderer;
	public GameObject buildingEffect;
	/// <summary>
	/// Image position and angles captured in Start; repositionImageRend and reRot restore them
	/// after tweens move or turn the image.
	/// </summary>
	public Vector3 ImageStartPos;
	public Vector3 ImageStarRot;
	public Sprite[] numberSprites;
	public Sprite[] imageSprites;
	
	/// <summary>
	/// Neighbour links; check, the finish methods and Split dereference all three, so each must be
	/// assigned.
	/// </summary>
	public numbers leftNumber;
	
	public numbers rightNumber;
	public numbers belowNumber;
	
	/// <summary>
	/// Set by UpdateNumber to val/4 with integer division, e.g. 8 gives 2 and 2 gives 0.
	/// </summary>
	public int leftHalf;
	public int rightHalf;
	// Use this for initialization
	void Start ()
	{
		// The renderer and the image's resting pose are cached before the first UpdateNumber, so
		// the sprites match the value set in the inspector.
		spriteRenderer = this.gameObject.GetComponent<SpriteRenderer> ();
		ImageStartPos = imageRenderer.transform.localPosition;
		ImageStarRot = this.imageRenderer.transform.eulerAngles;
		UpdateNumber ();

	}
	
	// Update is called once per frame
	void Update ()
	{
		// The tile's world rotation is reset to identity every frame, and reRot puts the image
		// back to the angles cached in Start.
		transform.rotation = Quaternion.identity;

		reRot ();
	}

	/// <summary>
	/// Maps val to a sprite index, 2→0, 4→1, 8→2 up to 256→7, which is log2(val)−1. Zero and any
	/// other value clear both sprites, so both sprite arrays need at least eight entries.
	/// </summary>
	public void UpdateNumber()
	{

	
		 leftHalf = val/2/2;
		 rightHalf = val/2/2;
		
		if (val == 0) {
						spriteRenderer.sprite = null;
				imageRenderer.sprite  = null;
		}


		else if (val == 2) {
						spriteRenderer.sprite = numberSprites [0];
						imageRenderer.sprite = imageSprites[0];
						
				} 
				  else if (val == 4) {
						spriteRenderer.sprite = numberSprites [1];
				imageRenderer.sprite = imageSprites[1];
						
				} else if (val == 8) {
						spriteRenderer.sprite = numberSprites [2];
				imageRenderer.sprite = imageSprites[2];
						
				}  else if (val == 16) {
						spriteRenderer.sprite = numberSprites [3];
						
				imageRenderer.sprite = imageSprites[3];
				} else if (val == 32) {
						spriteRenderer.sprite = numberSprites [4];
				imageRenderer.sprite = imageSprites[4];
						
				} else if (val == 64) {
						spriteRenderer.sprite = numberSprites [5];
				imageRenderer.sprite = imageSprites[5];
						
				} else if (val == 128) {
						spriteRenderer.sprite = numberSprites [6];
				imageRenderer.sprite = imageSprites[6];
						
				} else if (val == 256) {
						spriteRenderer.sprite = numberSprites [7];
				imageRenderer.sprite = imageSprites[7];
						
				} 
		else 
		{
			spriteRenderer.sprite = null;
			imageRenderer.sprite  = null;
		}
	}
	/// <summary>
	/// After refreshing sprites, a non-empty tile takes the first matching case in this order: all
	/// three neighbours equal, right and left, right and below, below and left, then right, left or
	/// below alone. Each case bumps age, locks earth rotation and tweens the matching neighbours'
	/// images to this image's angle and position. An empty tile, or one with no equal neighbour,
	/// does nothing beyond UpdateNumber.
	/// </summary>
	public void check()
	{
		UpdateNumber();
				if (val > 0) {

						if (rightNumber.val == val && leftNumber.val == val && belowNumber.val == val) {

								age++;

								earth.canRotate = false;
								// Rotations wait 0.5 s; the three-way moves take 1 s while the
								// other cases use iTween's default time.
								iTween.RotateTo (rightNumber.imageRenderer.gameObject, iTween.Hash ("z", imageRenderer.gameObject.transform.eulerAngles.z, "loopType", "none", "islocal", false, "delay", .5f));
								iTween.RotateTo (leftNumber.imageRenderer.gameObject, iTween.Hash ("z", imageRenderer.gameObject.transform.eulerAngles.z, "loopType", "none", "islocal", false, "delay", .5f));
								iTween.RotateTo (belowNumber.imageRenderer.gameObject, iTween.Hash ("z", imageRenderer.gameObject.transform.eulerAngles.z, "loopType", "none", "islocal", false, "delay", .5f));
								iTween.MoveTo (rightNumber.imageRenderer.gameObject, iTween.Hash ("x", imageRenderer.gameObject.transform.position.x, "y", imageRenderer.gameObject.transform.position.y, "time", 1f, "easeType", "easeInOutExpo", "loopType", "none", "islocal", false));
								iTween.MoveTo (leftNumber.imageRenderer.gameObject, iTween.Hash ("x", imageRenderer.gameObject.transform.position.x, "y", imageRenderer.gameObject.transform.position.y, "time", 1f, "easeType", "easeInOutExpo", "loopType", "none", "islocal", false));
								// Only this last tween reports back, naming THREEfinished on this
								// object, so the finish step runs once per merge.
								iTween.MoveTo (belowNumber.imageRenderer.gameObject, iTween.Hash ("x", imageRenderer.gameObject.transform.position.x, "y", imageRenderer.gameObject.transform.position.y, "time", 1f, "easeType", "easeInOutExpo", "loopType", "none", "oncomplete", "THREEfinished", "oncompletetarget", gameObject, "islocal", false));
						} else if (rightNumber.val == val && leftNumber.val == val) {

								age++;

								earth.canRotate = false;
								iTween.RotateTo (rightNumber.imageRenderer.gameObject, iTween.Hash ("z", imageRenderer.gameObject.transform.eulerAngles.z, "loopType", "none", "islocal", false, "delay", .5f));
								iTween.RotateTo (leftNumber.imageRenderer.gameObject, iTween.Hash ("z", imageRenderer.gameObject.transform.eulerAngles.z, "loopType", "none", "islocal", false, "delay", .5f));
								iTween.MoveTo (leftNumber.imageRenderer.gameObject, iTween.Hash ("x", imageRenderer.gameObject.transform.position.x, "y", imageRenderer.gameObject.transform.position.y,  "easeType", "easeInOutExpo", "loopType", "none", "islocal", false));
								iTween.MoveTo (rightNumber.imageRenderer.gameObject, iTween.Hash ("x", imageRenderer.gameObject.transform.position.x, "y", imageRenderer.gameObject.transform.position.y,  "easeType", "easeInOutExpo", "loopType", "none", "oncomplete", "TWOfinished", "oncompletetarget", gameObject, "islocal", false));
						} else if (rightNumber.val == val && belowNumber.val == val) {

								age++;

								earth.canRotate = false;
								iTween.RotateTo (belowNumber.imageRenderer.gameObject, iTween.Hash ("z", imageRenderer.gameObject.transform.eulerAngles.z, "loopType", "none", "islocal", false, "delay", .5f));
								iTween.RotateTo (rightNumber.imageRenderer.gameObject, iTween.Hash ("z", imageRenderer.gameObject.transform.eulerAngles.z, "loopType", "none", "islocal", false, "delay", .5f));
								iTween.MoveTo (rightNumber.imageRenderer.gameObject, iTween.Hash ("x", imageRenderer.gameObject.transform.position.x, "y", imageRenderer.gameObject.transform.position.y,  "easeType", "easeInOutExpo", "loopType", "none", "islocal", false));
								iTween.MoveTo (belowNumber.imageRenderer.gameObject, iTween.Hash ("x", imageRenderer.gameObject.transform.position.x, "y", imageRenderer.gameObject.transform.position.y,  "easeType", "easeInOutExpo", "loopType", "none", "oncomplete", "TWOfinished", "oncompletetarget", gameObject, "islocal", false));
						} else if (belowNumber.val == val && leftNumber.val == val) {

								age++;

								earth.canRotate = false;
								iTween.RotateTo (leftNumber.imageRenderer.gameObject, iTween.Hash ("z", imageRenderer.gameObject.transform.eulerAngles.z, "loopType", "none", "islocal", false, "delay", .5f));
								iTween.RotateTo (belowNumber.imageRenderer.gameObject, iTween.Hash ("z", imageRenderer.gameObject.transform.eulerAngles.z, "loopType", "none", "islocal", false, "delay", .5f));
								iTween.MoveTo (leftNumber.imageRenderer.gameObject, iTween.Hash ("x", imageRenderer.gameObject.transform.position.x, "y", imageRenderer.gameObject.transform.position.y,  "easeType", "easeInOutExpo", "loopType", "none", "islocal", false));
								iTween.MoveTo (belowNumber.imageRenderer.gameObject, iTween.Hash ("x", imageRenderer.gameObject.transform.position.x, "y", imageRenderer.gameObject.transform.position.y,  "easeType", "easeInOutExpo", "loopType", "none", "oncomplete", "TWOfinished", "oncompletetarget", gameObject, "islocal", false));
						} else if (rightNumber.val == val) {
								age++;			

								earth.canRotate = false;
								iTween.RotateTo (rightNumber.imageRenderer.gameObject, iTween.Hash ("z", imageRenderer.gameObject.transform.eulerAngles.z, "loopType", "none", "islocal", false, "delay", .5f));
								iTween.MoveTo (rightNumber.imageRenderer.gameObject, iTween.Hash ("x", imageRenderer.gameObject.transform.position.x, "y", imageRenderer.gameObject.transform.position.y,  "easeType", "easeInOutExpo", "loopType", "none", "oncomplete", "ONEfinished", "oncompletetarget", gameObject, "islocal", false));
						} else if (leftNumber.val == val) {
								age++;	

								earth.canRotate = false;
				iTween.RotateTo (leftNumber.imageRenderer.gameObject, iTween.Hash ("z", imageRenderer.gameObject.transform.eulerAngles.z, "loopType", "none", "islocal", false, "delay", .5f));

								iTween.MoveTo (leftNumber.imageRenderer.gameObject, iTween.Hash ("x", imageRenderer.gameObject.transform.position.x, "y", imageRenderer.gameObject.transform.position.y, "easeType", "easeInOutExpo", "loopType", "none", "oncomplete", "ONEfinished", "oncompletetarget", gameObject, "islocal", false));
						} else if (belowNumber.val == val) {
								age++;	

								earth.canRotate = false;
								iTween.RotateTo (belowNumber.imageRenderer.gameObject, iTween.Hash ("z", imageRenderer.gameObject.transform.eulerAngles.z, "loopType", "none", "islocal", false, "delay", .5f));
								iTween.MoveTo (belowNumber.imageRenderer.gameObject, iTween.Hash ("x", imageRenderer.gameObject.transform.position.x, "y", imageRenderer.gameObject.transform.position.y,  "easeType", "easeInOutExpo", "loopType", "none", "oncomplete", "ONEfinished", "oncompletetarget", gameObject, "islocal", false));
						}
				}
		


		
	}

				/// <summary>
				/// Runs once three neighbours have slid in. It zeroes each neighbour still equal to
				/// val and restores their images, then adds val*8 to the score and multiplies val
				/// by 8, e.g. val 4 adds 32 and becomes 32.
				/// </summary>
				public void THREEfinished ()
				{
		if (rightNumber.val == val) {
							rightNumber.val = 0;
					rightNumber.UpdateNumber ();
				}
		if (leftNumber.val == val) {
							leftNumber.val = 0;
								leftNumber.UpdateNumber ();

				}
		if (belowNumber.val == val) {
							belowNumber.val = 0;
								belowNumber.UpdateNumber ();
							
				}
		UpdateNumber();
		
		rightNumber.repositionImageRend ();
		leftNumber.repositionImageRend ();
		belowNumber.repositionImageRend ();
		// The score uses the old val, so this line has to stay above the multiply.
		earth.score = earth.score + (val * 8);
		 val = val * 8;
		buildingEffect.SetActive(true);
		// check may start another merge whose callback multiplies again, so merges cascade until
		// no neighbour matches.
		check();
		UpdateNumber();
		audioManager.playSound(2);

				
	
		}

				/// <summary>
				/// Same flow as THREEfinished with factor 4: val 8 adds 32 to the score and becomes
				/// 32.
				/// </summary>
				public void TWOfinished ()
				{
		if (rightNumber.val == val) {
							rightNumber.val = 0;
							rightNumber.UpdateNumber ();

				}
		if (leftNumber.val == val) {
							leftNumber.val = 0;
								leftNumber.UpdateNumber ();
							
				}
		if (belowNumber.val == val) {
							belowNumber.val = 0;
								belowNumber.UpdateNumber ();
							
				}
		UpdateNumber();
		rightNumber.repositionImageRend ();
		leftNumber.repositionImageRend ();
		belowNumber.repositionImageRend ();
		earth.score = earth.score + (val * 4);
		 val = val * 4;
		buildingEffect.SetActive(true);
		check();
		UpdateNumber ();
		audioManager.playSound(1);
	
	

				}
				/// <summary>
				/// Same flow with factor 2: val 2 adds 4 to the score and becomes 4.
				/// </summary>
				public void ONEfinished ()
				{
		if (rightNumber.val == val) {
				rightNumber.val = 0;	
				rightNumber.UpdateNumber ();

				}
		if (leftNumber.val == val) {
				leftNumber.val = 0;		
				leftNumber.UpdateNumber ();
							
				}
		if (belowNumber.val == val) {
				belowNumber.val = 0;	
				belowNumber.UpdateNumber ();
				
				}
		UpdateNumber();
		rightNumber.repositionImageRend ();
		leftNumber.repositionImageRend ();
		belowNumber.repositionImageRend ();
		 earth.score = earth.score + (val * 2);
		 val = val * 2;
		buildingEffect.SetActive(true);
		check();
		UpdateNumber();
		audioManager.playSound(0);
		
				}

	/// <summary>
	/// Snaps the tweened image back to its cached local position, and an emptied tile also gets
	/// image scale 0.5, replacing grow's 1.1. Each finish method calls this on all three
	/// neighbours, and each call sets earth.canRotate back to true.
	/// </summary>
	public void repositionImageRend()
	{
		imageRenderer.transform.localPosition = ImageStartPos;
		if (val == 0 ) {
						imageRenderer.transform.localScale = new Vector3 (0.5f, 0.5f, 0.5f);
				}
		earth.canRotate = true;
		
	}
	void reRot()
	{
		imageRenderer.transform.localEulerAngles = ImageStarRot;

	}

	/// <summary>
	/// Scales the image to 1.1 in local space with iTween's default timing; used when a tile is
	/// seeded or receives a split value.
	/// </summary>
	public void grow()
	{
		iTween.ScaleTo(imageRenderer.gameObject, iTween.Hash ("x", 1.1f, "y", 1.1f, "loopType", "none", "islocal", true));
	}

		/// <summary>
		/// Acts only when SwipeController reports neither left nor right and val is at least 8. It
		/// then splits only if some pair of neighbours is empty: left and right, left and below, or
		/// below and right.
		/// </summary>
		public void splitInitiate()
		{
		if(!SwipeController.isLeft() && !SwipeController.isRight()) {
		 if (val >= 8) {
				
				if (leftNumber.val == 0 && rightNumber.val == 0) {
						Split ();
				} else if (leftNumber.val == 0 && belowNumber.val == 0) {
						Split ();
				} else if (belowNumber.val == 0 && rightNumber.val == 0) {
						Split ();
				} else if (leftNumber.val == 0 && rightNumber.val == rightHalf) {
						
				}
				}
		}
		}

		/// <summary>
		/// Flags a move for earth, then fills the first empty pair in this order: left and right,
		/// below and right, below and left. Each neighbour gets val/4 and this tile keeps val/2,
		/// e.g. 16 gives neighbours 4 and this tile 8. This tile's check runs before the
		/// neighbours' sprites refresh, and then each neighbour checks for its own merges.
		/// </summary>
		void Split()
		{

		earth.canCheckMoveMade = true;

		Debug.Log (gameObject.name);
		if (leftNumber.val == 0 && rightNumber.val == 0) {
						leftNumber.val = val / 2 / 2;
						rightNumber.val = val / 2 / 2;
						val = val / 2 ;
				leftNumber.grow();
				rightNumber.grow();
			check ();
			leftNumber.UpdateNumber ();
			rightNumber.UpdateNumber ();
				rightNumber.check ();
					leftNumber.check ();
				} else if (belowNumber.val == 0 && rightNumber.val == 0) {
						belowNumber.val = val / 2 / 2;
						rightNumber.val = val / 2 / 2;
						val = val / 2;
				belowNumber.grow();
				rightNumber.grow();
			check ();
			belowNumber.UpdateNumber ();
			rightNumber.UpdateNumber ();
			belowNumber.check ();
			rightNumber.check ();
				} else if (belowNumber.val == 0 && leftNumber.val == 0) {
						leftNumber.val = val / 2 / 2;
						belowNumber.val = val / 2 / 2;
						val = val / 2 ;
				leftNumber.grow();
				belowNumber.grow();
			check ();
			belowNumber.UpdateNumber ();
			leftNumber.UpdateNumber ();
			belowNumber.check ();
			leftNumber.check ();
				}

	}

}
