using System;
using UnityEngine;
using UnityEngine.UI;

public class Dim2Eingabe : MonoBehaviour
{
    //**Felder**//
    public Button xKoord, yKoord;//Die beiden Koordinaten (je auch ein Button)
    public TEXDraw fehlerText;//Für mögliche Fehlermeldungen
    public TEXDraw headlineText;
    public TEXDraw xKoordText, yKoordText;//Text der zwei Koordinaten
    public bool xkoordDran;//Wird der Text der x-Koordinate dranhängen
    public int punktNr;//Erster (1) oder zweiter (2) Punkt
    public Sprite weiss, trans;//Zieldefinierung für Animation
    public CanManager can;//Der CanManager, von dem die Eingabe bezogen wird.
    public Text abbrechenText;//Text Cancel Button
    public Text fertigText;//Text Ready Button
    public Text entfText;//Text Delete Button
    public Text switchKoordText;//Text Change Button
    public Text kommaText;//Komma

    //Standardtexte
    public static string abbrechen = "abbrechen";
    public static string fertig = "Fertig";
    public static string entf = "entf";
    public static string switchKoord = "Koordinate wechseln";
    public static string headlineErster = "Gib den ersten Punkt ein.";
    public static string headlineZweiter = "Gib den zweiten Punkt ein.";
    public static string fehlermeldung = "Fehlerhafte Eingabe. Überprüfe deinen Punkt.";
    public static string komma = ",";

    private bool keinAbbruch;//Soll der weissTransWechsel aufhören

    //**Methoden**//
    private void Awake()
    {
        SetzeSprache();
    }

    private void Start()
    {
        //Setze Texte in Sprache
        abbrechenText.text = abbrechen;
        fertigText.text = fertig;
        entfText.text = entf;
        switchKoordText.text = switchKoord;
        kommaText.text = komma;

        keinAbbruch = true;
        StartCoroutine(weissTransWechsel());
    }

    /// <summary>
    /// Leert die Koordinaten und setzt die Überschrift für den ersten oder zweiten Punkt.
    /// </summary>
    public void ChangeModus()
    {
        xKoordText.text = string.Empty;
        yKoordText.text = string.Empty;
        fehlerText.text = string.Empty;
        xkoordDran = true;
        xKoord.image.sprite = weiss;
        yKoord.image.sprite = weiss;
        if (punktNr == 2)
        {
            headlineText.text = headlineZweiter;
        }
        else
        {
            headlineText.text = headlineErster;
        }
    }

    /// <summary>
    /// Fügt den Wert, des gedrückten Buttons, der zu bearbeitenden Koordinate hinzu. Oder löscht etwas.
    /// </summary>
    public void AendereWert(string s)
    {
        TEXDraw koord = xkoordDran ? xKoordText : yKoordText;
        if (s.Equals("Clear"))
        {
            koord.text = string.Empty;
        }
        else if (s.Equals("Del"))
        {
            koord.text = Faktor.mySubstring(koord.text, 0, koord.text.Length - 1);//Lösche das letzte Charakter der Zahl
        }
        else
        {
            koord.text = koord.text + s;
        }
    }

    /// <summary>
    /// Auf Knopfdruck wird der Punkt in das Programm eingelesen.
    /// </summary>
    public void Einlesen()
    {
        fehlerText.text = string.Empty;
        try
        {
            Faktor.tryParse(xKoordText.text);
            Faktor.tryParse(yKoordText.text);
        }
        catch (Exception)//Falls ein Fehler auftritt.
        {
            fehlerText.text = fehlermeldung;//Setze den Fehlertext
            return;//Beende die Methode, um einen Absturz zu vermeiden.
        }

        can.Add(new Faktor(xKoordText.text));
        can.Add(new Faktor(yKoordText.text));
        can.changeCan();
    }

    /// <summary>
    /// Wechselt, sobald ein button gedrückt wird die Koordinate, die bearbeitet werden soll.
    /// </summary>
    public void ChangeDran()
    {
        xkoordDran = !xkoordDran;
        if (xkoordDran)
        {
            xKoord.image.sprite = weiss;
            yKoord.image.sprite = trans;
        }
        else
        {
            yKoord.image.sprite = weiss;
            xKoord.image.sprite = trans;
        }
    }

    private System.Collections.IEnumerator weissTransWechsel()
    {
        while (keinAbbruch)
        {
            Button koord = xkoordDran ? xKoord : yKoord;
            koord.image.sprite = trans;
            yield return new WaitForSeconds(0.6f);
            koord.image.sprite = weiss;
            yield return new WaitForSeconds(0.6f);
        }
    }

    /// <summary>
    /// Schließt die Eingabe und wechselt zurück auf den mainCanvas
    /// </summary>
    public void Beenden()
    {
        Screen.orientation = ScreenOrientation.Portrait;
        Bestellung.bestellstring = string.Empty;
        can.ResetSammel();
        UnityEngine.SceneManagement.SceneManager.LoadScene(0);//Lade die Main Scene
    }

    private void SetzeSprache()//Falls die Sprache nicht Deutsch ist.
    {
        if (!Application.systemLanguage.ToString().Equals("German"))//Falls die Standardsprache nicht deutsch ist
        {
            SetzeEnglisch();//Setze die Englisch
        }
    }

    //Beinhalten mögliche Übersetzungen
    private void SetzeEnglisch()
    {
        entf = "Del";
        switchKoord = "Switch coordinate";
        headlineErster = "Type in the first point.";
        headlineZweiter = "Type in the second point.";
        fehlermeldung = "Incorrect input. Check your point.";
        abbrechen = "cancel";
        fertig = "Finished";
        komma = ".";//Decimal point
    }
}
