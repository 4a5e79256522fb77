// Plays the host's part: opens scene 0, then runs one command a line until the input ends or the game quits.
using UnityEngine;

Game.Load();
string line;
// Stops at the end of input or once a script calls Application.Quit.
while (!Application.hasQuit && (line = System.Console.ReadLine()) != null)
    Game.Command(line);
