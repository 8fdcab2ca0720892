// The start: each line of standard input is one click, until quit or the end of input.
using System;

var scene = new Scene();
Console.WriteLine(scene.Screen());
for (string line; (line = Console.ReadLine()) != null && scene.Command(line);)
{
}
