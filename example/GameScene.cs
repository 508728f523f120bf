using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// What the game scene would hold, wired as the inspector would, and the player's moves through the
/// stand-in's pointer. The planet has 8 surface tiles at 45° steps, tile 0 at the top and the indices
/// going anticlockwise, an inner ring under them and a core of val -1 under that; the cloud sits over
/// the top surface tile.
/// </summary>
public class GameScene
{
	public const float Step = 0.02f;
	static readonly string[] ImageNames = { "bush", "tree", "tent", "house", "image 32", "image 64", "image 128", "image 256" };

	public readonly Earth earth;
	public readonly cloud cloud;
	public readonly numbers[] surface = new numbers[8], inner = new numbers[8];
	public readonly numbers core;
	public readonly volumeCntrl volume;
	public readonly AudioManage audio;

	/// <summary>Empties the stand-in's scene and builds the game scene in it.</summary>
	public GameScene()
	{
		Host.Clear();
		new GameObject("Swipe").AddComponent<SwipeController>();

		var speaker = new GameObject("Audio");
		audio = speaker.AddComponent<AudioManage>();
		audio.source = speaker.AddComponent<AudioSource>();
		audio.clips = new[] { "merge one", "merge two", "merge three", "seed" }.Select(n => new AudioClip(n)).ToArray();

		var button = new GameObject("Sound button");
		volume = button.AddComponent<volumeCntrl>();
		volume.soundIMage = button.AddComponent<Image>();
		volume.soundOn = new Sprite("sound on");
		volume.soundOff = new Sprite("sound off");
		volume.source = audio.source;

		earth = new GameObject("Earth").AddComponent<Earth>();
		core = Tile("Core", 0, 0);
		core.val = -1;
		for (int i = 0; i < 8; i++) {
			surface[i] = Tile("Surface " + i, i, 3f);
			inner[i] = Tile("Inner " + i, i, 1.8f);
		}
		for (int i = 0; i < 8; i++) {
			foreach (var (ring, below) in new[] { (surface, inner[i]), (inner, core) }) {
				ring[i].leftNumber = ring[(i + 1) % 8];
				ring[i].rightNumber = ring[(i + 7) % 8];
				ring[i].belowNumber = below;
			}
		}

		var sky = new GameObject("Cloud");
		sky.transform.localPosition = new Vector3(0, 3.8f, 0);
		sky.AddComponent<Collider2D>();
		cloud = sky.AddComponent<cloud>();
		cloud.GodRays = new GameObject("God rays");
		cloud.GodRays.transform.parent = sky.transform;
		cloud.GodRays.transform.localScale = new Vector3(0, 1, 1);
		cloud.earth = earth;
		cloud.audioManager = audio;
	}

	numbers Tile(string name, int index, float radius)
	{
		double angle = index * Math.PI / 4;
		var tile = new GameObject(name);
		tile.transform.parent = earth.transform;
		tile.transform.localPosition = new Vector3((float)(-radius * Math.Sin(angle)), (float)(radius * Math.Cos(angle)), 0);
		tile.AddComponent<SpriteRenderer>();
		tile.AddComponent<Collider2D>();
		var image = new GameObject(name + " image");
		image.transform.parent = tile.transform;
		image.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
		var effect = new GameObject(name + " building effect");
		effect.transform.parent = tile.transform;
		effect.SetActive(false);

		var number = tile.AddComponent<numbers>();
		number.imageRenderer = image.AddComponent<SpriteRenderer>();
		number.buildingEffect = effect;
		number.numberSprites = Enumerable.Range(1, 8).Select(k => new Sprite("number " + (1 << k))).ToArray();
		number.imageSprites = ImageNames.Select(n => new Sprite(n)).ToArray();
		number.earth = earth;
		number.audioManager = audio;
		return number;
	}

	/// <summary>
	/// Plays one typed move: left, right or down (a swipe of 200 pixels), tap N (a short press,
	/// then tile N's splitInitiate; 0 to 7 are the surface, 8 to 15 the inner ring) or sound (the
	/// sound button). False for a line that is no move.
	/// </summary>
	public bool Move(string line)
	{
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		var start = new Vector3(400, 300, 0);
		switch (words) {
		case ["left"]: Drag(start, start + new Vector3(-200, 0, 0)); return true;
		case ["right"]: Drag(start, start + new Vector3(200, 0, 0)); return true;
		case ["down"]: Drag(start, start + new Vector3(0, -200, 0)); return true;
		case ["sound"]: volume.toggleSound(); return true;
		case ["tap", var n] when int.TryParse(n, out int i) && i >= 0 && i < 16:
			Drag(start, start);
			(i < 8 ? surface[i] : inner[i - 8]).splitInitiate();
			return true;
		default: return false;
		}
	}

	/// <summary>Presses the pointer in one frame and releases it in the next.</summary>
	public static void Drag(Vector3 from, Vector3 to)
	{
		Input.SetPointer(from, true, false);
		Host.Frame(Step);
		Input.SetPointer(to, false, true);
		Host.Frame(Step);
	}

	/// <summary>Runs four seconds of frames, enough for a merge that chains twice.</summary>
	public void Settle()
	{
		for (int i = 0; i < 200; i++) Host.Frame(Step);
	}

	public string Status() =>
		$"surface {string.Join(" ", surface.Select(t => t.val))} | inner {string.Join(" ", inner.Select(t => t.val))}" +
		$" | cloud over {Array.IndexOf(surface, cloud.number)} | score {earth.score}";
}
