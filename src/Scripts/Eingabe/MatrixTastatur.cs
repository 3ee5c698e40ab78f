/*
 * Routes clicks from the on-screen keypad of the matrix input to a shared MatrixEingabe, choosing
 * the action from the name of the GameObject this script sits on. Start hooks the click listener.
 * Each click then does one of four things: changes the row or column count and rebuilds the grid,
 * moves the active cell, sends one character or command to AendereWert, or cancels or reads in the
 * entry.
 */
using UnityEngine;
using UnityEngine.UI;

public class MatrixTastatur : MonoBehaviour {
	public MatrixEingabe eingabe;
	private Button btn;
    //Methodenbezeichnungen der On-Bildschirm-Tastatur in der Matrizeneingabe

    // Use this for initialization
    void Start () {
		// Expects a Button on the same GameObject; without one, the listener cannot be added.
		btn = this.GetComponent<Button>();
		btn.onClick.AddListener(TaskOnClick);
	}

	//handles the click depending on the name of the button this class is attached to
	void TaskOnClick () {
		if(this.name.Equals("bZeileMinus")) {
            // Rows and columns stay within 1 to 5, the size of the 5-wide cell grid.
            // ChangeDimension is called even when the limit blocks the change.
            if (eingabe.zeilen > 1)
            {
                eingabe.zeilen--;
            }
            eingabe.ChangeDimension();
		} else if (this.name.Equals("bZeilePlus")) {
            if (eingabe.zeilen < 5)
            {
                eingabe.zeilen++;
            }
            eingabe.ChangeDimension();
        } else if (this.name.Equals("bSpalteMinus")) {
            if (eingabe.spalten > 1)
            {
                eingabe.spalten--;
            }
            eingabe.ChangeDimension();
        } else if (this.name.Equals("bSpaltePlus")) {
            if (eingabe.spalten < 5)
            {
                eingabe.spalten++;
            }
            eingabe.ChangeDimension();
        } else if (this.name.Equals("bNext")) {
            // Moves the active cell by one index without wrapping, stepping forward only while the
            // index is below 25.
            if (eingabe.geradeDran < 25)
            {
                eingabe.ChangeDran(eingabe.geradeDran+1);
            }
        } else if (this.name.Equals("bLast")) {
            if (eingabe.geradeDran > 0)
            {
                eingabe.ChangeDran(eingabe.geradeDran-1);
            }
        } else if (this.name.Equals("b0"))
        {
            eingabe.AendereWert("0");
        } else if (this.name.Equals("b1"))
        {
            eingabe.AendereWert("1");
        } else if (this.name.Equals("b2"))
        {
            eingabe.AendereWert("2");
        } else if (this.name.Equals("b3"))
        {
            eingabe.AendereWert("3");
        } else if (this.name.Equals("b4"))
        {
            eingabe.AendereWert("4");
        } else if (this.name.Equals("b5"))
        {
            eingabe.AendereWert("5");
        } else if (this.name.Equals("b6"))
        {
            eingabe.AendereWert("6");
        } else if (this.name.Equals("b7"))
        {
            eingabe.AendereWert("7");
        } else if (this.name.Equals("b8"))
        {
            eingabe.AendereWert("8");
        } else if (this.name.Equals("b9"))
        {
            eingabe.AendereWert("9");
        } else if (this.name.Equals("bClear"))
        {
            eingabe.AendereWert("Clear");
        } else if (this.name.Equals("bMinus"))
        {
            eingabe.AendereWert("-");
        } else if (this.name.Equals("bDurch"))
        {
            eingabe.AendereWert("/");
        }
        else if (this.name.Equals("bKomma"))
        {
            // The decimal separator follows the system language: a comma for German, a period for
            // any other language.
            if (!Application.systemLanguage.ToString().Equals("German"))
            {
                eingabe.AendereWert(".");
            }
            else
            {
                eingabe.AendereWert(",");
            }
        }
        else if (this.name.Equals("Cancel"))
        {
            eingabe.Beenden();
        } else if (this.name.Equals("bReady")) {
            //fertig drücken: Eintrag lesen
            if(eingabe.istVektor == 2) {
                eingabe.EinlesenVektor3();
            } else if(eingabe.istVektor == 1) {
                eingabe.EinlesenVektor();
            } else {
                eingabe.EinlesenMatrix();
            }
		} else if (this.name.StartsWith("e")) {
            //Eintrag im Display wurde direkt gedrückt
            int z = (int) double.Parse(this.name[1] + "");
            int s = (int) double.Parse(this.name[2] + "");
            z = 5 * (z-1);
            eingabe.ChangeDran(z+s-1);
        }
	}
}
