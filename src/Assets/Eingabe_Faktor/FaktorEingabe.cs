/*
 * Collects a single number typed on an on-screen keypad, checks it and hands it to the CanManager
 * as a Faktor. ChangeModus is called with a task name before use: it sets the headline to name the
 * expected quantity, and it sets istInt, which decides whether fractional values are refused. The
 * keypad script then feeds characters through AendereWert, and the user finishes with Einlesen or
 * leaves through Beenden. All prompt texts are static. Awake switches them to English when the
 * system language is not German, and Start then copies them to the button labels.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class FaktorEingabe : MonoBehaviour
{
    public Button zahl;
    public TEXDraw zahlText;
    public TEXDraw fehlerText;
    public TEXDraw headline;
    /// <summary>
    /// The prompt and label texts are static, so every instance shares them. Once SetzeEnglisch has
    /// replaced them, they keep the English values for the rest of the run, across scene loads.
    /// </summary>
    public static string fehlermeldung = "Fehlerhafte Eingabe. Überprüfe deine Zahl.";
    public static string headlineDefault = "Gib deine Zahl ein.";
    public static string headlineDezimal = "Gib deine Dezimalzahl ein.";
    public static string headlineGrenze1 = "Gib den Anfang des Intervalls ein.";
    public static string headlineGrenze2 = "Gib das Ende des Intervalls ein.";
    public static string headlineXKoord = "Gib die x-Koordinate ein.";
    public static string headlineGesamtanzahl = "Gib die Gesamtanzahl ein.";
    public static string headlineZeiteinheiten = "Gib die Anzahl der Zeiteinheiten ein.";
    public static string headlineAnteil = "Gib den Anteil ein.";
    public static string headlineGesamtsumme = "Gib die Gesamtsumme ein.";
    public static string headlineProzent = "Gib den Prozentsatz ein.";
    public static string headlineKapital = "Gib die Höhe des Kapitals ein.";
    public static string headlineJahre = "Gib die Anzahl der Jahre ein.";
    public static string headlinePreis = "Gib den Preis ein.";
    public static string abbrechen = "abbrechen";
    public static string fertig = "Fertig";
    public static string komma = ",";
    /// <summary>
    /// Receives the accepted Faktor in Einlesen; changeCan is called on it right after Add.
    /// </summary>
    public CanManager can;
    /// <summary>
    /// Says which of the task's numbers this screen asks for. ChangeModus reads it as 1, 2 or
    /// anything else; for example, ZinseszinzBrechnen with faktorNr 3 asks for the number of years.
    /// </summary>
    public int faktorNr;
    /// <summary>
    /// When true, Einlesen refuses values with a fractional part. Only ChangeModus sets it.
    /// </summary>
    public bool istInt;
    public Text abbrechenText;
    public Text fertigText;
    public Text kommaText;
    
    // Set texts
    void Awake()
    {
        // Runs in Awake, so the static texts are already switched when Start assigns the labels
        // and when ChangeModus picks a headline.
        SetzeSprache();
    }

    void Start()
    {
        abbrechenText.text = abbrechen;
        fertigText.text = fertig;
        kommaText.text = komma;
    }

    // Change headline and number type based on the task
    public void ChangeModus(string s)
    {
        // Each mode starts with an empty input and istInt false. Only the branches below that need
        // whole numbers turn istInt on again.
        zahlText.text = string.Empty;
        istInt = false;
        if (s.Equals("FlaecheZweiGraphen") || s.Equals("FlaecheXachse"))
        {
            if (faktorNr == 1)
            {
                headline.text = headlineGrenze1;
            }
            else
            {
                headline.text = headlineGrenze2;
            }
        }
        else if (s.Equals("Tangentenwinkel")|| s.Equals("Tangentengleichung"))
        {
            headline.text = headlineXKoord;
        }
        else if (s.Equals("StationaereVerteilungGesamt"))
        {
            istInt = true;
            headline.text = headlineGesamtanzahl;
        }
        else if (s.Equals("VerteilungNachNZeiteinheiten"))
        {
            istInt = true;
            headline.text = headlineZeiteinheiten;
        }
        else if (s.Equals("ProzentAusrechnen"))
        {
            if (faktorNr == 1)
            {
                headline.text = headlineGesamtanzahl;
            }
            else
            {
                istInt = true;
                headline.text = headlineProzent;
            }
        }
        else if (s.Equals("WieVielProzent"))
        {
            if (faktorNr == 1)
            {
                headline.text = headlineGesamtanzahl;
            }
            else
            {
                headline.text = headlineAnteil;
            }
        }
        else if (s.Equals("NachlassBerechnen"))
        {
            if (faktorNr == 1)
            {
                headline.text = headlinePreis;
            }
            else
            {
                istInt = true;
                headline.text = headlineProzent;
            }
        }
        else if (s.Equals("KapitalNachEinemJahr") || s.Equals("KapitalVorEinemJahr"))
        {
            if (faktorNr == 1)
            {
                headline.text = headlineKapital;
            }
            else
            {
                istInt = true;
                headline.text = headlineProzent;
            }
        }
        else if (s.Equals("ZinseszinzBrechnen"))
        {
            if (faktorNr == 1)
            {
                headline.text = headlineKapital;
            }
            else if (faktorNr == 2)
            {
                istInt = true;
                headline.text = headlineProzent;
            }
            else
            {
                istInt = true;
                headline.text = headlineJahre;
            }
        }
        else if(s.Equals("DezimalZuBruch"))
        {
            headline.text = headlineDezimal;
        }
        else
        {
            // Any task name not matched above gets the generic prompt, with istInt left false.
            headline.text = headlineDefault;
        }
        
    }

    public void AendereWert(string s)
    {
        if (s.Equals("Clear"))
        {
            zahlText.text = string.Empty;
        }
        else if (s.Equals("Del"))
        {
            // Removes the last character by keeping the substring from 0 to length minus one. Any
            // other string is appended as it is, so the keypad decides which characters can
            // appear.
            zahlText.text = Faktor.mySubstring(zahlText.text, 0, zahlText.text.Length - 1);
        }
        else
        {
            zahlText.text = zahlText.text + s;
        }
    }

    // Try parsing the input, save to can
    // if correct. Show error message if
    // something is wrong with the input.
    public void Einlesen()
    {
        // Clears an earlier error first, so a retry that succeeds shows no stale message.
        fehlerText.text = string.Empty;
        try
        {
            // Only whether tryParse throws matters here. Any exception is shown as the error, and
            // nothing is stored.
            Faktor.tryParse(this.zahlText.text);
        }
        catch (System.Exception)
        {
            fehlerText.text = fehlermeldung;
            return;
        }
        Faktor f = new Faktor(this.zahlText.text);
        // The integer check compares the decimal value with its int cast. With istInt set, 2.5
        // casts to 2 and is refused; 4 casts to 4 and is accepted.
        if (f.toDezimal() != (int)f.toDezimal() && istInt)
        {
            fehlerText.text = fehlermeldung;
        }
        else
        {
            // Stores the value and then calls changeCan. On the error path neither happens, so the
            // typed text stays for correction.
            can.Add(f);
            can.changeCan();
        }
    }

    public void Beenden()
    {
        // Leaves the input: restores portrait orientation, empties Bestellung.bestellstring,
        // clears what the can has collected through ResetSammel, and loads the scene at build
        // index 0.
        Screen.orientation = ScreenOrientation.Portrait;
        Bestellung.bestellstring = string.Empty;
        can.ResetSammel();
        UnityEngine.SceneManagement.SceneManager.LoadScene(0);
    }

    private void SetzeSprache()
    {
        // Any system language other than German, including an unknown one, switches to English.
        // German keeps the field initializers.
        if (!Application.systemLanguage.ToString().Equals("German"))
        {
            SetzeEnglisch();
        }
    }

    private void SetzeEnglisch()
    {
        abbrechen = "cancel";
        fertig = "Finished";
        fehlermeldung = "Incorrect input. Check your number.";
        headlineDefault = "Type in your number.";
        headlineDezimal = "Type in your decimal number.";
        headlineGrenze1 = "Type in the beginning of the interval.";
        headlineGrenze2 = "Type in the end of the interval.";
        headlineXKoord = "Type in the x-coordinate.";
        headlineGesamtanzahl = "Type in the total number.";
        headlineZeiteinheiten = "Type in the number of time units.";
        headlineAnteil = "Type in the share.";
        headlineGesamtsumme = "Type in the total amount.";
        headlineProzent = "Type in the percentage.";
        headlineKapital = "Type in the amount of capital.";
        headlineJahre = "Type in the number of years.";
        headlinePreis = "Type in the price.";
        // The decimal key label becomes a point, matching the character FaktorTastatur appends on
        // non-German systems.
        komma = ".";
    }
}
