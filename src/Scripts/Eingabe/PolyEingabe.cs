/*
 * Builds a polynomial of degree five or less from keypad input typed as TEXDraw text and hands it
 * to `can`. `ChangeModus` sets the headline and the function name, and hides higher-power buttons
 * for modes that allow fewer terms. `AendereWert` appends keypad tokens or removes the last whole
 * token. `Einlesen` splits the text into terms, sums the coefficients per power and passes a
 * `Polynom` on.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class PolyEingabe : MonoBehaviour{
	public TEXDraw texdrawHeadline, texdrawFehler, funktion, funktionAnfang;
	public CanManager can;
    public Button x3, x4, x5;
    public int funktionNr;

    public Text fertigText, abbrechenText, kommaText;

	/// <summary>
	/// Index equals the power of x, from 0 to 5.
	/// </summary>
	private Faktor[] koeff = new Faktor[6];

    public static string fehlermeldung = "Fehlerhafte Eingabe. Überprüfe deine Funktion.";
    public static string headline = "Gib deine Funktion ein.";
    public static string headlineErste = "Gib deine erste Funktion ein.";
    public static string headlineZweite = "Gib deine zweite Funktion ein.";
    public static string funktionNamef = "f(x) = ";
    public static string funktionNameg = "g(x) = ";
    public static string abbrechen = "abbrechen", fertig = "Fertig", komma = ",";

    void Awake()
    {
        SetzeSprache();
    }

    // Use this for initialization
    void Start () {
        kommaText.text = komma;
    }

    void Update()
    {
    
    }

    public void ChangeModus(string s) {
        fertigText.text = fertig;
        abbrechenText.text = abbrechen;
        funktion.text = string.Empty;
        this.x3.gameObject.SetActive(true);
        this.x4.gameObject.SetActive(true);
        this.x5.gameObject.SetActive(true);

        // funktionNr 0 is a single function and 1 is the first of two, both named f(x); any other
        // value is the second, named g(x).
        if(funktionNr == 0)
        {
            texdrawHeadline.text = headline;
            funktionAnfang.text = funktionNamef;
        }
        else if (funktionNr == 1)
        {
            texdrawHeadline.text = headlineErste;
            funktionAnfang.text = funktionNamef;
        }
        else
        {
            texdrawHeadline.text = headlineZweite;
            funktionAnfang.text = funktionNameg;
        }

        // Area and integration modes allow at most x^4; the quadratic modes below allow at most
        // x^2.
        if(s.Equals("FlaecheZweiGraphen") || s.Equals("FlaecheXachse") || s.Equals("PolynomIntegrieren")) {
            this.x5.gameObject.SetActive(false);
        }

        if(s.Equals("QuadErgaenzung") || s.Equals("NullstellenNormal") || s.Equals("NullstellenABC") || s.Equals("NullstellenPQ")
            || s.Equals("NullstellenQuadErgaenzung") || s.Equals("Scheitelpunktform") || s.Equals("Scheitelpunkt")) {
            this.x3.gameObject.SetActive(false);
            this.x4.gameObject.SetActive(false);
            this.x5.gameObject.SetActive(false);
        }
    }

    public void AendereWert(string s) {
        if(s.Equals("Clear")) {
            funktion.text = string.Empty;
        } else if (s.Equals("Del")) {
            // Del removes the whole trailing token: 7 characters for " \cdot ", 3 for a spaced
            // sign, 5 for a power such as "x^{3}", otherwise one character.
            if(funktion.text.EndsWith(" \\cdot ")) {
                funktion.text = Faktor.mySubstring(funktion.text, 0, funktion.text.Length - 7);
            } else if(funktion.text.EndsWith(" + ")) {
                funktion.text = Faktor.mySubstring(funktion.text, 0, funktion.text.Length - 3);
            } else if(funktion.text.EndsWith(" - ")) {
                funktion.text = Faktor.mySubstring(funktion.text, 0, funktion.text.Length - 3);
            } else if(funktion.text.EndsWith("x^{2}")) {
                funktion.text = Faktor.mySubstring(funktion.text, 0, funktion.text.Length - 5);
            } else if(funktion.text.EndsWith("x^{3}")) {
                funktion.text = Faktor.mySubstring(funktion.text, 0, funktion.text.Length - 5);
            } else if(funktion.text.EndsWith("x^{4}")) {
                funktion.text = Faktor.mySubstring(funktion.text, 0, funktion.text.Length - 5);
            } else if(funktion.text.EndsWith("x^{5}")) {
                funktion.text = Faktor.mySubstring(funktion.text, 0, funktion.text.Length - 5);
            } else {
                funktion.text = Faktor.mySubstring(funktion.text, 0, funktion.text.Length - 1);
            }
        } else {
            funktion.text = funktion.text + s;
        }
    }

    public void Einlesen() {
		// Coefficients are reset to zero on every call, so a repeated read after an error does not
		// add to earlier sums.
		for(int i=0; i<koeff.Length; i++) {
			koeff[i] = new Faktor(0);
		}
		string s = funktion.text;
		// Dropping the multiplication dots and turning " - " into "+-" lets a split on '+' keep
		// each sign with its term; for example "3 \cdot x^{2} - x + 5" becomes "3x^{2}+-x+5" and
		// splits into "3x^{2}", "-x" and "5".
		s = s.Replace (" \\cdot ", string.Empty);
		s = s.Replace (" + ", "+");
		s = s.Replace (" - ", "+-");
		string[] summanden = s.Split(new char[]{'+'});

		for(int i=0; i<summanden.Length; i++) {
            // A leading minus leaves an empty first piece, which is skipped here.
            if (summanden[i].Length == 0 || summanden[i].Equals(" ") || summanden[i].Equals("  "))
            {
                continue;
            }
			int potenz = 0;
			// A bare "-x" is rewritten to "-1x", so after x is removed "-1" remains and not a lone
			// minus.
			if(summanden[i].Contains("-x")) {
				summanden[i] = summanden[i].Replace("-x", "-1x");
			}
			// Higher powers are tested first because each of those strings also contains "x",
			// which would otherwise be taken as power 1.
			if(summanden[i].Contains("x^{5}")) {
				potenz = 5;
				summanden[i] = summanden[i].Replace("x^{5}", string.Empty);
			} else if(summanden[i].Contains("x^{4}")) {
				potenz = 4;
				summanden[i] = summanden[i].Replace("x^{4}", string.Empty);
			} else if(summanden[i].Contains("x^{3}")) {
				potenz = 3;
				summanden[i] = summanden[i].Replace("x^{3}", string.Empty);
			} else if(summanden[i].Contains("x^{2}")) {
				potenz = 2;
				summanden[i] = summanden[i].Replace("x^{2}", string.Empty);
			} else if(summanden[i].Contains("x")) {
				potenz = 1;
				summanden[i] = summanden[i].Replace("x", string.Empty);
			}
			try {
				// A power with no written coefficient, such as "x^{3}", means a coefficient of 1.
				if(potenz > 0 && summanden[i].Length == 0) {
					summanden[i] = "1";
				}
                // Terms of the same power are summed; any failure shows the error text and returns
                // without passing a polynomial on.
                koeff[potenz] = koeff[potenz].addReturn(new Faktor(summanden[i]));
			} catch (Exception) {
                texdrawFehler.text = fehlermeldung;
                return;
			}
		}
		// The coefficients are passed from the x^5 term down to the constant.
		Polynom p = new Polynom (koeff[5], koeff[4], koeff[3], koeff[2], koeff[1], koeff[0]);
		can.Add (p);
		can.changeCan ();
	}

    public void Beenden()
    {
        Screen.orientation = ScreenOrientation.Portrait;
        Bestellung.bestellstring = string.Empty;
        can.ResetSammel();
        SceneManager.LoadScene(0);
    }

    //Textersetzung
    private void SetzeSprache()
    {
        if (!Application.systemLanguage.ToString().Equals("German"))
        {
            SetzeEnglisch();
        }
    }
    private void SetzeEnglisch()
    {
        fehlermeldung = "Incorrect input. Check your function.";
        headlineErste = "Type in your first function.";
        headlineZweite = "Type in your second function.";
        headline = "Type in your function.";
        abbrechen = "cancel";
        fertig = "Finished";
        komma = ".";
    }

}
