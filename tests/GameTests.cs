/*
 * Tests the game through GameScene. The constructor builds a fresh scene for each test, and tests
 * set tile vals directly where they need a board. Moves go through Play, which asserts that the
 * move parses and then settles for four seconds. Results are read from tile vals, the tile under
 * the cloud, the earth's angle and score, sprite names and the "sound: " lines that AudioSource
 * prints. A few tests drive frames themselves with Drag, Host.Frame or Run, to look inside a move
 * before it settles.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The game scene of the example program, played by typed moves.</summary>
public class GameTests : SceneTest
{
	readonly GameScene scene;

	public GameTests()
	{
		scene = new GameScene();
		// One frame runs every behaviour's Start, because Host.Frame sends Start before the first
		// message, so this happens before a test writes any vals.
		Host.Frame(GameScene.Step);
	}

	void Play(string move)
	{
		Assert.True(scene.Move(move));
		scene.Settle();
	}

	/// <summary>
	/// Index order: 0 is the top tile, and the indices go anticlockwise.
	/// </summary>
	int[] Surface => scene.surface.Select(t => t.val).ToArray();

	[Fact]
	public void SwipeDownSeedsABushUnderTheCloud()
	{
		Play("down");
		Assert.Equal(new[] { 2, 0, 0, 0, 0, 0, 0, 0 }, Surface);
		Assert.Contains("sound: seed", printed.ToString());
		// Tile builds images at scale 0.5; a seeded image ends at 1.1.
		Assert.Equal(1.1f, scene.surface[0].imageRenderer.transform.localScale.x, 3);
		Assert.Equal("bush", scene.surface[0].imageRenderer.sprite.name);
	}

	[Fact]
	public void SwipesTurnTheNextTileUnderTheCloud()
	{
		Play("right");
		Assert.Same(scene.surface[1], scene.cloud.number);
		// RotateBy z -0.125 is -0.125 × 360 = -45°, read back in 0..360 as 315. That turn brings
		// tile 1 (at +45°) to the top; two lefts add 90°, giving 405, or 45°, which brings tile 7
		// up.
		Assert.Equal(315f, scene.earth.transform.eulerAngles.z, 2);
		Play("left");
		Play("left");
		Assert.Same(scene.surface[7], scene.cloud.number);
	}

	[Fact]
	public void EqualNeighboursMergeIntoTheTile()
	{
		// Tile 1 is tile 0's leftNumber, so the seed of 2 on tile 0 meets an equal neighbour.
		scene.surface[1].val = 2;
		Play("down");
		Assert.Equal(new[] { 4, 0, 0, 0, 0, 0, 0, 0 }, Surface);
		Assert.Equal(4, scene.earth.score);
		Assert.Contains("sound: merge one", printed.ToString());
		var emptied = scene.surface[1].imageRenderer.transform;
		Assert.Equal(0f, emptied.localPosition.magnitude, 3);
		Assert.Equal(0.5f, emptied.localScale.x, 3);
		Assert.True(scene.earth.canRotate);
	}

	[Fact]
	public void TappingABigTileSplitsItOntoEmptyNeighbours()
	{
		scene.surface[0].val = 8;
		Play("tap 0");
		// The 8 becomes 4 on tile 0 and 2 on each side neighbour (1 and 7); the total stays 8.
		Assert.Equal(new[] { 4, 2, 0, 0, 0, 0, 0, 2 }, Surface);
		Assert.Equal(0, scene.inner[0].val);
		Assert.Equal(8, scene.surface.Sum(t => t.val));
	}

	[Fact]
	public void TilesShowTheSpritesOfTheirValueAndStayUpright()
	{
		string[] images = { "bush", "tree", "tent", "house", "image 32", "image 64", "image 128", "image 256" };
		var tile = scene.surface[2];
		for (int k = 0; k < 8; k++) {
			// 2 << k runs 2, 4 … 256, matching Tile's "number " + (1 << k) for k from 1 to 8 and
			// ImageNames[k].
			tile.val = 2 << k;
			tile.UpdateNumber();
			Assert.Equal("number " + (2 << k), tile.spriteRenderer.sprite.name);
			Assert.Equal(images[k], tile.imageRenderer.sprite.name);
		}
		Play("right");
		Assert.Equal(0f, tile.transform.eulerAngles.z, 2);
		Assert.Equal(0f, tile.imageRenderer.transform.eulerAngles.z, 2);
		// Surface 2 sits at 90°, (-3, 0); after the -45° turn it is at 45°, so y = 3 × cos 45° ≈
		// 2.12.
		Assert.Equal(2.12f, tile.transform.position.y, 2);
	}

	[Theory]
	[InlineData(0)]
	[InlineData(512)]
	public void OtherValuesShowNoSprite(int value)
	{
		var tile = scene.surface[0];
		// Showing 2 first means the null checks prove the sprites are cleared, not just never set.
		tile.val = 2;
		tile.UpdateNumber();
		tile.val = value;
		tile.UpdateNumber();
		Assert.Null(tile.spriteRenderer.sprite);
		Assert.Null(tile.imageRenderer.sprite);
	}

	[Fact]
	public void PlaySoundPlaysThatClip()
	{
		scene.audio.playSound(1);
		// Clip 1 is "merge two"; EndsWith checks that it is the last line printed.
		Assert.EndsWith("\nsound: merge two", printed.ToString().Trim());
	}

	[Fact]
	public void TheSoundButtonMutesAndUnmutes()
	{
		Play("sound");
		Assert.Equal("sound off", scene.volume.soundIMage.sprite.name);
		Play("down");
		Assert.DoesNotContain("sound:", printed.ToString());
		Play("sound");
		// The muted seed already left 2 on tile 0, so the turn puts the empty tile 1 under the
		// cloud for an audible seed.
		Play("right");
		Play("down");
		Assert.Contains("sound: seed", printed.ToString());
		Assert.Equal("sound on", scene.volume.soundIMage.sprite.name);
	}

	[Fact]
	public void ThePointerGivesTheSwipeDirectionForOneFrame()
	{
		var start = new Vector3(400, 300, 0);
		// |x| 200 beats |y| 30, so this is Left; (-30, -200) gives Down; (20, -20) is 28.3 long,
		// under 50, so it is a Tap.
		GameScene.Drag(start, start + new Vector3(-200, 30, 0));
		Assert.True(SwipeController.isLeft());
		Host.Frame(GameScene.Step);
		Assert.False(SwipeController.isLeft());
		GameScene.Drag(start, start + new Vector3(200, 0, 0));
		Assert.True(SwipeController.isRight());
		GameScene.Drag(start, start + new Vector3(-30, -200, 0));
		Assert.True(SwipeController.isDown());
		GameScene.Drag(start, start + new Vector3(20, -20, 0));
		Assert.False(SwipeController.isDown() || SwipeController.isLeft() || SwipeController.isRight());
	}

	[Theory]
	[InlineData(2, 8, "merge two")]
	[InlineData(3, 16, "merge three")]
	public void MoreNeighboursMergeIntoMore(int neighbours, int value, string sound)
	{
		// Surface 1 and 7 are both tile 0's side neighbours, and inner 0 is its belowNumber; each
		// extra equal neighbour doubles the result once more.
		scene.surface[1].val = scene.surface[7].val = 2;
		if (neighbours == 3) scene.inner[0].val = 2;
		Play("down");
		Assert.Equal(new[] { value, 0, 0, 0, 0, 0, 0, 0 }, Surface);
		Assert.Equal(0, scene.inner[0].val);
		Assert.Equal(value, scene.earth.score);
		Assert.Contains("sound: " + sound, printed.ToString());
	}

	[Fact]
	public void AMergeChainsIntoTheNext()
	{
		scene.surface[1].val = 2;
		scene.surface[7].val = 4;
		Play("down");
		Assert.Equal(new[] { 8, 0, 0, 0, 0, 0, 0, 0 }, Surface);
		// 2 + 2 gives 4 (score 4); that 4 then merges with tile 7's 4 into 8 (score 4 + 8 = 12).
		Assert.Equal(12, scene.earth.score);
	}

	[Fact]
	public void AnEmptyTileDoesNotMerge()
	{
		scene.Move("right");
		// Half a second covers the 0.2-second turn.
		Run(0.5f);
		Assert.Same(scene.surface[1], scene.cloud.number);
		Assert.True(scene.earth.canRotate);
	}

	[Fact]
	public void SeedingAnOccupiedTileChangesNothing()
	{
		scene.surface[0].val = 4;
		Play("down");
		Assert.Equal(4, scene.surface[0].val);
		Assert.DoesNotContain("sound:", printed.ToString());
		Assert.Equal(0.5f, scene.surface[0].imageRenderer.transform.localScale.x, 3);
	}

	[Fact]
	public void NoTurnWhileAMergeRuns()
	{
		scene.surface[1].val = 2;
		scene.Move("down");
		// 0.2 s into the merge, canRotate is still cleared, so the right swipe is ignored.
		Run(0.2f);
		Play("right");
		Assert.Same(scene.surface[0], scene.cloud.number);
		Assert.Equal(0f, scene.earth.transform.eulerAngles.z, 2);
	}

	[Theory]
	[InlineData("below and right")]
	[InlineData("below and left")]
	public void ASplitFillsTheEmptyPair(string empty)
	{
		var tile = scene.surface[0];
		tile.val = 16;
		var full = empty.EndsWith("right") ? tile.leftNumber : tile.rightNumber;
		var freed = empty.EndsWith("right") ? tile.rightNumber : tile.leftNumber;
		full.val = 64;
		Play("tap 0");
		// 16 splits into 8 kept, 4 below and 4 on the free side; the 64 side is untouched.
		Assert.Equal(new[] { 8, 4, 64 }, new[] { tile.val, tile.belowNumber.val, full.val });
		Assert.Equal(4, freed.val);
	}

	[Fact]
	public void NoSplitBelowEightDuringAHorizontalSwipeOrWithNoEmptyPair()
	{
		var tile = scene.surface[0];
		tile.val = 4;
		Play("tap 0");
		Assert.Equal(4, tile.val);

		tile.val = 8;
		// Drag leaves Left as the direction for this frame, so the direct splitInitiate call sees
		// a horizontal swipe.
		GameScene.Drag(new Vector3(400, 300, 0), new Vector3(200, 300, 0));
		tile.splitInitiate();
		Assert.Equal(new[] { 8, 0, 0 }, new[] { tile.val, tile.leftNumber.val, tile.rightNumber.val });

		// Settles the turn started by that swipe before the next case.
		scene.Settle();
		var other = scene.surface[4];
		other.val = 8;
		// Both sides are full, so no side pairs with the empty tile below, and nothing splits.
		other.leftNumber.val = other.rightNumber.val = 64;
		Play("tap 4");
		Assert.Equal(new[] { 8, 0 }, new[] { other.val, other.belowNumber.val });
	}
}
