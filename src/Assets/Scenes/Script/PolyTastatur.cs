/*
 * Turns clicks on an on-screen keypad into edits of a shared PolyEingabe. Each button registers
 * its own handler at start, and the handler chooses what to send from the GameObject's name.
 * Digits, operators, LaTeX-style power terms and the words Del and Clear go to AendereWert, while
 * the ready and cancel keys call Einlesen and Beenden.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class PolyTastatur : MonoBehaviour {

    public PolyEingabe eingabe;
    private Button btn;

    void Start() {
        // The Button must sit on this same GameObject, and each key instance wires up only its own
        // click.
        btn = this.GetComponent<Button>();
        btn.onClick.AddListener(TaskOnClick);
    }

    void TaskOnClick() {

        // Matching uses the exact, case-sensitive GameObject name, so a name matching no branch
        // makes a click do nothing.
        if (this.name.Equals("b0")) {
            eingabe.AendereWert("0");
        }

        else if (this.name.Equals("b1")) {
            eingabe.AendereWert("1");

        }

        else if (this.name.Equals("b2")) {
            eingabe.AendereWert("2");

        }

        else if (this.name.Equals("b3")) {
            eingabe.AendereWert("3");

        }

        else if (this.name.Equals("b4")) {
            eingabe.AendereWert("4");

        }

        else if (this.name.Equals("b5")) {
            eingabe.AendereWert("5");

        }
        else if (this.name.Equals("b6")) {
            eingabe.AendereWert("6");

        }
        else if (this.name.Equals("b7")) {
            eingabe.AendereWert("7");

        }
        else if (this.name.Equals("b8")) {
            eingabe.AendereWert("8");

        }
        else if (this.name.Equals("b9")) {
            eingabe.AendereWert("9");

        }
        else if (this.name.Equals("bDel")) {
            // Del and Clear go through the same call as typed text, as command words rather than
            // characters.
            eingabe.AendereWert("Del");
        }

        else if (this.name.Equals("bClear")) {
            eingabe.AendereWert("Clear");
        }

        else if (this.name.Equals("bPlus")) {
            // Plus, minus and times carry surrounding spaces, while division does not.
            eingabe.AendereWert(" + ");
        }

        else if (this.name.Equals("bMinus")) {
            eingabe.AendereWert(" - ");
        }

        else if (this.name.Equals("bDurch")) {
            eingabe.AendereWert("/");
        }

        else if (this.name.Equals("bMal")) {
            eingabe.AendereWert(" \\cdot ");
        }

        else if (this.name.Equals("bKomma")) {

            // A comma is used only when the system language is German, and a point for any other
            // language.
            if (!Application.systemLanguage.ToString().Equals("German")) {
                eingabe.AendereWert(".");
            } else {
                eingabe.AendereWert(",");
            }
        }

        else if (this.name.Equals("bx")) {
            eingabe.AendereWert("x");
        }

        else if (this.name.Equals("bx2")) {
            eingabe.AendereWert("x^{2}");
        }

        else if (this.name.Equals("bx3")) {
            eingabe.AendereWert("x^{3}");
        }

        else if (this.name.Equals("bx4")) {
            eingabe.AendereWert("x^{4}");
        }

        else if (this.name.Equals("bx5")) {
            eingabe.AendereWert("x^{5}");
        }

        else if (this.name.Equals("bReady")) {
            eingabe.Einlesen();
        }

        else if (this.name.Equals("Cancel")) {
            eingabe.Beenden();
        }
    }
}
