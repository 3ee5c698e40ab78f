using System;
using UnityEngine;
using UnityEngine.UI;

public class GLSkleinEingabe : MonoBehaviour
{
    //**Felder**//
    public Button gleichung1, gleichung2;//Die beidens Gleichungen (je auch ein Button)
    public TEXDraw fehlerText;//Für mögliche Fehlermeldungen auf dem MainCanvas
    public TEXDraw headlineText;
    public TEXDraw gleichung1Text, gleichung2Text;//Text der zwei Gleichungen
    public bool gleichung1Dran;//Wird der Text der Gleichung 1 dranhängen
    public Sprite weiss, trans;//Zieldefinierung für Animation
    public CanManager can;//Der CanManager, von dem die Eingabe bezogen wird.
    public Text abbrechenText;//Text Cancel Button
    public Text fertigText;//Text Ready Button
    public Text entfText;//Text Delete Button
    public Text switchGleichungText;//Text Change Button
    public Text kommaText;//Komma

    //Standardtexte
    public static string abbrechen = "abbrechen";
    public static string fertig = "Fertig";
    public static string entf = "entf";
    public static string switchGleichung = "Gleichung wechseln";
    public static string headline = "Gib dein Gleichungssystem ein.";
    public static string fehlermeldung = "Fehlerhafte Eingabe. Überprüfe deine Eingabe.";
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
        switchGleichungText.text = switchGleichung;
        headlineText.text = headline;
        kommaText.text = komma;

        gleichung1Text.text = string.Empty;
        gleichung2Text.text = string.Empty;
        keinAbbruch = true;
        gleichung1Dran = true;
        gleichung1.image.sprite = weiss;
        gleichung2.image.sprite = weiss;
        StartCoroutine(weissTransWechsel());
    }

    /// <summary>
    /// Fügt den Wert, des gedrückten Buttons, der zu bearbeitenden Gleichung hinzu. Oder löscht etwas.
    /// </summary>
    /// <param name="s"></param>
    public void AendereWert(string s)
    {
        if (gleichung1Dran)//Falls Gleichung1 bearbeitet wird:
        {
            if (s.Equals("Clear"))//Falls der Button clear gedrückt wird
            {
                gleichung1Text.text = string.Empty;//Leere den Text der Eingabe
            }
            else if (s.Equals("Del"))
            {
                if (gleichung1Text.text.EndsWith(" \\cdot "))
                {
                    gleichung1Text.text = Faktor.mySubstring(gleichung1Text.text, 0, gleichung1Text.text.Length - 7);
                }
                else if (gleichung1Text.text.EndsWith(" + "))
                {
                    gleichung1Text.text = Faktor.mySubstring(gleichung1Text.text, 0, gleichung1Text.text.Length - 3);
                }
                else if (gleichung1Text.text.EndsWith(" - "))
                {
                    gleichung1Text.text = Faktor.mySubstring(gleichung1Text.text, 0, gleichung1Text.text.Length - 3);
                }
                else if (gleichung1Text.text.EndsWith(" = "))
                {
                    gleichung1Text.text = Faktor.mySubstring(gleichung1Text.text, 0, gleichung1Text.text.Length - 3);
                }
                else
                {
                    gleichung1Text.text = Faktor.mySubstring(gleichung1Text.text, 0, gleichung1Text.text.Length - 1);//Lösche das letzte Charakter der Zahl
                }

            }
            else//Nur in den anderen fällen Wert anhängen
            {
                gleichung1Text.text = gleichung1Text.text + s;//Ändere den Wert, nachdem ein Button geklickt wurde
            }

        }
        else//Falls Gleichung2 bearbeitet wird
        {
            if (s.Equals("Clear"))
            {
                gleichung2Text.text = string.Empty;
            }
            else if (s.Equals("Del"))
            {
                if (gleichung2Text.text.EndsWith(" \\cdot "))
                {
                    gleichung2Text.text = Faktor.mySubstring(gleichung2Text.text, 0, gleichung2Text.text.Length - 7);
                }
                else if (gleichung2Text.text.EndsWith(" + "))
                {
                    gleichung2Text.text = Faktor.mySubstring(gleichung2Text.text, 0, gleichung2Text.text.Length - 3);
                }
                else if (gleichung2Text.text.EndsWith(" - "))
                {
                    gleichung2Text.text = Faktor.mySubstring(gleichung2Text.text, 0, gleichung2Text.text.Length - 3);
                }
                else if (gleichung2Text.text.EndsWith(" = "))
                {
                    gleichung2Text.text = Faktor.mySubstring(gleichung2Text.text, 0, gleichung2Text.text.Length - 3);
                }
                else
                {
                    gleichung2Text.text = Faktor.mySubstring(gleichung2Text.text, 0, gleichung2Text.text.Length - 1);//Lösche das letzte Charakter der Zahl
                }
            }
            else
            {
                gleichung2Text.text = gleichung2Text.text + s;
            }
        }
    }

    /// <summary>
    /// Auf Knopfdruck wird das Gleichungssystem in das Programm eingelesen.
    /// </summary>
    public void Einlesen()
    {
        Faktor fAx, fBx, fCx, fAy, fBy, fCy;//Definiere Faktoren
        string gl1 = gleichung1Text.text;
        gl1 = gl1.Replace(" \\cdot ", string.Empty);
        gl1 = gl1.Replace("  ", string.Empty);
        gl1 = gl1.Replace(" ", string.Empty);

        string gl2 = gleichung2Text.text;
        gl2 = gl2.Replace(" \\cdot ", string.Empty);
        gl2 = gl2.Replace("  ", string.Empty);
        gl2 = gl2.Replace(" ", string.Empty);

        Debug.Log(gl1);
        Debug.Log(gl2);


        try
        {
            string[] gleichung = gl1.Split('=');//Teile den Input in einzelne Terme
            fCx = new Faktor(gleichung[1]);//Rechte Seite erster Faktor
            gleichung[0] = gleichung[0].Replace("-", "+-");//Macht es möglich, dass - wegfallen und nur + bleiben

            if (gleichung[0].StartsWith("+"))//Falls der erste Faktor positiv ist
            {
                gleichung[0] = Faktor.mySubstring(gleichung[0], 1, gleichung[0].Length);//Entferne hierbei das +, falls es vorhanden ist
            }

            string[] faktoren = gleichung[0].Split('+');//Teile sie in die zwei faktoren auf



            if (faktoren[0].Contains("x"))//Falls im ersten Faktor ein x steht
            {
                if (faktoren[0].Equals("x"))//Falls nur ein x vorhanden ist
                {
                    faktoren[0] = "1";
                }
                else if (faktoren[0].Equals("-x"))
                {
                    faktoren[0] = "-1";
                }
                else
                {
                    faktoren[0] = faktoren[0].Replace("x", string.Empty);
                }

                if (faktoren[1].Equals("y"))//Falls nur ein y vorhanden ist
                {
                    faktoren[1] = "1";
                }
                else if (faktoren[1].Equals("-y"))
                {
                    faktoren[1] = "-1";
                }
                else
                {
                    faktoren[1] = faktoren[1].Replace("y", string.Empty);
                }

                fAx = new Faktor(faktoren[0]);
                fBx = new Faktor(faktoren[1]);
            }
            else
            {
                if (faktoren[0].Equals("y"))//Falls nur ein y vorhanden ist
                {
                    faktoren[0] = "1";
                }
                else if (faktoren[0].Equals("-y"))
                {
                    faktoren[0] = "-1";
                }
                else
                {
                    faktoren[0] = faktoren[0].Replace("y", string.Empty);
                }

                if (faktoren[1].Equals("x"))//Falls nur ein x vorhanden ist
                {
                    faktoren[1] = "1";
                }
                else if (faktoren[1].Equals("-x"))
                {
                    faktoren[1] = "-1";
                }
                else
                {
                    faktoren[1] = faktoren[1].Replace("x", string.Empty);
                }

                fAx = new Faktor(faktoren[1]);
                fBx = new Faktor(faktoren[0]);
            }






            string[] gleichung2 = gl2.Split('=');//Teile den Input in einzelne Terme
            fCy = new Faktor(gleichung2[1]);//Rechte Seite erster Faktor
            gleichung2[0] = gleichung2[0].Replace("-", "+-");//Macht es möglich, dass - wegfallen und nur + bleiben

            if (gleichung2[0].StartsWith("+"))//Falls der erste Faktor positiv ist
            {
                gleichung2[0] = Faktor.mySubstring(gleichung2[0], 1, gleichung2[0].Length);//Entferne hierbei das +, falls es vorhanden ist
            }

            string[] faktoren2 = gleichung2[0].Split('+');//Teile sie in die zwei faktoren auf



            if (faktoren2[0].Contains("x"))//Falls im ersten Faktor ein x steht
            {
                if (faktoren2[0].Equals("x"))//Falls nur ein x vorhanden ist
                {
                    faktoren2[0] = "1";
                }
                else if (faktoren2[0].Equals("-x"))
                {
                    faktoren2[0] = "-1";
                }
                else
                {
                    faktoren2[0] = faktoren2[0].Replace("x", string.Empty);
                }

                if (faktoren2[1].Equals("y"))//Falls nur ein y vorhanden ist
                {
                    faktoren2[1] = "1";
                }
                else if (faktoren2[1].Equals("-y"))
                {
                    faktoren2[1] = "-1";
                }
                else
                {
                    faktoren2[1] = faktoren2[1].Replace("y", string.Empty);
                }

                fAy = new Faktor(faktoren2[0]);
                fBy = new Faktor(faktoren2[1]);
            }
            else
            {
                if (faktoren2[0].Equals("y"))//Falls nur ein y vorhanden ist
                {
                    faktoren2[0] = "1";
                }
                else if (faktoren2[0].Equals("-y"))
                {
                    faktoren2[0] = "-1";
                }
                else
                {
                    faktoren2[0] = faktoren2[0].Replace("y", string.Empty);
                }

                if (faktoren2[1].Equals("x"))//Falls nur ein x vorhanden ist
                {
                    faktoren2[1] = "1";
                }
                else if (faktoren2[1].Equals("-x"))
                {
                    faktoren2[1] = "-1";
                }
                else
                {
                    faktoren2[1] = faktoren2[1].Replace("x", string.Empty);
                }

                fAy = new Faktor(faktoren2[1]);
                fBy = new Faktor(faktoren2[0]);
            }
        }
        catch (Exception)//Falls ein Fehler auftritt.
        {
            fehlerText.text = fehlermeldung;//Setze den Fehlertext
            fAx = null;
            return;//Beende die Methode, um einen Absturz zu vermeiden.
        }

        can.Add(fAx);
        can.Add(fBx);
        can.Add(fCx);//Füge sie can hinzu
        can.Add(fAy);
        can.Add(fBy);
        can.Add(fCy);//Füge sie can hinzu

        can.changeCan();//Lasse sie berechnen.
    }

    /// <summary>
    /// Wechselt, sobald ein button gedrückt wird die Gleichung, die bearbeitet werden soll.
    /// </summary>
    public void ChangeDran()
    {
        gleichung1Dran = !gleichung1Dran;//Einfache Boolean natürlich entgegengesetzt. (Entweder 1 oder 2)
        if (gleichung1Dran)
        {
            gleichung1.image.sprite = weiss;
            gleichung2.image.sprite = trans;
        }
        else
        {
            gleichung2.image.sprite = weiss;
            gleichung1.image.sprite = trans;
        }
    }

    private System.Collections.IEnumerator weissTransWechsel()
    {
        while (keinAbbruch)
        {
            if (gleichung1Dran)
            {
                gleichung1.image.sprite = trans;
                yield return new WaitForSeconds(0.6f);
                gleichung1.image.sprite = weiss;
                yield return new WaitForSeconds(0.6f);
            }
            else
            {
                gleichung2.image.sprite = trans;
                yield return new WaitForSeconds(0.6f);
                gleichung2.image.sprite = weiss;
                yield return new WaitForSeconds(0.6f);
            }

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
        switchGleichung = "Switch equation";
        headline = "Type in your system of equations.";
        fehlermeldung = "Error during import. Check your input.";
        abbrechen = "cancel";
        fertig = "Finished";
        komma = ".";//Decimal point
    }
}
