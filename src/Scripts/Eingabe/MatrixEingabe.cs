/*
 * Collects a matrix, a start distribution or a three-component vector from a 5×5 grid of entry
 * buttons and hands the parsed result to `can`. `ChangeModus` picks the mode from `istVektor` and
 * `ChangeDimension` resizes the grid and brackets. `ChangeDran` moves the selection and
 * re-validates the entry just left, and `AendereWert` edits the selected entry. One of the three
 * read-in methods then checks every visible entry and passes the values on. While `keinAbbruch` is
 * true, a coroutine blinks the selected entry.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MatrixEingabe : MonoBehaviour {
    //aus Inspector holen
    public TEXDraw headline;
    public RawImage klammerAuf, klammerZu;
    /// <summary>
    /// The 25 buttons form a 5×5 grid; each button's name holds its row digit at index 1 and its
    /// column digit at index 2, which both ChangeDimension and the read-in methods parse.
    /// </summary>
    public Button[] eintrag = new Button[25];
    public TEXDraw[] eintragText = new TEXDraw[25];
    /// <summary>
    /// weiss and trans alternate to blink the selected entry; rot marks an entry whose text failed
    /// to parse, and the read-in methods refuse to continue while any visible entry carries it.
    /// </summary>
    public Sprite weiss, trans, rot;
    /// <summary>
    /// ChangeModus hides indices 2 and 3 in start-distribution mode and all four for a
    /// three-component vector.
    /// </summary>
    public Button[] dimButtons = new Button[4];

    /// <summary>
    /// istVektor is 0 for a matrix, 1 for a start distribution and 2 for a three-component vector;
    /// Vektor3nr only chooses that vector's headline; geradeDran is the index into eintrag of the
    /// selected entry.
    /// </summary>
    public int zeilen, spalten, geradeDran, istVektor, Vektor3nr;
    public CanManager can;

    public Text abbrechenText, fertigText, zeileHinzuText, zeileWegText, spalteHinzuText, spalteWegText, entfText, nextEintragText, prevEintragText, kommaText;

    /// <summary>
    /// Keeps the blinking coroutine looping; each read-in method clears it after a successful read.
    /// </summary>
    private bool keinAbbruch;
    /// <summary>
    /// Each pair is {y position, height} for both brackets; for example 3 rows give height 170 at y
    /// 100, and each extra row adds 60 to the height and moves the brackets down by 30.
    /// </summary>
    private static int[] laenge1Zeilen = { 160, 50 };
    private static int[] laenge2Zeilen = { 130, 110 };
    private static int[] laenge3Zeilen = { 100, 170 };
    private static int[] laenge4Zeilen = { 70, 230 };
    private static int[] laenge5Zeilen = { 40, 290 };

    /// <summary>
    /// The x position of the closing bracket for 1 to 5 columns; each extra column moves it 100
    /// units to the right.
    /// </summary>
    private static int pos1Spalten = -344;
    private static int pos2Spalten = -244;
    private static int pos3Spalten = -144;
    private static int pos4Spalten = -44;
    private static int pos5Spalten = 56;

    /// <summary>
    /// These are static, so once SetzeEnglisch replaces them the English texts stay in place for
    /// every later instance in the same run.
    /// </summary>
    public static string
    headlineMatrix = "Gib deine Matrix ein.", 
    headlineVektor = "Gib deinen Vektor ein.",
    headlineVektorErsten = "Gib deinen ersten Vektor ein.",
    headlineVektorZweiten = "Gib deinen zweiten Vektor ein.",
    headlineVektorDritten = "Gib deinen dritten Vektor ein.",
    headlineStartverteilung = "Gib die Startverteilung ein.",
    headlineZahlen = "Gib deine Zahlen ein, eine pro Zeile.",
    fehlerMeldungMatrix = "Fehler beim Einlesen. Überprüfe deine Matrix.",
    fehlerMeldungVektor = "Fehler beim Einlesen. Überprüfe deinen Vektor.",
    abbrechen = "abbrechen", fertig = "Fertig", entf = "entf", zeileHinzu = "Zeile hinzufügen", zeileWeg = "Zeile entfernen",
    spalteHinzu = "Spalte hinzufügen", spalteWeg = "Spalte entfernen",
    nextEintrag = "Nächster Eintrag", prevEintrag = "Vorheriger Eintrag", komma = ",";

    //Erläuterung der Attribute:
    //Attribute, die vom Einlesen abhängen:
    //       zeilen: Anzahl Zeilen des einzulesenden Dings
    //              kann zur Laufzeit geändert werden --> Methode ChangeDimension()
    //       spalten: Analog zu Zeilen
    //       geradeDran: Methode ChangeDran, beim Beenden setze 0
    //       istVektor: hier nur wichtig, um zu erkennen, ob man einen Vektor3 oder eine Startverteilung einliest

    void Awake()
    {
        // Awake runs before Start, so the label texts set in Start already use the chosen
        // language.
        SetzeSprache();
    }

    // Use this for initialization
    void Start () {
        abbrechenText.text = abbrechen;
        fertigText.text = fertig;
        entfText.text = entf;
        spalteHinzuText.text = spalteHinzu;
        spalteWegText.text = spalteWeg;
        zeileHinzuText.text = zeileHinzu;
        zeileWegText.text = zeileWeg;
        nextEintragText.text = nextEintrag;
        prevEintragText.text = prevEintrag;
        kommaText.text = komma;
        geradeDran = 0;
        keinAbbruch = true;
        // Blinking starts once here and ends for good when keinAbbruch turns false.
        StartCoroutine(weissTransWechsel());
    }

    void Update()
    {
    
    }

     //Wechselt Headline, sowie Anzahl Buttons beim Menütausch
    public void ChangeModus() {
        // Every mode starts from a 2×2 default; the branches below override it.
        zeilen = 2;
        spalten = 2;
        // Only the visible entries are emptied; hidden ones keep their text until they are shown
        // and cleared by a later call.
        for(int i=0; i<25; i++){
            if(this.eintrag[i].IsActive()) {
                this.eintragText[i].text = string.Empty;
            }
        }

        // All four dimension buttons are shown first, so each branch only has to hide what its
        // mode forbids.
        dimButtons[0].gameObject.SetActive(true);
        dimButtons[1].gameObject.SetActive(true);
        dimButtons[2].gameObject.SetActive(true);
        dimButtons[3].gameObject.SetActive(true);

        // A three-component vector has a fixed 3×1 shape, so none of the dimension buttons are
        // offered.
        if(istVektor == 2) {
            zeilen = 3;
            spalten = 1;
            dimButtons[0].gameObject.SetActive(false);
            dimButtons[1].gameObject.SetActive(false);
            dimButtons[2].gameObject.SetActive(false);
            dimButtons[3].gameObject.SetActive(false);
            if(Vektor3nr == 0) {
                headline.text = headlineVektor;
            } else if(Vektor3nr == 1) {
                headline.text = headlineVektorErsten;
            } else if(Vektor3nr == 2) {
                headline.text = headlineVektorZweiten;
            } else {
                headline.text = headlineVektorDritten;
            }
        } else if (istVektor == 1) {
            // A start distribution has a single column but a variable row count, so only
            // dimButtons[0] and [1] stay visible.
            spalten = 1;
            dimButtons[2].gameObject.SetActive(false);
            dimButtons[3].gameObject.SetActive(false);
            headline.text = headlineStartverteilung;
        } else {
            headline.text = headlineMatrix;
        }

        // Applies the new row and column counts to the brackets and the visible buttons, and
        // resets the selection.
        ChangeDimension();
    }

    //blinkender Curser für gerade ausgewählten Eintrag
    IEnumerator weissTransWechsel() {
        while(keinAbbruch) {
            // The index is read once per cycle, so both halves of the blink act on the same button
            // even if the selection changes in between.
            int i = geradeDran;
            // A red entry is left alone, so the error mark does not blink away.
            if(eintrag[i].image.sprite != rot)
                eintrag[i].image.sprite = trans;
            yield return new WaitForSeconds(0.4f);
            if(eintrag[i].image.sprite != rot)
                eintrag[i].image.sprite = weiss;
            yield return new WaitForSeconds(0.4f);
        }
    }

    //Methode zum Einlesen
    public void EinlesenVektor3() {
        // The selected entry has not been checked by ChangeDran yet, so it is re-parsed here; a
        // thrown exception marks it red and the scan below then rejects it.
        eintrag[geradeDran].image.sprite = weiss;
        try {
            Faktor.tryParse(eintragText[geradeDran].text);
        } catch(Exception) {
            eintrag[geradeDran].image.sprite = rot;
        }

        float[] f = new float[3];
        // Any visible entry that is red or empty shows the error headline and returns, so nothing
        // is added and the mode stays open.
        for(int i=0; i<25; i++) {
            if(eintrag[i].IsActive()) {
                //Fehler, falls einer der aktiven Buttons fehlende oder fehlerhafte Eingabe enthält
                if(eintrag[i].image.sprite == rot || eintragText[i].text.Length == 0) {
                    headline.text = fehlerMeldungVektor;
                    return;
                } else {
                    // The row digit chooses the component; for example a button named with '2' at
                    // index 1 fills f[1], the y component.
                    int d = (int) double.Parse((eintrag[i].name[1]) + "");
                    Debug.Log(d-1);
                    // Each text is converted with toDezimal and narrowed to float, because Vector3
                    // holds floats.
                    f[d-1] = (float) new Faktor(eintragText[i].text).toDezimal();
                }
            }
        }

        can.Add(new Vector3(f[0], f[1], f[2]));
        // ChangeDran(0) also re-validates and whitens the last selected entry before the blinking
        // stops.
        ChangeDran(0);
        keinAbbruch = false;
        can.changeCan();

    }

    public void EinlesenVektor() {
        eintrag[geradeDran].image.sprite = weiss;
        try {
            Faktor.tryParse(eintragText[geradeDran].text);
        } catch(Exception) {
            eintrag[geradeDran].image.sprite = rot;
        }

        // Components stay as Faktor objects, and the array length follows the current row count.
        Faktor[] f = new Faktor[zeilen];
        for(int i=0; i<25; i++) {
            if(eintrag[i].IsActive()) {
                //Fehler, falls einer der aktiven Buttons fehlende oder fehlerhafte Eingabe enthält
                if(eintrag[i].image.sprite == rot || eintragText[i].text.Length == 0) {
                    headline.text = fehlerMeldungVektor;
                    return;
                } else {
                    // The row digit gives the slot; rows 1 to zeilen map to indices 0 to zeilen-1.
                    int k = (int) double.Parse((eintrag[i].name[1]) + "");
                    f[k-1] = new Faktor(eintragText[i].text);
                }
            }
        }

        can.Add(f);
        ChangeDran(0);
        keinAbbruch = false;
        can.changeCan();
    }

    //gleiche Methode für Matrix und Startverteilung (Spalten*Zeilen viele Buttons werden einzeln eingelesen)
    public void EinlesenMatrix() {
        eintrag[geradeDran].image.sprite = weiss;
        try {
            Faktor.tryParse(eintragText[geradeDran].text);
        } catch(Exception) {
            eintrag[geradeDran].image.sprite = rot;
        }

        // The jagged array is sized from the current zeilen and spalten, which match the visible
        // buttons that ChangeDimension set.
        Faktor[][] f = new Faktor[zeilen][];
        for(int i=0; i<zeilen; i++){
            f[i] = new Faktor[spalten];
        }
        for(int i=0; i<25; i++) {
            if(eintrag[i].IsActive()) {
                //Fehler, falls einer der aktiven Buttons fehlende oder fehlerhafte Eingabe enthält
                if(eintrag[i].image.sprite == rot || eintragText[i].text.Length == 0) {
                    headline.text = fehlerMeldungMatrix;
                    return;
                } else {
                    // A button whose name has '2' and '3' at indices 1 and 2 fills f[1][2], row 2
                    // and column 3.
                    int k = (int) double.Parse((eintrag[i].name[1]) + "");
                    int l = (int) double.Parse((eintrag[i].name[2]) + "");
                    f[k-1][l-1] = new Faktor(eintragText[i].text);
                }
            }
        }

        can.Add(f);
        ChangeDran(0);
        keinAbbruch = false;
        can.changeCan();
    }

    //gedrückte Taste auswählen, Auswahlkästchen ändern, Button der vorher ausgewählt war, neu einlesen (versuche)
    public void ChangeDran(int neu) {
        int geradeDranAlt = geradeDran;
        // Moving to a higher index searches upward for the nearest visible button, otherwise
        // downward; with neu = 0 only index 0 is checked, and if no visible button is found the
        // selection does not change.
        bool auf = neu > geradeDranAlt;
        for(int i=0; i<25; i++) {

            if(auf && (neu + i < 25)) {
                if(this.eintrag[neu + i].IsActive()) {
                    geradeDran = neu + i;
                    break;
                }
            }else if(!auf && (neu - i >= 0)) {
                if(this.eintrag[neu - i].IsActive()) {
                    geradeDran = neu - i;
                    break;
                }
            }
        }

        //alt machen:
        eintrag[geradeDranAlt].image.sprite = weiss;
        try {
            //versuche neu einzulesen
            if(this.eintragText[geradeDranAlt].text.Length > 0) {
                Faktor.tryParse(eintragText[geradeDranAlt].text);
            }
        } catch(Exception) {
            eintrag[geradeDranAlt].image.sprite = rot;
        }
    }

    //Zahlbutton gedrückt, ändere aktiven Button
    public void AendereWert(string s) {
        // "Clear" empties the selected entry; any other string is appended to it, one keypad input
        // at a time.
        if(s.Equals("Clear")) {
            eintragText[geradeDran].text = string.Empty;
        } else {
            eintragText[geradeDran].text = eintragText[geradeDran].text + s;
        }
    }

    //Zeile bzw. Spalte hinzugefügt / entfernt, Aktive Buttons ändern
    public void ChangeDimension() {
        // The mode fixes the shape, so the row and column counts from the dimension buttons are
        // overridden here for vectors.
        if(istVektor > 0) {
            spalten = 1;
        }
        if(istVektor == 2) {
            zeilen = 3;
        }

        // Counts outside 1 to 5 match no branch and leave the brackets as they were.
        if(zeilen == 1) {
            this.klammerAuf.rectTransform.sizeDelta = new Vector2(this.klammerAuf.rectTransform.rect.width, laenge1Zeilen[1]);
            this.klammerZu.rectTransform.sizeDelta = new Vector2(this.klammerZu.rectTransform.rect.width, laenge1Zeilen[1]);
            this.klammerAuf.rectTransform.anchoredPosition = new Vector3(this.klammerAuf.rectTransform.anchoredPosition.x, laenge1Zeilen[0], 0);
            this.klammerZu.rectTransform.anchoredPosition = new Vector3(this.klammerZu.rectTransform.anchoredPosition.x, laenge1Zeilen[0], 0);
        } else if(zeilen == 2) {
            this.klammerAuf.rectTransform.sizeDelta = new Vector2(this.klammerAuf.rectTransform.rect.width, laenge2Zeilen[1]);
            this.klammerZu.rectTransform.sizeDelta = new Vector2(this.klammerZu.rectTransform.rect.width, laenge2Zeilen[1]);
            this.klammerAuf.rectTransform.anchoredPosition = new Vector3(this.klammerAuf.rectTransform.anchoredPosition.x, laenge2Zeilen[0], 0);
            this.klammerZu.rectTransform.anchoredPosition = new Vector3(this.klammerZu.rectTransform.anchoredPosition.x, laenge2Zeilen[0], 0);
        } else if(zeilen == 3) {
            this.klammerAuf.rectTransform.sizeDelta = new Vector2(this.klammerAuf.rectTransform.rect.width, laenge3Zeilen[1]);
            this.klammerZu.rectTransform.sizeDelta = new Vector2(this.klammerZu.rectTransform.rect.width, laenge3Zeilen[1]);
            this.klammerAuf.rectTransform.anchoredPosition = new Vector3(this.klammerAuf.rectTransform.anchoredPosition.x, laenge3Zeilen[0], 0);
            this.klammerZu.rectTransform.anchoredPosition = new Vector3(this.klammerZu.rectTransform.anchoredPosition.x, laenge3Zeilen[0], 0);
        } else if(zeilen == 4) {
            this.klammerAuf.rectTransform.sizeDelta = new Vector2(this.klammerAuf.rectTransform.rect.width, laenge4Zeilen[1]);
            this.klammerZu.rectTransform.sizeDelta = new Vector2(this.klammerZu.rectTransform.rect.width, laenge4Zeilen[1]);
            this.klammerAuf.rectTransform.anchoredPosition = new Vector3(this.klammerAuf.rectTransform.anchoredPosition.x, laenge4Zeilen[0], 0);
            this.klammerZu.rectTransform.anchoredPosition = new Vector3(this.klammerZu.rectTransform.anchoredPosition.x, laenge4Zeilen[0], 0);
        } else if(zeilen == 5) {
            this.klammerAuf.rectTransform.sizeDelta = new Vector2(this.klammerAuf.rectTransform.rect.width, laenge5Zeilen[1]);
            this.klammerZu.rectTransform.sizeDelta = new Vector2(this.klammerZu.rectTransform.rect.width, laenge5Zeilen[1]);
            this.klammerAuf.rectTransform.anchoredPosition = new Vector3(this.klammerAuf.rectTransform.anchoredPosition.x, laenge5Zeilen[0], 0);
            this.klammerZu.rectTransform.anchoredPosition = new Vector3(this.klammerZu.rectTransform.anchoredPosition.x, laenge5Zeilen[0], 0);
        }

        // Only the closing bracket moves horizontally; its y was set just above from the row
        // count.
        if(spalten == 1) {
            this.klammerZu.rectTransform.anchoredPosition = new Vector3(pos1Spalten, this.klammerZu.rectTransform.anchoredPosition.y, 0);
        } else if(spalten == 2) {
            this.klammerZu.rectTransform.anchoredPosition = new Vector3(pos2Spalten, this.klammerZu.rectTransform.anchoredPosition.y, 0);
        } else if(spalten == 3) {
            this.klammerZu.rectTransform.anchoredPosition = new Vector3(pos3Spalten, this.klammerZu.rectTransform.anchoredPosition.y, 0);
        } else if(spalten == 4) {
            this.klammerZu.rectTransform.anchoredPosition = new Vector3(pos4Spalten, this.klammerZu.rectTransform.anchoredPosition.y, 0);
        } else if(spalten == 5) {
            this.klammerZu.rectTransform.anchoredPosition = new Vector3(pos5Spalten, this.klammerZu.rectTransform.anchoredPosition.y, 0);
        }

        // A button stays visible only if both its row and column digits fit the current size; for
        // example row 2, column 3 is hidden at 2×2 and shown at 3×3.
        for(int i=0; i<25; i++) {
            int z = (int) double.Parse(eintrag[i].name[1] + "");
            int s = (int) double.Parse(eintrag[i].name[2] + "");
            if(z > zeilen || s > spalten) {
                eintrag[i].gameObject.SetActive(false);
            } else {
                eintrag[i].gameObject.SetActive(true);
            }
        }
        // The visibility changes above can hide the selected button, so selection is reset to the
        // first entry.
        ChangeDran(0);
    }

    //Szene beenden vorzeitig, in Startmenu zurück
    public void Beenden()
    {
        // Leaving resets the screen to portrait, clears Bestellung.bestellstring and resets `can`
        // through ResetSammel before loading scene 0.
        Screen.orientation = ScreenOrientation.Portrait;
        Bestellung.bestellstring = "";
        can.ResetSammel();
        SceneManager.LoadScene(0);
    }
    //textersetzungsmethoden
    private void SetzeSprache()
    {
        // Any system language other than German switches all texts to English.
        if (!Application.systemLanguage.ToString().Equals("German"))
        {
            SetzeEnglisch();
        }
    }
    private void SetzeEnglisch()
    {
        entf = "Del";
        headlineMatrix = "Type in your matrix.";
        headlineVektor = "Type in your vector.";
        headlineVektorErsten = "Type in your first vector.";
        headlineVektorZweiten = "Type in your second vector";
        headlineVektorDritten = "Type in your third vector";
        headlineStartverteilung = "Type in the start distribution.";
        headlineZahlen = "Type in your numbers, one per row.";
        fehlerMeldungMatrix = "Error during import. Check your matrix.";
        fehlerMeldungVektor = "Error during import. Check your vector.";
        abbrechen = "cancel"; fertig = "Finished"; zeileHinzu = "Add row"; zeileWeg = "Remove row";
        spalteHinzu = "Add column"; spalteWeg = "Remove column";
        nextEintrag = "Next entry"; prevEintrag = "Previous entry"; komma = ".";
    }
}
