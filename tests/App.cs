using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the program as the start does, taps what a user would, and reads what the screen shows.
static class App
{
    /// <summary>
    /// Runs once, before any test, so sessions in this process see a German system.
    /// </summary>
    [ModuleInitializer]
    internal static void Deutsch()
    {
        Environment.SetEnvironmentVariable("LANG", "de_DE.UTF-8");
    }

    public static Sitzung Starte()
    {
        var sitzung = new Sitzung();
        sitzung.Beginne();
        return sitzung;
    }

    // each comma-separated line in turn; returns all that the screen showed
    public static string Tippe(this Sitzung sitzung, string zeilen)
    {
        return string.Concat(zeilen.Split(',').Select(sitzung.Eingabe));
    }

    public static T Skript<T>() where T : Component
    {
        return FrameLoop.Objects.SelectMany(o => o.Components).OfType<T>().First();
    }

    // what the engine logged to standard error while the action ran
    public static string Log(Action aktion)
    {
        // Console.Error is process-wide, so the assembly turns off parallel tests.
        var alt = Console.Error;
        var log = new StringWriter();
        Console.SetError(log);
        try
        {
            aktion();
        }
        finally
        {
            Console.SetError(alt);
        }
        return log.ToString();
    }

    // the program started as the README says, in its own process
    public static string Prozess(string sprache, string eingabe)
    {
        var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "example.dll"))
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
        };
        start.Environment["LANG"] = sprache;
        using var prozess = Process.Start(start);
        prozess.StandardInput.Write(eingabe.Replace(',', '\n') + "\n");
        // Closing standard input tells the program its input ended after the last line.
        prozess.StandardInput.Close();
        // Standard error drains in the background, so a full error pipe can't block the child
        // while standard output is read.
        var fehler = prozess.StandardError.ReadToEndAsync();
        string ausgabe = prozess.StandardOutput.ReadToEnd();
        // A program that hangs fails the test after a minute.
        Assert.True(prozess.WaitForExit(60000));
        Assert.Equal(0, prozess.ExitCode);
        return ausgabe;
    }
}
