/*
 * Lets the user copy a linear system of up to four equations into a grid of 20 entry buttons, and
 * hands the coefficients to the CanManager as a jagged Faktor array. Each button's name carries
 * its row digit at index 1 and its column digit at index 2. ChangeDimension shows only the entries
 * and the x, plus and equals signs needed for the current numbers of equations and variables. A
 * coroutine makes the selected entry blink, and ChangeDran moves the selection and marks
 * unreadable entries red. Einlesen refuses to submit while any shown entry is red.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GLSEingabe : MonoBehaviour
{
    /// <summary>
    /// Read in groups of five: Einlesen restarts its slot counter at every multiple of 5.
    /// ChangeDimension turns on index 4 + 5*k for every used equation k, whatever its column digit.
    /// </summary>
    public Button[] eintrag = new Button[20];
    public TEXDraw[] eintragText = new TEXDraw[20];
    public TEXDraw headline;
    public Sprite weiss;
    public Sprite trans;
    public Sprite rot;
    public CanManager can;

    public Text abbrechenText;
    public Text fertigText;
    public Text entfText;
    public Text nextEintragText;
    public Text prevEintragText;
    public Text kommaText;

    //entries for XDim +/- , depending on user
    public Text[] DimAender = new Text[4];
    /// <summary>
    /// x holds four slots per equation (index i*4 + j), plus holds three per equation (index k*3 +
    /// j), and gleich holds one per equation.
    /// </summary>
    public TEXDraw[] x = new TEXDraw[16];
    public TEXDraw[] plus = new TEXDraw[12];
    public TEXDraw[] gleich = new TEXDraw[4];

    /// <summary>
    /// Number of equations and variables shown. Start sets both to 2, and ChangeDimension and
    /// Einlesen size everything from them.
    /// </summary>
    public int gleichungen;
    public int variablen;
    /// <summary>
    /// Index into eintrag of the selected entry; the blink loop, AendereWert and Einlesen all act
    /// on it.
    /// </summary>
    public int geradeDran;
    /// <summary>
    /// Keeps the blink loop running. Einlesen sets it false after a successful submit, which ends
    /// the loop at its next check.
    /// </summary>
    private bool keinAbbruch;
    public static string headlineText = "Übertrage die Zahlen aus deinem Gleichungssystem\nin dieses Gleichungssystem.Wenn bei dir andere\nVariablen stehen, ist das kein Problem.";
    public static string fehlerMeldung = "Fehler beim Einlesen. Überprüfe deine Eingabe.";
    public static string gleichung_hinzu = "Gleichung hinzufügen";
    public static string gleichung_weg = "Gleichung weg";
    public static string variable_hinzu = "Variable hinzufügen";
    public static string variable_weg = "Variable entfernen";
    public static string nextEintrag = "Nächster Eintrag";
    public static string prevEintrag = "Vorheriger Eintrag";
    public static string abbrechen = "abbrechen";
    public static string fertig = "Fertig";
    public static string entf = "entf";
    public static string komma = ",";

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
        headline.text = headlineText;
        kommaText.text = komma;

        // The dimensions are set before ChangeDimension so the right entries are visible.
        // ChangeDimension ends with ChangeDran(0), so the blink loop starts on a shown entry.
        geradeDran = 0;
        keinAbbruch = true;
        gleichungen = 2;
        variablen = 2;
        ChangeDimension();
        StartCoroutine(weissTransWechsel());

        DimAender[0].text = gleichung_hinzu;
        DimAender[1].text = gleichung_weg;
        DimAender[2].text = variable_hinzu;
        DimAender[3].text = variable_weg;
    }

    // Lets the current entry of the mask blink
    // between white and see-through
    IEnumerator weissTransWechsel()
    {
        while (keinAbbruch)
        {
            // The index is captured once per cycle, so the second half restores the same entry
            // that was made transparent even if the selection moves during the wait. One cycle
            // lasts 0.8 s.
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
        // The direction comes from comparing neu with the current index; a neu equal to the
        // current index counts as backward.
        bool next = neu > alt;
        // can't go to a disabled or non-existing entry
        for (int i = 0; i < 20; i++)
        {
            // Scans at most 20 steps from neu in that direction for the first active entry; if
            // none is found, geradeDran keeps its old value. For example, moving forward to 2 when
            // entries 2 and 3 are hidden but 4 is shown selects 4.
            if (next && neu + i < 20)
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
        // The entry being left goes back to white and is marked red again only if it has text that
        // tryParse rejects. Empty entries stay white, and Einlesen reads them as 0.
        try
        {
            if (eintragText[alt].text.Length > 0)
            {
                Faktor.tryParse(eintragText[alt].text);
            }           
        }
        catch (Exception)
        {
            eintrag[alt].image.sprite = rot;
        }
    }

    // deletes old value or appends new one
    public void AendereWert(string s)
    {
        // Clear empties the selected entry; every other string is appended to its text.
        if (s.Equals("Clear"))
        {
            eintragText[geradeDran].text = string.Empty;
        }
        else
        {
            eintragText[geradeDran].text = eintragText[geradeDran].text + s;
        }
    }

    // Changes dimension of mask, shows only the
    // entries and signs that are needed
    public void ChangeDimension()
    {
        // Visibility pass over all 20 entries. Every plus and x sign is hidden first and
        // re-enabled below. Each entry is shown only when its row digit is at most gleichungen and
        // its column digit is at most variablen.
        for (int i = 0; i < 20; i++)
        {
            //get rid of all + and x
            if(i < 12)
            {
                plus[i].gameObject.SetActive(false);
            }
            if(i<16)
            {
                x[i].gameObject.SetActive(false);
            }

            // get column and row of the entry mask
            int row = (int)double.Parse(eintrag[i].name[1] + string.Empty);
            int column = (int)double.Parse(eintrag[i].name[2] + string.Empty);
            // disable entries that aren't needed
            if(row > gleichungen || column > variablen)
            {
                eintrag[i].gameObject.SetActive(false);
            }
            // Enable entries that are needed
            else
            {
                eintrag[i].gameObject.SetActive(true);
            }
        }
        // resets remaining = signs
        for (int i = gleichungen; i < 4; i++)
        {
            gleich[i].gameObject.SetActive(false);
        }
        // sets needed = signs
        for (int i = 0; i < gleichungen; i++)
        {
            gleich[i].gameObject.SetActive(true);
            // Turns on the entry at position 4 of each used group of five, which the column test
            // above may have hidden.
            eintrag[4 + 5*i].gameObject.SetActive(true);
        }
        // sets needed x signs
        for (int i = 0; i < gleichungen; i++)
        {
            for (int j = 0; j < variablen; j++)
            {
                // With 2 equations and 2 variables this enables x[0], x[1], x[4] and x[5]. The
                // plus loop below then enables plus[0] and plus[3], one sign between each pair of
                // variables.
                x[i*4 +j].gameObject.SetActive(true);
            }
        }
        //sets needed + signs
        for (int k = 0; k < gleichungen; k++)
        {
            for (int j =0; j < variablen -1; j++)
            {
                plus[k*3+j].gameObject.SetActive(true);
            }
        }
        // Moves the selection to the first shown entry at or before index 0, and rechecks the
        // entry that was selected before.
        ChangeDran(0);
    }

    // Tries to parse all entries, puts them into can if
    // input is correct. Generates an error message otherwise.
    public void Einlesen()
    {
        // ChangeDran validates the selected entry only when it is left, so it is checked here
        // before the grid is read.
        eintrag[geradeDran].image.sprite = weiss;
        try
        {
            if(eintragText[geradeDran].text.Length>0)
            {
                Faktor.tryParse(eintragText[geradeDran].text);
            }           
        }
        catch (Exception)
        {
            eintrag[geradeDran].image.sprite = rot;
        }
        
        // Each equation gets variablen + 1 slots: the coefficients, followed by the value after
        // the equals sign.
        Faktor[][] einsetzen = new Faktor[gleichungen][];
        for (int i = 0; i < gleichungen; i++)
        {
            einsetzen[i] = new Faktor[variablen+1];
        }
        int zeilenzaehler = 0;
        // Walks all 20 entries in index order. zeilenzaehler counts the shown entries within each
        // group of five, so if entries 0, 1 and 4 are the shown ones of the first group, they fill
        // slots 0, 1 and 2 of the row named by their row digit.
        for (int i = 0; i < 20; i++)
        {
            if (i % 5 == 0)
            {
                zeilenzaehler = 0;
            }
            // Hidden entries are skipped. A shown red entry stops the submit, with the error in
            // the headline, before anything reaches the can. An empty shown entry counts as the
            // coefficient 0.
            if(eintrag[i].IsActive())
            {
                //read only existing entries
                if (eintrag[i].image.sprite == rot)
                {
                    //something wrong with entry
                    headline.text = fehlerMeldung;
                    return;
                }
                //save to einsetzen-array
                int row = (int)double.Parse(eintrag[i].name[1] + string.Empty);
                if (eintragText[i].text.Length == 0)
                {
                    einsetzen[row - 1][zeilenzaehler] = new Faktor(0);
                }
                else
                {
                    einsetzen[row - 1][zeilenzaehler] = new Faktor(eintragText[i].text);
                }
                zeilenzaehler++;
            }
        }
        // On success the array is added first. Then the selection is reset, the blink loop is told
        // to stop, and changeCan runs.
        can.Add(einsetzen);
        ChangeDran(0);
        keinAbbruch = false;
        can.changeCan();
    }

    public void Beenden()
    {
        Screen.orientation = ScreenOrientation.Portrait;
        Bestellung.bestellstring = string.Empty;
        can.ResetSammel();
        UnityEngine.SceneManagement.SceneManager.LoadScene(0);
    }

    private void SetzeSprache()
    {
        if (!Application.systemLanguage.ToString().Equals("German"))
        {
            SetzeEnglisch();
        }
    }

    private void SetzeEnglisch()
    {
        entf = "Del";
        headlineText = "Transfer the numbers from your system of equations\nto this system of equations and\nit's no problem if you have other variables";
        fehlerMeldung = "Error during import. Check your input.";
        gleichung_hinzu = "Add equation";
        gleichung_weg = "Remove equation";
        variable_hinzu = "Add variable";
        variable_weg = "Remove variable";
        abbrechen = "cancel";
        fertig = "Finished";
        nextEintrag = "Next entry";
        prevEintrag = "Previous entry";
        komma = ".";
    }
}
