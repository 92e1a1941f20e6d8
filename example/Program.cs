// Starts the game: loads the scene, runs its first frame, then one command a line from standard
// input, printing what the screen shows after each.
using System;

Game.LoadScene();
Game.Frame();
Console.WriteLine(Game.Describe());
string line;
while ((line = Console.ReadLine()) != null)
	Console.WriteLine(Game.Apply(line) ? Game.Describe() : Game.Usage);
