/*
 * Checks each game script by wiring its references to fresh objects, advancing simulated time in
 * whole frames through the inherited Run, and asserting object state at set points in time. Each
 * test builds only the objects that one script needs, and the base constructor clears the scene
 * first. Checkpoints are cumulative: every Run continues from where the last one stopped.
 */
using UnityEngine;
using Xunit;

/// <summary>The tutorials, the scene menu, the camera and ResetRotation, on the objects a scene would give them.</summary>
public class ScriptTests : SceneTest
{
	/// <summary>
	/// Objects are active unless asked otherwise, so a test can tell a script-driven hide or show
	/// apart from the starting state.
	/// </summary>
	static GameObject Make(string name, bool active = true)
	{
		var made = new GameObject(name);
		made.SetActive(active);
		return made;
	}

	[Fact]
	public void EarthTutorialSwipesRightLeftDownAndAgain()
	{
		var tutorial = Make("Tutorial").AddComponent<EarthTutorial>();
		tutorial.earth = Make("Earth");
		tutorial.hand = Make("Hand");
		tutorial.bush = Make("Bush");
		Run(1.5f);
		// Euler angles read back in the range 0 to 360, so 315 here is a turn of -45 degrees about
		// z.
		Assert.Equal(315f, tutorial.earth.transform.eulerAngles.z, 2);
		Run(1.2f);
		Assert.Equal(0f, tutorial.earth.transform.eulerAngles.z, 2);
		Run(1.2f);
		Assert.True(tutorial.bush.activeSelf);
		Assert.Equal(-278.8f, tutorial.hand.transform.localPosition.y, 2);
		Run(0.9f);
		Assert.False(tutorial.bush.activeSelf);
		Assert.Equal(-98f, tutorial.hand.transform.localPosition.y, 2);
	}

	[Fact]
	public void Tutorial2PressesTheTreeThenTwoBushesGrow()
	{
		var tutorial = Make("Tutorial").AddComponent<tut2>();
		tutorial.bush1 = Make("Bush 1");
		tutorial.bush2 = Make("Bush 2");
		tutorial.bush1val = Make("Bush 1 value");
		tutorial.bush2val = Make("Bush 2 value");
		tutorial.treeSwap = Make("Tree swap");
		tutorial.tree = Make("Tree");
		tutorial.hand = Make("Hand");
		Run(1.5f);
		Assert.Equal(-159f, tutorial.hand.transform.localPosition.y, 2);
		Run(1f);
		Assert.True(tutorial.bush2.activeSelf && tutorial.treeSwap.activeSelf);
		Assert.False(tutorial.tree.activeSelf);
		Run(0.7f);
		Assert.False(tutorial.bush2.activeSelf);
		Assert.True(tutorial.tree.activeSelf);
		Assert.Equal(0.1f, tutorial.bush2.transform.localScale.x, 3);
	}

	[Fact]
	public void Tutorial3MergesIntoTreeTentHouseAndAgain()
	{
		var tutorial = Make("Tutorial").AddComponent<tut4>();
		tutorial.mainBush = Make("Main bush");
		tutorial.bushL = Make("Left bush");
		tutorial.bushR = Make("Right bush");
		tutorial.bushB = Make("Below bush");
		// Tree, tent and house start hidden so that each merge result can be seen to appear in
		// turn and the previous one to disappear.
		tutorial.tree = Make("Tree", false);
		tutorial.tent = Make("Tent", false);
		tutorial.house = Make("House", false);
		Run(2.75f);
		Assert.True(tutorial.tree.activeSelf);
		Run(5.25f);
		Assert.True(tutorial.tent.activeSelf);
		Assert.False(tutorial.tree.activeSelf);
		Run(6f);
		Assert.True(tutorial.house.activeSelf);
		Assert.False(tutorial.tent.activeSelf);
		Run(1.5f);
		Assert.False(tutorial.house.activeSelf);
		Assert.True(tutorial.bushL.activeSelf && tutorial.mainBush.activeSelf);
	}

	[Fact]
	public void TheSceneMenuAsksForTheSceneClicked()
	{
		Make("Menu").AddComponent<SceneLoaderUI>();
		var scene2 = new Vector3(50, 80, 0);
		// The start and end points are the same, so the pointer does not move between press and
		// release.
		GameScene.Drag(scene2, scene2);
		Assert.Equal("DemoScene2", Application.loadedLevelName);
	}

	[Fact]
	public void TheCameraEasesBehindAndAboveItsTarget()
	{
		var follow = Make("Camera").AddComponent<SmoothFollow>();
		Run(1f);
		// With no target set, the camera stays at the origin instead of moving.
		Assert.Equal(0f, follow.transform.position.magnitude);
		follow.target = Make("Target").transform;
		follow.target.rotation = Quaternion.Euler(0, 90, 0);
		Run(10f);
		var at = follow.transform.position;
		// A target turned 90 degrees about y faces +x, so behind it is -x: 10 back and 5 up.
		Assert.Equal(new[] { -10f, 5f, 0f }, new[] { at.x, at.y, at.z }, (a, b) => System.Math.Abs(a - b) < 0.01f);
		Assert.Equal(90f, follow.transform.eulerAngles.y, 2);
		// The camera looks down at the target by atan(5 / 10), which is about 26.57 degrees.
		Assert.Equal(26.57f, follow.transform.eulerAngles.x, 2);
	}

	[Fact]
	public void ResetRotationKeepsTheObjectUnrotatedUnderATurnedParent()
	{
		var parent = Make("Parent");
		var child = Make("Child");
		child.transform.parent = parent.transform;
		child.AddComponent<ResetRotation>();
		parent.transform.rotation = Quaternion.Euler(0, 0, 30);
		Host.Frame(GameScene.Step);
		Assert.Equal(0f, child.transform.eulerAngles.z, 3);
		// The local angle cancels the parent's 30 degrees: -30 reads back as 330.
		Assert.Equal(330f, child.transform.localEulerAngles.z, 2);
	}
}
