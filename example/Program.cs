// Starts the game: builds the game scene, then reads one move a line from standard input and, after
// each, runs the game until it settles and prints the board.
using System;

var scene = new GameScene();
scene.Settle();
Console.WriteLine(scene.Status());
for (string line; (line = Console.ReadLine()) != null;) {
	if (line.Trim() == "") continue;
	if (!scene.Move(line)) {
		Console.WriteLine("unknown move: " + line);
		continue;
	}
	scene.Settle();
	Console.WriteLine(scene.Status());
}
