// The start's scenes: what Unity loads from the scene files, built in code on the engine stand-in.
// Scene 0 is the menu, scene 1 the level. Fuelle fills every field of a script with objects,
// the way the scene files do; the rest places texts on their canvases and buttons.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Szenen
{
    /// <summary>
    /// Each index pairs a topic with the canvas, title text and description at the same index in
    /// Menue. The names become buttons that the session taps by typing them, and the count of 11
    /// also sizes two caption arrays through Laengen.
    /// </summary>
    static readonly string[] Themen = { "Analysis", "Analy", "LA", "GLSrechnung", "Prozentrechnung", "Bruchrechnung", "Austauschprozesse", "Sonstiges", "QuadratischeFunktionen", "Schriftlichrechnung", "Dezimalrechnung" };
    /// <summary>
    /// Digit key names, b0 to b9.
    /// </summary>
    static readonly string[] Ziffern = Enumerable.Range(0, 10).Select(i => "b" + i).ToArray();
    /// <summary>
    /// Keys that every keyboard of the level gets; each screen adds its own keys to these.
    /// </summary>
    static readonly string[] Zahltasten = Ziffern.Concat(new[] { "bClear", "bMinus", "bDurch", "bKomma", "bReady", "Cancel" }).ToArray();
    /// <summary>
    /// The first four become MatrixEingabe.dimButtons; bNext and bLast go only to keyboards that
    /// take entries.
    /// </summary>
    static readonly string[] Dimensionstasten = { "bZeilePlus", "bZeileMinus", "bSpaltePlus", "bSpalteMinus", "bNext", "bLast" };

    // the button whose caption a text field is, where its name alone doesn't say it
    static readonly Dictionary<string, string> Beschriftungen = new Dictionary<string, string>
    {
        { "fertigText", "bReady" }, { "abbrechenText", "Cancel" }, { "kommaText", "bKomma" }, { "entfText", "bDel" },
        { "switchGleichungText", "bSwitch" }, { "switchKoordText", "bSwitch" }, { "nextEintragText", "bNext" }, { "prevEintragText", "bLast" },
        { "zeileHinzuText", "bZeilePlus" }, { "zeileWegText", "bZeileMinus" }, { "spalteHinzuText", "bSpaltePlus" }, { "spalteWegText", "bSpalteMinus" },
        { "DimAender0", "bZeilePlus" }, { "DimAender1", "bZeileMinus" }, { "DimAender2", "bSpaltePlus" }, { "DimAender3", "bSpalteMinus" },
    };

    // lengths of the arrays that a script indexes but doesn't create
    static readonly Dictionary<string, int> Laengen = new Dictionary<string, int>
    {
        { "namen", 74 }, { "beschreibungen", 74 }, { "doppelt", 14 }, { "austauschExtrawurst", 6 },
        { "chooseAufgabentypText", Themen.Length }, { "abbrechenText", Themen.Length }, { "chooseThemengebietText", 1 },
        { "bewertungButtonsN", 1 }, { "bewertungButtonsB", 1 },
    };

    /// <summary>
    /// This must run before FrameLoop.LoadNow, which looks the index up and throws for one that is
    /// not registered.
    /// </summary>
    public static void Registriere()
    {
        FrameLoop.RegisterScene(0, Menue);
        FrameLoop.RegisterScene(1, Level);
    }

    static void Menue()
    {
        var root = new GameObject("Menue");
        var man = root.AddComponent<manStartCan>();
        // Both scripts are added before either is filled, because Objekt gives a field of a script
        // type an existing script of that type from the scene. It only creates a new child when no
        // such script exists.
        var sprache = root.AddComponent<SetSprache>();
        Fuelle(man);
        Fuelle(sprache);
        // Text typed with a leading colon is set on the input field, and its setter copies it into
        // this Text, so the session prints it.
        man.hateKommi.textComponent = man.hateKommiInhalt;

        // topics
        Canvas[] canvases = { man.analysis, man.analy, man.la, man.glsKlein, man.prozent, man.bruch, man.austausch, man.sonstiges, man.quadFunktionen, man.schriftlich, man.dezimal };
        Text[] themenTexte = { sprache.anaText, sprache.analyText, sprache.laText, sprache.lgsText, sprache.prozentText, sprache.bruchText, sprache.austauschText, sprache.sonstigesText, sprache.quadText, sprache.schriftlichText, sprache.dezimalText };
        // Null marks topics without a description, and Knopf then adds none.
        Text[] themenBeschreibungen = { sprache.anaBeschreibung, null, null, sprache.lgsBeschreibung, null, sprache.bruchBeschreibung, sprache.austauschBeschreibung, null, sprache.quadBeschreibung, sprache.schriftlichBeschreibung, sprache.dezimalBeschreibung };
        // Moving the texts under a canvas means they are shown only while that canvas is active.
        Unter(man.auswahlstufe, sprache.appnameText, sprache.chooseThemengebietText[0]);
        for (int i = 0; i < Themen.Length; i++)
        {
            string thema = Themen[i];
            // The loop variable is copied into thema because every lambda would otherwise share i,
            // which is 11 after the loop, so Themen[11] would throw on the first tap.
            Knopf(man.auswahlstufe.gameObject, thema, () => man.Eingabe(thema), themenTexte[i], themenBeschreibungen[i]);
            Unter(canvases[i], sprache.chooseAufgabentypText[i]);
            // All these back buttons share one name, and the session taps the first of them that
            // is active.
            Knopf(canvases[i].gameObject, "AufgabentypBack", () => man.Eingabe("AufgabentypBack"), sprache.abbrechenText[i]);
        }
        // This button uses element 0 of two one-element arrays as caption and description, which
        // is why Laengen gives both arrays length 1.
        Knopf(man.auswahlstufe.gameObject, "NichtVorhanden", () => man.Eingabe("NichtVorhanden"), sprache.bewertungButtonsN[0], sprache.bewertungButtonsB[0]);
        Knopf(man.auswahlstufe.gameObject, "Beenden", () => man.Eingabe("Beenden"));

        // exercises
        Text[] n = sprache.namen, b = sprache.beschreibungen, d = sprache.doppelt;
        // Ranges are inclusive and the button name is the exercise number: 1 to 12 become buttons
        // 1 to 12, captioned n[1] to n[12]. So namen needs 74 elements to reach the highest
        // number, 73.
        Aufgaben(man, man.analysis, 1, 12, n, b);
        Aufgaben(man, man.analy, 13, 24, n, b);
        Aufgaben(man, man.la, 25, 35, n, b);
        for (int i = 0; i < 6; i++)
        {
            // Exercises 30 to 35 also sit on the LA canvas, and a Text has only one parent. So
            // these copies take their captions from austauschExtrawurst and their descriptions
            // from d[4] to d[9], rather than moving n[30] to n[35] away.
            Aufgabe(man, man.austausch, 30 + i, sprache.austauschExtrawurst[i], d[4 + i]);
        }
        // Exercise 25 already sits on the LA canvas with n[25], so this copy takes n[0] and b[0],
        // which no range uses.
        Aufgabe(man, man.glsKlein, 25, n[0], b[0]);
        Aufgaben(man, man.glsKlein, 36, 38, n, b);
        Aufgaben(man, man.prozent, 39, 44, n, b);
        Aufgaben(man, man.bruch, 45, 51, n, b);
        Aufgaben(man, man.bruch, 59, 60, n, b);
        // 45 and 46 are also bruch buttons, and 59 and 60 are both bruch and dezimal. The second
        // copies take d[0] to d[3] and d[10] to d[13], so doppelt needs 14 elements.
        Aufgabe(man, man.sonstiges, 45, d[0], d[1]);
        Aufgabe(man, man.sonstiges, 46, d[2], d[3]);
        Aufgaben(man, man.quadFunktionen, 52, 58, n, b);
        Aufgabe(man, man.dezimal, 59, d[10], d[11]);
        Aufgabe(man, man.dezimal, 60, d[12], d[13]);
        Aufgaben(man, man.dezimal, 61, 66, n, b);
        Aufgaben(man, man.schriftlich, 67, 73, n, b);

        // rating
        Unter(man.sterneCan, man.headline, man.stern1, man.stern2, man.stern3, man.stern4, man.stern5, man.abschicken, man.kommiSchreiben);
        Action[] sterne = { man.set0, man.set1, man.set2, man.set3, man.set4, man.set5 };
        for (int i = 0; i < sterne.Length; i++)
        {
            // Copied for the same reason as thema: sterne[i] inside the lambda would read i as 6
            // and throw.
            Action setze = sterne[i];
            // Buttons set0 to set5 call the matching set method and then buttonsFreigeben.
            Knopf(man.sterneCan.gameObject, "set" + i, () => { setze(); man.buttonsFreigeben(); });
        }
        // abschicken and kommiSchreiben are buttons that Fuelle created under the menu object;
        // here they get their captions and their listeners.
        Beschrifte(man.abschicken, man.abschickenText);
        Beschrifte(man.kommiSchreiben, man.kommiSchreibenText);
        man.abschicken.onClick.AddListener(man.ohneKommi);
        man.kommiSchreiben.onClick.AddListener(man.mitKommi);
        Knopf(man.sterneCan.gameObject, "cancel", man.cancel, man.cancelText);
        // The comment canvas holds its headline and the input field, and the field's display text
        // and textbox go under that field.
        Unter(man.kommiCan, man.kommiHeadline, man.hateKommi);
        Unter(man.hateKommi, man.hateKommiInhalt, man.kommiTextbox);
        Knopf(man.kommiCan.gameObject, "kommiCancel", man.kommiAbgeschickt, man.kommiCancel);
    }

    static void Aufgaben(manStartCan man, Canvas canvas, int von, int bis, Text[] namen, Text[] beschreibungen)
    {
        for (int i = von; i <= bis; i++)
        {
            Aufgabe(man, canvas, i, namen[i], beschreibungen[i]);
        }
    }

    static void Aufgabe(manStartCan man, Canvas canvas, int nr, Text name, Text beschreibung)
    {
        // nr is a parameter, so each lambda keeps its own number.
        Knopf(canvas.gameObject, nr.ToString(), () => man.Eingabe(nr.ToString()), name, beschreibung);
    }

    static void Level()
    {
        var root = new GameObject("Level");
        // Werbung and Sammelobjekt exist before any screen is filled, so Objekt finds them for
        // every field of their type instead of creating one per script.
        new GameObject("Werbung", root).AddComponent<Werbung>();
        new GameObject("Sammelobjekt", root).AddComponent<Sammelobjekt>();
        var can = new GameObject("CanManager", root).AddComponent<CanManager>();

        // Fuelle finds no keys named x3, x4 or x5, so these fields are pointed at the bx3, bx4 and
        // bx5 keys afterwards.
        var poly = Bildschirm<PolyEingabe, PolyTastatur>(root, Zahltasten.Concat(new[] { "bDel", "bPlus", "bMal", "bx", "bx2", "bx3", "bx4", "bx5" }));
        poly.x3 = Taste(poly, "bx3");
        poly.x4 = Taste(poly, "bx4");
        poly.x5 = Taste(poly, "bx5");
        Bildschirm<FaktorEingabe, FaktorTastatur>(root, Zahltasten.Append("bDel"));
        Bildschirm<Dim2Eingabe, Dim2Tastatur>(root, Zahltasten.Concat(new[] { "bDel", "bSwitch", "xKoord", "yKoord" }));
        Bildschirm<GLSkleinEingabe, GLSkleinTastatur>(root, Zahltasten.Concat(new[] { "bDel", "bPlus", "bGleich", "bMal", "bx", "by", "bSwitch", "Gleichung1", "Gleichung2" }));

        // 25 entry buttons are named by row and then column, from e11 to e55: i = 7 gives e +
        // (7/5+1) + (7%5+1) = e23.
        var matrix = Bildschirm<MatrixEingabe, MatrixTastatur>(root, Zahltasten.Concat(Dimensionstasten), 25, i => "e" + (i / 5 + 1) + (i % 5 + 1));
        matrix.dimButtons = Dimensionstasten.Take(4).Select(t => Taste(matrix, t)).ToArray();
        // 20 entries cover rows 1 to 4 of five columns, from e11 to e45.
        Bildschirm<GLSEingabe, GLSTastatur>(root, Zahltasten.Concat(Dimensionstasten), 20, i => "e" + (i / 5 + 1) + (i % 5 + 1));
        // Nine entries, named e1 to e9.
        Bildschirm<GeradeEingabe, GeradeTastatur>(root, Zahltasten.Concat(new[] { "bNext", "bLast" }), 9, i => "e" + (i + 1));

        var logikCanvas = new GameObject("LogikAnzeige", root);
        logikCanvas.AddComponent<Canvas>();
        var logik = logikCanvas.AddComponent<LogikAnzeige>();
        // Left inactive like the screens, so LogikAnzeige's Awake and Start wait until CanManager
        // switches it on.
        logikCanvas.SetActive(false);
        foreach (string t in new[] { "Weiter", "Back", "lsgAnzeigen" })
        {
            // The tag is set to the button's name as well.
            var knopf = new GameObject(t, logikCanvas) { tag = t };
            knopf.AddComponent<Button>();
            Fuelle(knopf.AddComponent<BtnClick>());
        }
        Knopf(logikCanvas, "Cancel", logik.Beenden);
        Fuelle(logik);
        // CanManager is filled last, when every screen, LogikAnzeige, Werbung and Sammelobjekt
        // already exist. Its fields therefore receive those scripts through Objekt's scene search
        // instead of new empty children.
        Fuelle(can);
    }

    // an input screen on its canvas with its keyboard: one button a key, each carrying the Tastatur
    static E Bildschirm<E, T>(GameObject root, IEnumerable<string> tasten, int eintraege = 0, Func<int, string> eintragName = null)
        where E : MonoBehaviour, new() where T : MonoBehaviour, new()
    {
        // The canvas is named after the script type, for example Dim2Eingabe.
        var canvas = new GameObject(typeof(E).Name, root);
        canvas.AddComponent<Canvas>();
        var eingabe = canvas.AddComponent<E>();
        // The canvas stays inactive until CanManager shows it, so the Awake and Start of the
        // screen and of its keys wait until then.
        canvas.SetActive(false);
        // Entry names join the key names, so each entry is a button with its own Tastatur, like
        // any key.
        var namen = tasten.ToList();
        for (int i = 0; i < eintraege; i++)
        {
            namen.Add(eintragName(i));
        }
        foreach (string name in namen)
        {
            var taste = new GameObject(name, canvas);
            taste.AddComponent<Button>();
            // Each key's Tastatur is filled while the screen script already exists, so a field of
            // the screen's type finds it.
            Fuelle(taste.AddComponent<T>());
        }
        if (eintraege > 0)
        {
            // The arrays are read by field name because E is generic. The script must have created
            // eintrag and eintragText with at least eintraege elements itself, because Fuelle only
            // runs below.
            var eintrag = (Button[])typeof(E).GetField("eintrag").GetValue(eingabe);
            var eintragText = (TEXDraw[])typeof(E).GetField("eintragText").GetValue(eingabe);
            for (int i = 0; i < eintraege; i++)
            {
                eintrag[i] = Taste(eingabe, eintragName(i));
                // Each entry's text is a child of its button with the same name, so the session
                // prints an entry as, for example, e23: value.
                eintragText[i] = new GameObject(eintragName(i), eintrag[i].gameObject).AddComponent<TEXDraw>();
            }
        }
        // Runs after the entries are set so that they stay, since Fuelle only fills what is still
        // null.
        Fuelle(eingabe);
        foreach (var feld in Felder(typeof(E)))
        {
            // A single field becomes a one-element array. A null value, or a value that is not a
            // Text or TEXDraw, is skipped below.
            var texte = feld.GetValue(eingabe) as Array ?? new[] { feld.GetValue(eingabe) };
            for (int i = 0; i < texte.Length; i++)
            {
                string name = feld.FieldType.IsArray ? feld.Name + i : feld.Name;
                // Beschriftungen wins; otherwise the name loses its Text suffix. So xKoordText
                // captions the key xKoord, while headlineText looks for a key named headline,
                // finds none and stays a plain text.
                string knopf = Beschriftungen.TryGetValue(name, out string k) ? k : name.EndsWith("Text") ? name.Substring(0, name.Length - 4) : null;
                // Keyboards without bDel, such as the matrix one, show entfText on bClear instead.
                Button ziel = knopf == null ? null : Taste(eingabe, knopf) ?? (knopf == "bDel" ? Taste(eingabe, "bClear") : null);
                // Texts that already sit directly under their key, such as the entry texts, keep
                // their place and name.
                if (ziel != null && ziel != texte.GetValue(i) && texte.GetValue(i) is Behaviour text && (text is Text || text is TEXDraw) && text.gameObject.parent != ziel.gameObject)
                {
                    Beschrifte(ziel, text);
                }
            }
        }
        return eingabe;
    }

    static Button Taste(Component eingabe, string name)
    {
        // Looks only at direct children of the script's object and ignores case; the result is
        // null when none of them has a Button.
        return FrameLoop.Objects.Where(o => o.parent == eingabe.gameObject && string.Equals(o.name, name, StringComparison.OrdinalIgnoreCase))
            .Select(o => o.GetComponent<Button>()).FirstOrDefault(k => k != null);
    }

    static IEnumerable<FieldInfo> Felder(Type t)
    {
        // Only public instance fields whose declaring type lies in CanManager's assembly are
        // returned.
        return t.GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => f.DeclaringType.Assembly == typeof(CanManager).Assembly);
    }

    /// <summary>
    /// Fills every empty field of a script with an object, as a scene file does: another script
    /// of the scene where there is one, a button of its own keyboard by that name, else a new
    /// child object named for the field. Arrays are filled element by element.
    /// </summary>
    public static void Fuelle(MonoBehaviour skript)
    {
        foreach (var feld in Felder(skript.GetType()))
        {
            Type t = feld.FieldType;
            if (t.IsArray && typeof(Component).IsAssignableFrom(t.GetElementType()))
            {
                // A missing array is created with the length that Laengen lists for the field
                // name; a name that is not listed throws KeyNotFoundException.
                var feldwert = (Array)feld.GetValue(skript) ?? Array.CreateInstance(t.GetElementType(), Laengen[feld.Name]);
                for (int i = 0; i < feldwert.Length; i++)
                {
                    // Elements are named after the field plus their index, for example namen0 to
                    // namen73; elements that are already set stay.
                    feldwert.SetValue(feldwert.GetValue(i) ?? Objekt(skript, t.GetElementType(), feld.Name + i), i);
                }
                feld.SetValue(skript, feldwert);
            }
            else if (typeof(UnityEngine.Object).IsAssignableFrom(t) && feld.GetValue(skript) == null)
            {
                feld.SetValue(skript, Objekt(skript, t, feld.Name));
            }
        }
    }

    static UnityEngine.Object Objekt(MonoBehaviour skript, Type t, string name)
    {
        if (!typeof(Component).IsAssignableFrom(t))
        {
            // Non-components such as Sprite are created on their own and named after the field.
            var o = (UnityEngine.Object)Activator.CreateInstance(t);
            o.name = name;
            return o;
        }
        if (t.Assembly == typeof(CanManager).Assembly)
        {
            // This takes the first script of that type anywhere in the scene, so every field of
            // one script type shares one instance.
            var vorhanden = FrameLoop.Objects.SelectMany(o => o.Components).FirstOrDefault(t.IsInstanceOfType);
            if (vorhanden != null) return vorhanden;
        }
        else if (t == typeof(Button) && Taste(skript, name) != null)
        {
            // A Button field takes the key of the script's own object that has the field's name.
            return Taste(skript, name);
        }
        // Otherwise a new child of the script's object, named after the field, is created.
        return new GameObject(name, skript.gameObject).AddComponent(t);
    }

    static Button Knopf(GameObject eltern, string name, Action klick, Text beschriftung = null, Text beschreibung = null)
    {
        var knopf = new GameObject(name, eltern).AddComponent<Button>();
        // Wrapped in a lambda because AddListener takes a UnityAction, and an Action doesn't
        // convert to one.
        knopf.onClick.AddListener(() => klick());
        if (beschriftung != null) Beschrifte(knopf, beschriftung);
        if (beschreibung != null)
        {
            Unter(knopf, beschreibung);
            // The name follows the button, for example 12 Beschreibung, so the session's output
            // shows which button a description belongs to.
            beschreibung.name = name + " Beschreibung";
        }
        return knopf;
    }

    // the text becomes the button's caption and carries its name
    static void Beschrifte(Button knopf, Behaviour text)
    {
        Unter(knopf, text);
        // The caption is printed under the same name that taps its button.
        text.name = knopf.name;
    }

    static void Unter(Component eltern, params Component[] kinder)
    {
        foreach (var kind in kinder)
        {
            // Visibility follows the new parent, because activeInHierarchy looks up the parent
            // chain.
            kind.gameObject.parent = eltern.gameObject;
        }
    }
}
