// The host: does the Unity engine's part for the game's scripts. It builds scene 0 (or the scene
// given as the first argument), then reads typed commands, one a line, until input ends or the
// game quits. See Host.cs for the commands and Scenes.cs for what each scene holds.
using System;
using UnityEngine;

Host.Start(args.Length > 0 ? int.Parse(args[0]) : 0);
string line;
while (!Engine.HasQuit && (line = Console.ReadLine()) != null)
    Host.Handle(line);
