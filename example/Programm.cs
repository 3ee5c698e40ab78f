// The start: plays the engine's part for the app. It registers the two scenes, loads the menu,
// and turns each line typed on standard input into a tap; then one second of simulated time
// passes, and each text on screen that changed is printed as "name: text".
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public class Sitzung
{
    const int BilderProSekunde = 20;
    readonly Dictionary<Behaviour, string> gezeigt = new Dictionary<Behaviour, string>();

    /// <summary>Loads the menu and returns what the screen shows.</summary>
    public string Beginne()
    {
        Szenen.Registriere();
        FrameLoop.LoadNow(0);
        return Sekunde();
    }

    /// <summary>
    /// One line of input: the name of an active button taps it, "Escape" is the Android back key,
    /// ":text" types the text into the active input field. Returns what changed on the screen.
    /// </summary>
    public string Eingabe(string zeile)
    {
        zeile = zeile.Trim();
        var knopf = Aktive<Button>().FirstOrDefault(k => k.interactable && k.name == zeile);
        var feld = Aktive<InputField>().FirstOrDefault(f => f.interactable);
        if (knopf != null)
        {
            knopf.onClick.Invoke();
        }
        else if (zeile == "Escape")
        {
            FrameLoop.PressKey(KeyCode.Escape);
        }
        else if (zeile.StartsWith(":") && feld != null)
        {
            feld.text = zeile.Substring(1);
        }
        else
        {
            return "Buttons: " + string.Join(" ", Aktive<Button>().Where(k => k.interactable).Select(k => k.name).Distinct()) + "\n" + Sekunde();
        }
        return Sekunde();
    }

    static IEnumerable<T> Aktive<T>() where T : Behaviour
    {
        return FrameLoop.Objects.SelectMany(o => o.Components).OfType<T>().Where(c => c.isActiveAndEnabled);
    }

    string Sekunde()
    {
        for (int i = 0; i < BilderProSekunde && !FrameLoop.QuitRequested; i++)
        {
            FrameLoop.Step(1f / BilderProSekunde);
        }
        var ausgabe = new StringBuilder();
        var sichtbar = Aktive<Behaviour>().Where(c => c is Text || c is TEXDraw).ToList();
        foreach (var text in sichtbar)
        {
            string inhalt = text is Text t ? t.text : ((TEXDraw)text).text;
            gezeigt.TryGetValue(text, out string vorher);
            if (inhalt != (vorher ?? string.Empty))
            {
                ausgabe.Append(text.name).Append(": ").Append(inhalt).Append('\n');
            }
            gezeigt[text] = inhalt;
        }
        foreach (var weg in gezeigt.Keys.Except(sichtbar).ToList())
        {
            gezeigt.Remove(weg);
        }
        return ausgabe.ToString();
    }
}

public static class Programm
{
    public static void Main()
    {
        var sitzung = new Sitzung();
        Console.Write(sitzung.Beginne());
        string zeile;
        while (!FrameLoop.QuitRequested && (zeile = Console.ReadLine()) != null)
        {
            Console.Write(sitzung.Eingabe(zeile));
        }
    }
}
