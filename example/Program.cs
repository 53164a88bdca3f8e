using System;
using UnityEngine;

/// <summary>
/// Starts the game as Unity's player would, then reads a line at a time: "tap" taps the Next
/// button (no time passes), "wait" lets 0.6 s of frames pass. The screen is printed after the start
/// and 0.6 s, and after every line.
/// </summary>
public static class Program
{
    public static void Main()
    {
        DialogScene.Build();
        UnityPlayer.Run(0.6f);
        Console.Write(DialogScene.Screen());

        string line;
        while ((line = Console.ReadLine()) != null)
        {
            if (line.Trim() == "tap" && DialogScene.Dialog != null)
                DialogScene.TapNext();
            else if (line.Trim() == "wait")
                UnityPlayer.Run(0.6f);
            Console.Write(DialogScene.Screen());
        }
    }
}
