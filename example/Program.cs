// Starts the game at the start menu and plays it from commands on standard input until quit.
using System;
using UnityEngine;

Game.Start ("playerprefs.txt");
Console.WriteLine (Game.Status ());
string line;
while (!Engine.quit && (line = Console.ReadLine ()) != null)
	Console.WriteLine (Game.Run (line));
