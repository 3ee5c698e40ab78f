/*
 * Takes a line or a plane in parametric vector form, typed into a mask of nine entries, and hands
 * it to the CanManager as Vector3 values. Entries 0–2 hold the support vector and 3–5 the first
 * direction; entries 6–8, the third bracket and var2 are shown only for a plane. ChangeModus must
 * be called first: it selects entry 0, starts the blinking, clears the shown entries, and sets the
 * headline and name from istGerade and geradenNr. GeradeTastatur then drives ChangeDran,
 * AendereWert, Einlesen and Beenden.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GeradeEingabe : MonoBehaviour
{
    /// <summary>
    /// Nine entries in the order support vector, first direction, second direction, three
    /// components each.
    /// </summary>
    public Button[] eintrag = new Button[9];
    public TEXDraw[] eintragText = new TEXDraw[9];
    public TEXDraw headline;
    public TEXDraw fehlerText;
    public TEXDraw funktionName;
    public TEXDraw var1;
    public TEXDraw var2;
    public static string headlineGerade = "Übertrage die Zahlen aus deiner Gerade\nin diese Gerade.Wenn bei dir andere\nVariablen stehen, ist das kein Problem.";
    public static string headlineGeraden1 = "Übertrage die Zahlen aus deiner ersten Gerade\nin diese Gerade.Wenn bei dir andere\nVariablen stehen, ist das kein Problem.";
    public static string headlineGeraden2 = "Übertrage die Zahlen aus deiner zweiten Gerade\nin diese Gerade.Wenn bei dir andere\nVariablen stehen, ist das kein Problem.";
    public static string headlineEbene = "Übertrage die Zahlen aus deiner Ebene\nin diese Ebene.Wenn bei dir andere\nVariablen stehen, ist das kein Problem.";
    public static string fehlerMeldungGerade = "Fehler beim Einlesen. Überprüfe deine Gerade.";
    public static string fehlerMeldungEbene = "Fehler beim Einlesen. Überprüfe deine Ebene.";
    public static string g = "g : x\\vec = ";
    public static string h = "h : x\\vec = ";
    public static string e = "e : x\\vec = ";
    public static string r = "+ r \\cdot ";
    public static string s = "+ s \\cdot ";
    public static string t = "+ t \\cdot ";
    public static string abbrechen = "abbrechen";
    public static string fertig = "Fertig";
    public static string entf = "entf";
    public static string nextEintrag = "Nächster Eintrag";
    public static string prevEintrag = "Vorheriger Eintrag";
    public static string komma = ",";
    public RawImage klammerAuf3;
    public RawImage klammerZu3;
    public Sprite weiss;
    public Sprite trans;
    public Sprite rot;
    /// <summary>
    /// Index of the selected entry; only ChangeModus and ChangeDran change it.
    /// </summary>
    public int geradeDran;
    /// <summary>
    /// Chooses a line (two vectors, with entries 6–8 hidden and skipped) or a plane (three
    /// vectors).
    /// </summary>
    public bool istGerade;
    /// <summary>
    /// For a line, 0 gives the single-line headline and 1 the first-line headline. Any other value
    /// gives the second-line headline with the name h.
    /// </summary>
    public int geradenNr;
    private bool keinAbbruch;
    public CanManager can;
    public Text abbrechenText;
    public Text fertigText;
    public Text entfText;
    public Text nextEintragText;
    public Text prevEintragText;
    public Text kommaText;

    // Set texts
    void Awake()
    {
        SetzeSprache();
    }

    void Start()
    {
        abbrechenText.text = abbrechen;
        fertigText.text = fertig;
        entfText.text = entf;
        nextEintragText.text = nextEintrag;
        prevEintragText.text = prevEintrag;
        kommaText.text = komma;
    }

    // Lets the current entry of the mask blink
    // between white and see-through
    IEnumerator weissTransWechsel()
    {
        while (keinAbbruch)
        {
            // Captured once per cycle, so both sprite changes 0.4 s apart hit the same entry even
            // if the selection moves in between.
            var i = geradeDran;
            if (eintrag[i].image.sprite != rot)
            {
                eintrag[i].image.sprite = trans;
            }

            yield return new WaitForSeconds(0.4f);

            // entries marked red stay red
            if (eintrag[i].image.sprite != rot)
            {
                eintrag[i].image.sprite = weiss;
            }
            yield return new WaitForSeconds(0.4f);
        }
    }

    // changes entry
    public void ChangeDran(int neu)
    {
        var alt = geradeDran;
        // A neu equal to the current index is treated as a backward move. The scan then starts at
        // neu itself and finds it if it is shown.
        bool next = neu > alt;
        // can't go to a disabled or non-existing entry
        for (int i = 0; i < 9; i++)
        {
            // Searches up to 9 steps for the first shown entry; if none is found, the selection
            // stays. For example, moving forward from entry 5 of a line finds 6–8 hidden and keeps
            // 5.
            if (next && neu + i < 9)
            {
                if (eintrag[neu + i].IsActive())
                {
                    geradeDran = neu + i;
                    break;
                }
            }
            else if (!next && neu - i >= 0)
            {
                if (eintrag[neu - i].IsActive())
                {
                    geradeDran = neu - i;
                    break;
                }
            }
        }
        // Changes colour of old entry if needed
        eintrag[alt].image.sprite = weiss;

        // The entry being left goes back to white and turns red only when tryParse throws on its
        // text. This check runs even when the text is empty.
        try
        {
            Faktor.tryParse(eintragText[alt].text);
        }
        catch (Exception)
        {
            eintrag[alt].image.sprite = rot;
        }
    }

    // deletes old value or appends new one
    public void AendereWert(string s)
    {
        // Clear empties the selected entry; any other string is appended.
        if (s.Equals("Clear"))
        {
            eintragText[geradeDran].text = string.Empty;
        }
        else
        {
            eintragText[geradeDran].text = eintragText[geradeDran].text + s;
        }
    }

    // Tries to parse all entries, puts them into can if
    // input is correct. Generates an error message otherwise.
    public void Einlesen()
    {
        fehlerText.text = string.Empty;
        // The selected entry is validated only when it is left, so it is checked here first and
        // may turn red before the loop below reads the sprites.
        eintrag[geradeDran].image.sprite = weiss;
        try
        {
            Faktor.tryParse(eintragText[geradeDran].text);
        }
        catch (Exception)
        {
            eintrag[geradeDran].image.sprite = rot;
        }
        for (int i = 0; i < 9; i++)
        {
            // For a line the loop stops at index 6, so the hidden entries 6–8 are never checked or
            // read.
            if (istGerade && i >= 6)
            {
                break;
            }
            else if (eintrag[i].image.sprite == rot || eintragText[i].text.Length==0)
            {
                // An empty entry is refused just like a red one, so every shown component must be
                // filled. The message names either a line or a plane.
                if (istGerade)
                {
                    fehlerText.text = fehlerMeldungGerade;
                }
                else
                {
                    fehlerText.text = fehlerMeldungEbene;
                }
                return;
            }
        }
        // Each vector takes three consecutive entries, converted through toDezimal and cast to
        // float: entries 0–2 first, then 3–5, then 6–8 for a plane. They are added to the can in
        // that order, before changeCan.
        can.Add(new Vector3((float)(new Faktor(eintragText[0].text).toDezimal()), (float)(new Faktor(eintragText[1].text).toDezimal()), (float)(new Faktor(eintragText[2].text).toDezimal())));
        can.Add(new Vector3((float)(new Faktor(eintragText[3].text).toDezimal()), (float)(new Faktor(eintragText[4].text).toDezimal()), (float)(new Faktor(eintragText[5].text).toDezimal())));
        if (!istGerade)
        {
            can.Add(new Vector3((float)(new Faktor(eintragText[6].text).toDezimal()), (float)(new Faktor(eintragText[7].text).toDezimal()), (float)(new Faktor(eintragText[8].text).toDezimal())));
        }
        can.changeCan();
    }

    // Changes texts, entries and animation depending on
    // the task it is used for
    public void ChangeModus()
    {
        // The selection goes to entry 0, which the shown code never hides, before the blink loop
        // starts.
        this.geradeDran = 0;
        keinAbbruch = true;
        StartCoroutine(weissTransWechsel());
        // resets mask
        for (int i = 0; i < 9; i++)
        {
            // Only the entries active at this moment are cleared and reset to white; the
            // visibility of 6–8 is set after this loop.
            if (eintrag[i].IsActive())
            {
                eintragText[i].text = string.Empty;
                eintrag[i].image.sprite = weiss;
            }
        }
        // Sets mask to gerade
        if (istGerade)
        {
            // The name starts as g and switches to h only for the second line.
            funktionName.text = g;
            if (geradenNr == 0)
            {
                headline.text = headlineGerade;
            }
            else if (geradenNr == 1)
            {
                headline.text = headlineGeraden1;
            }
            else
            {
                headline.text = headlineGeraden2;
                funktionName.text = h;
            }
            // Hides the third vector: its three entries, its brackets and var2. var1 stays visible
            // in both modes.
            eintrag[6].gameObject.SetActive(false);
            eintrag[7].gameObject.SetActive(false);
            eintrag[8].gameObject.SetActive(false);
            klammerAuf3.gameObject.SetActive(false);
            klammerZu3.gameObject.SetActive(false);
            var2.gameObject.SetActive(false);
        }
        // Sets mask to ebene
        else
        {
            eintrag[6].gameObject.SetActive(true);
            eintrag[7].gameObject.SetActive(true);
            eintrag[8].gameObject.SetActive(true);
            klammerAuf3.gameObject.SetActive(true);
            klammerZu3.gameObject.SetActive(true);
            var2.gameObject.SetActive(true);
            headline.text = headlineEbene;
            funktionName.text = e;
        }
    }

    public void Beenden()
    {
        Screen.orientation = ScreenOrientation.Portrait;
        // Same exit as the other input screens: portrait orientation, an empty bestellstring,
        // ResetSammel on the can, then scene 0.
        Bestellung.bestellstring = string.Empty;
        can.ResetSammel();
        UnityEngine.SceneManagement.SceneManager.LoadScene(0);
    }

    private void SetzeSprache()
    {
        // Any non-German system language switches the static texts to English; the strings g, h,
        // e, r, s and t stay as they are.
        if(!Application.systemLanguage.ToString().Equals("German"))
        {
            SetzeEnglisch();
        }
    }

    private void SetzeEnglisch()
    {
        entf = "Del";
        abbrechen = "cancel";
        fertig = "Finished";
        nextEintrag = "Next entry";
        prevEintrag = "Previous entry";
        headlineGerade = "Transfer the numbers from your straight line\nto this straight line, if you have other\nvariables, that's no problem.";
        headlineGeraden1 = "Transfer the numbers from your first straight line\nto this straight line, if you have other\nvariables, that's no problem.";
        headlineGeraden2 = "Transfer the numbers from your second straight line\nto this straight line, if you have other\nvariables, that's no problem.";
        headlineEbene = "Transfer the numbers from your plane\nto this plane, if you have other\nvariables, that's no problem.";
        fehlerMeldungGerade = "Error during import. Check your straight line.";
        fehlerMeldungEbene = "Error during import. Check your plane.";
        komma = ".";

    }
}
