/*
 * Turns a click on this object's Button into an edit on the shared GLSEingabe, choosing the action
 * by the GameObject's name. Start must run first, because it looks up the Button and registers
 * TaskOnClick. Row and column buttons keep both counts within 1 to 4 and then call
 * ChangeDimension. Next and last buttons keep the current index within 0 to 20. Key buttons send
 * their symbol through AendereWert.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class GLSTastatur : MonoBehaviour
{
    public GLSEingabe eingabe;
    private Button btn;

    void Start()
    {
        // Needs a Button component on the same GameObject.
        btn = GetComponent<Button>();
        btn.onClick.AddListener(TaskOnClick);
    }

    void TaskOnClick()
    {
        if (name.Equals("bZeileMinus"))//Ändert die Anzahl der Gleichungen und Variablen.
        {
            // ChangeDimension runs even when the count is already at its limit and does not
            // change.
            if (eingabe.gleichungen > 1) { eingabe.gleichungen--; }
            eingabe.ChangeDimension();
        }
        else if (name.Equals("bZeilePlus"))
        {
            if (eingabe.gleichungen < 4) { eingabe.gleichungen++; }
            eingabe.ChangeDimension();
        }
        else if (name.Equals("bSpalteMinus"))
        {
            if (eingabe.variablen > 1) { eingabe.variablen--; }
            eingabe.ChangeDimension();
        }
        else if (name.Equals("bSpaltePlus"))
        {
            if (eingabe.variablen < 4) { eingabe.variablen++; }
            eingabe.ChangeDimension();
        }
        else if (name.Equals("bNext") && eingabe.geradeDran < 20) { eingabe.ChangeDran(eingabe.geradeDran + 1); }
        else if (name.Equals("bLast") && eingabe.geradeDran > 0) { eingabe.ChangeDran(eingabe.geradeDran - 1); }
        else if (name.Equals("b0")) { eingabe.AendereWert("0"); }
        else if (name.Equals("b1")) { eingabe.AendereWert("1"); }
        else if (name.Equals("b2")) { eingabe.AendereWert("2"); }
        else if (name.Equals("b3")) { eingabe.AendereWert("3"); }
        else if (name.Equals("b4")) { eingabe.AendereWert("4"); }
        else if (name.Equals("b5")) { eingabe.AendereWert("5"); }
        else if (name.Equals("b6")) { eingabe.AendereWert("6"); }
        else if (name.Equals("b7")) { eingabe.AendereWert("7"); }
        else if (name.Equals("b8")) { eingabe.AendereWert("8"); }
        else if (name.Equals("b9")) { eingabe.AendereWert("9"); }
        else if (name.Equals("bClear")) { eingabe.AendereWert("Clear"); }
        else if (name.Equals("bMinus")) { eingabe.AendereWert("-"); }
        else if (name.Equals("bDurch")) { eingabe.AendereWert("/"); }
        else if (name.Equals("bKomma"))
        {
            // The decimal key sends "." unless the system language is German, in which case it
            // sends ",".
            if (!Application.systemLanguage.ToString().Equals("German"))//Falls die Standardsprache nicht deutsch ist
            {
                eingabe.AendereWert(".");
            }
            else
            {
                eingabe.AendereWert(",");
            }
        }
        else if (name.Equals("bReady")) { eingabe.Einlesen(); }
        else if (name.Equals("Cancel")) { eingabe.Beenden(); }
        else if (name.StartsWith("e"))//Ändert den Aktuell zu bearbeitenden Term
        {
            // Expects names like "e23": the digit after "e" is the row and the next one is the
            // column.
            int zeile = (int)Double.Parse(name[1] + "");
            int spalte = (int)Double.Parse(name[2] + "");
            zeile = 5 * (zeile - 1);
            // Rows are five indices apart, so "e23" gives 5 * (2 - 1) + 3 - 1 = 7.
            eingabe.ChangeDran(zeile + spalte - 1);
        }
    }
}
