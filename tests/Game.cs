using System;
using System.Diagnostics;
using System.IO;
using System.Linq;

// Starts the example in a fresh working folder, types the commands on its standard input,
// and keeps what it printed.
class Game
{
    /// <summary>
    /// Each game gets a fresh folder, so PlayerPrefs.txt never carries over between tests.
    /// </summary>
    public readonly string Folder = Directory.CreateTempSubdirectory().FullName;

    public Game(string prefs = "")
    {
        File.WriteAllText(Path.Combine(Folder, "PlayerPrefs.txt"), prefs);
    }

    /// <summary>
    /// Return passes the title, touching the pad brings up its prompt, and the second Return loads
    /// the stage.
    /// </summary>
    public static string Enter(int stage) => "key Return\nhit stage" + stage + "\nkey Return";

    public string Play(params string[] commands)
    {
        var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "example.dll"))
        {
            WorkingDirectory = Folder,
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
        };
        using var process = Process.Start(start);
        process.StandardInput.Write(string.Join("\n", commands) + "\n");
        // Closing input ends the program's read loop, so ReadToEnd returns.
        process.StandardInput.Close();
        var output = process.StandardOutput.ReadToEnd();
        process.WaitForExit();
        return output;
    }

    // What each `show` printed, with what came after it until the next one.
    public string[] Shows(params string[] commands) => Play(commands).Split("\nshow ").Skip(1).ToArray();

    public string[] Prefs => File.ReadAllLines(Path.Combine(Folder, "PlayerPrefs.txt"));
}
