// The start of the game: the stand-in for the Unity player. Reads one command a line and prints the screen.
using System;
using UnityEngine;

Player player = new Player();
Console.WriteLine(ScreenText.Of(player.Scene));
string line;
while (!Application.hasQuit && (line = Console.ReadLine()) != null)
{
    if (player.Run(line))
    {
        Console.WriteLine(ScreenText.Of(player.Scene));
    }
    else
    {
        Console.WriteLine("commands: touch X Y | release | back | wait S");
    }
}
if (Application.hasQuit)
{
    Console.WriteLine("the game quit");
}
