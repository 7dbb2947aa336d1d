// Stand-in for the Unity player: builds the scene named on the command line ("Start" unless named),
// then runs one typed command a line from standard input until it ends.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    public static void Main(string[] args)
    {
        Assets.Register();
        SceneManager.LoadScene(args.Length > 0 ? args[0] : "Start");
        Commands commands = new Commands();
        Console.WriteLine("Commands: wait SECONDS, click NAME, drag NAME DY, toggle NAME on|off, slide NAME VALUE, touch X Y [X2 Y2], lift, contact A B, show");
        commands.Run("wait 0");
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            commands.Run(line);
        }
        PlayerPrefs.Save();
    }
}
