/*
 * Turns clicks on a keypad button into calls on a GLSkleinEingabe, choosing the action by the
 * exact name of the GameObject this script sits on. Start registers TaskOnClick on the Button of
 * the same object, and each click then sends one token to AendereWert or calls ChangeDran,
 * Einlesen or Beenden.
 */
using UnityEngine;
using UnityEngine.UI;

public class GLSkleinTastatur : MonoBehaviour
{
    /// <summary>
    /// Every click is forwarded here, so it must be set or clicks throw.
    /// </summary>
    public GLSkleinEingabe eingabe;
    private Button btn;

    void Start()
    {
        // GetComponent returns null if this object has no Button, and AddListener would then
        // throw.
        btn = GetComponent<Button>();
        btn.onClick.AddListener(TaskOnClick);
    }

    /// <summary>
    /// Methode führt die Operationen beim Klicken auf die Tastatur durch.
    /// </summary>
    void TaskOnClick()
    {
        // Operator tokens keep their surrounding spaces so that Del can remove them whole. A name
        // that matches no branch does nothing, and tapping the equation already being edited
        // leaves it active.
        if (name.Equals("b0")) { eingabe.AendereWert("0"); }
        else if (name.Equals("b1")) { eingabe.AendereWert("1"); }
        else if (name.Equals("b2")) { eingabe.AendereWert("2"); }
        else if (name.Equals("b3")) { eingabe.AendereWert("3"); }
        else if (name.Equals("b4")) { eingabe.AendereWert("4"); }
        else if (name.Equals("b5")) { eingabe.AendereWert("5"); }
        else if (name.Equals("b6")) { eingabe.AendereWert("6"); }
        else if (name.Equals("b7")) { eingabe.AendereWert("7"); }
        else if (name.Equals("b8")) { eingabe.AendereWert("8"); }
        else if (name.Equals("b9")) { eingabe.AendereWert("9"); }
        else if (name.Equals("bDel")) { eingabe.AendereWert("Del"); }
        else if (name.Equals("bClear")) { eingabe.AendereWert("Clear"); }
        else if (name.Equals("bPlus")) { eingabe.AendereWert(" + "); }
        else if (name.Equals("bMinus")) { eingabe.AendereWert(" - "); }
        else if (name.Equals("bGleich")) { eingabe.AendereWert(" = "); }
        else if (name.Equals("bDurch")) { eingabe.AendereWert("/"); }
        else if (name.Equals("bMal")) { eingabe.AendereWert(" \\cdot "); }
        else if (name.Equals("bKomma"))
        {
            // Uses the same language test as SetzeSprache, so the typed separator matches the
            // label in kommaText.
            if (!Application.systemLanguage.ToString().Equals("German"))//Falls die Standardsprache nicht deutsch ist
            {
                eingabe.AendereWert(".");
            }
            else
            {
                eingabe.AendereWert(",");
            }
        }
        else if (name.Equals("bx")) { eingabe.AendereWert("x"); }
        else if (name.Equals("by")) { eingabe.AendereWert("y"); }
        else if (name.Equals("bSwitch")) { eingabe.ChangeDran(); }
        else if (name.Equals("Gleichung1") && !eingabe.gleichung1Dran) { eingabe.ChangeDran(); }
        else if (name.Equals("Gleichung2") && eingabe.gleichung1Dran) { eingabe.ChangeDran(); }
        else if (name.Equals("bReady")) { eingabe.Einlesen(); }
        else if (name.Equals("Cancel")) { eingabe.Beenden(); }
    }
}
