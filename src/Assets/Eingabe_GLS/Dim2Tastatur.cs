/*
 * Turns a click on an on-screen key into a call on a shared Dim2Eingabe, choosing the call from
 * the key GameObject's name alone. Start registers the listener. Then digits, "Del", "Clear", "-",
 * "/" and the decimal separator go to AendereWert as strings, while other keys call ChangeDran,
 * Einlesen or Beenden.
 */
using UnityEngine;
using UnityEngine.UI;

public class Dim2Tastatur : MonoBehaviour
{
    /// <summary>
    /// Not set here, so it must be assigned before any click reaches a branch.
    /// </summary>
    public Dim2Eingabe eingabe;
    private Button btn;

    // Sets button event
    void Start()
    {
        // Needs a Button on the same GameObject, or the next line throws.
        btn = GetComponent<Button>();
        btn.onClick.AddListener(TaskOnClick);
    }

    // Reacts to user input
    void TaskOnClick()
    {
        // Names are compared exactly and case-sensitively; a name matching no branch makes the
        // click do nothing.
        if (gameObject.name.Equals("b0"))
        {
            eingabe.AendereWert("0");
        }
        else if (gameObject.name.Equals("b1"))
        {
            eingabe.AendereWert("1");
        }
        else if (gameObject.name.Equals("b2"))
        {
            eingabe.AendereWert("2");
        }
        else if (gameObject.name.Equals("b3"))
        {
            eingabe.AendereWert("3");
        }
        else if (gameObject.name.Equals("b4"))
        {
            eingabe.AendereWert("4");
        }
        else if (gameObject.name.Equals("b5"))
        {
            eingabe.AendereWert("5");
        }
        else if (gameObject.name.Equals("b6"))
        {
            eingabe.AendereWert("6");
        }
        else if (gameObject.name.Equals("b7"))
        {
            eingabe.AendereWert("7");
        }
        else if (gameObject.name.Equals("b8"))
        {
            eingabe.AendereWert("8");
        }
        else if (gameObject.name.Equals("b9"))
        {
            eingabe.AendereWert("9");
        }
        else if (gameObject.name.Equals("bDel"))
        {
            eingabe.AendereWert("Del");
        }
        else if (gameObject.name.Equals("bClear"))
        {
            eingabe.AendereWert("Clear");
        }
        else if (gameObject.name.Equals("bMinus"))
        {
            eingabe.AendereWert("-");
        }
        else if (gameObject.name.Equals("bDurch"))
        {
            eingabe.AendereWert("/");
        }
        else if (gameObject.name.Equals("bKomma"))
        {
            // Decimal separator depends on the system language: "," only for German, "." for every
            // other language.
            if (!Application.systemLanguage.ToString().Equals("German"))
            {
                eingabe.AendereWert(".");
            }
            else
            {
                eingabe.AendereWert(",");
            }
        }
        else if (gameObject.name.Equals("bSwitch"))
        {
            eingabe.ChangeDran();
        }
        else if (gameObject.name.Equals("xKoord") && !eingabe.xkoordDran)
        {
            // xKoord and yKoord toggle only when the other coordinate is active, so clicking the
            // active one does nothing; bSwitch toggles unconditionally.
            eingabe.ChangeDran();
        }
        else if (gameObject.name.Equals("yKoord") && eingabe.xkoordDran)
        {
            eingabe.ChangeDran();
        }
        else if (gameObject.name.Equals("bReady"))
        {
            eingabe.Einlesen();
        }
        else if (gameObject.name.Equals("Cancel"))
        {
            eingabe.Beenden();
        }
    }
}
