// The host's part: starts a level and runs frames from an input script read on standard input,
// one line a step: N [key ...] [mouse X Y] [click] [rclick]. Whenever the GUI drawn in a frame
// differs from the previous frame's, the frame number and its elements are printed.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;

Console.OutputEncoding = Encoding.UTF8;
Levels.Register();
Engine.Load(args.Length > 0 ? args[0] : "Start");
float mouseX = 0, mouseY = 0;
string shown = "", line;
while (!Engine.quit && (line = Console.ReadLine()) != null)
{
    string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0 || words[0].StartsWith("#"))
        continue;
    var keys = new List<string>();
    var presses = new List<string>();
    for (int i = 1; i < words.Length; i++)
    {
        if (words[i] == "mouse")
        {
            mouseX = float.Parse(words[++i]);
            mouseY = float.Parse(words[++i]);
        }
        else if (words[i] == "click" || words[i] == "rclick")
            presses.Add(words[i] == "click" ? "mouse 0" : "mouse 1");
        else
            keys.Add(words[i].Replace('_', ' '));
    }
    for (int n = int.Parse(words[0]); n > 0 && !Engine.quit; n--, presses.Clear())
    {
        Input.Feed(mouseX, mouseY, keys.Concat(presses).ToArray());
        Engine.Frame();
        string now = string.Join("\n", Engine.drawn.Select(d => "  " + d));
        if (now != shown)
            Console.WriteLine("frame " + Engine.frameCount + ":\n" + now);
        shown = now;
    }
}
