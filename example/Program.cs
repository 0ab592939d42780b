using System;
using UnityEngine;

// Starts the game at the main menu, then runs the player's input, one command a line, until the input ends or the game quits.
Host.Start();
string line;
while (!Engine.quit && (line = Console.ReadLine()) != null)
	Host.Run(line);
