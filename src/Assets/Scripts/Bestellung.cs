/*
 * Turns a numeric task choice into two side effects. It sends one Unity Analytics custom event for
 * the topic group the number falls in, and it stores a '+'-joined task string in a static field.
 * StarteBestellung is static and returns nothing, so callers read bestellstring directly
 * afterwards. Both static fields are shared program-wide and keep their values between calls. The
 * component itself does no work at start or per frame.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Analytics;

/// <summary>
/// Derives from MonoBehaviour only as a host; all the logic below is static and can be called
/// without an instance in the scene.
/// </summary>
public class Bestellung : MonoBehaviour {

    // Use this for initialization
    void Start () {
	
	}

    /// <summary>
    /// Static flag shared across the whole program; nothing in this class sets or reads it.
    /// </summary>
    public static bool showBewertung = false;
    /// <summary>
    /// Holds the task string chosen by the last matching StarteBestellung call and stays null until
    /// the first one.
    /// </summary>
    public static string bestellstring = null;

    /// <summary>
    /// Runs two independent if-chains: the first picks the analytics event by range, the second
    /// picks the string by exact value. One call can therefore send an event without setting a
    /// string, or set a string without sending an event.
    /// </summary>
    public static void StarteBestellung(int i)
    {
        // Ranges are inclusive upper bounds checked in order: 1–12, 13–24, 25–35, 36–38, 39–44,
        // 45–51, 52–60 and 61–66. Zero and negative values also land in this first branch, and
        // values above 66 send no event.
        if (i <= 12)
        {
            Analytics.CustomEvent("AnaGenommen");
        }
        else if (i <= 24)
        {
            Analytics.CustomEvent("AnalyGenommen");
        }
        else if (i <= 35)
        {
            Analytics.CustomEvent("LaGenommen");
        }
        else if (i <= 38)
        {
            Analytics.CustomEvent("GlsGenommen");
        }
        else if (i <= 44)
        {
            Analytics.CustomEvent("ProzentGenommen");
        }
        else if (i <= 51)
        {
            Analytics.CustomEvent("BruchGenommen");
        }
        else if (i <= 60)
        {
            Analytics.CustomEvent("QuadGenommen");
        }
        else if (i <= 66)
        {
            Analytics.CustomEvent("DezimalGenommen");
        }


        // Matches i exactly from 1 to 73; any other value leaves bestellstring as the previous
        // call left it. For example, StarteBestellung(0) sends the first group's event but changes
        // no string.
        if (i == 1)
        {
            // Each string is a '+'-separated token list whose last token names the task; an
            // earlier token appears once per value of that kind, as in the two 2DimPunkt tokens of
            // case 2.
            bestellstring = "Polynom+Achsensymmetrie";
        }
        else if (i == 2)
        {
            bestellstring = "2DimPunkt+2DimPunkt+SekantensteigungBerechnen";
        }
        else if (i == 3)
        {
            bestellstring = "2DimPunkt+2DimPunkt+SekantengleichungBerechnen";
        }
        else if (i == 4)
        {
            bestellstring = "Polynom+Faktor+Tangentenwinkel";
        }
        else if (i == 5)
        {
            bestellstring = "Polynom+Faktor+Tangentengleichung";
        }
        else if (i == 6)
        {
            bestellstring = "Polynom+Ableiten";
        }
        else if (i == 7)
        {
            bestellstring = "Polynom+Extrempunkte";
        }
        else if (i == 8)
        {
            bestellstring = "Polynom+Wendepunkte";
        }
        else if (i == 9)
        {
            bestellstring = "Polynom+Sattelpunkte";
        }
        else if (i == 10)
        {
            bestellstring = "Polynom+PolynomIntegrieren";
        }
        else if (i == 11)
        {
            bestellstring = "Polynom+Faktor+Faktor+FlaecheXachse";
        }
        else if(i == 12)
        {
            // Case 12 carries the longest list, with four tokens before the task name.
            bestellstring = "Polynom+Polynom+Faktor+Faktor+FlaecheZweiGraphen";
        }
        else if(i == 13)
        {
            bestellstring = "Vektor3+LaengeEinesVektors";
        }
        else if(i == 14)
        {
            bestellstring = "Vektor3+Vektor3+Skalarprodukt";
        }
        else if(i == 15)
        {
            bestellstring = "Vektor3+Vektor3+Kreuzprodukt";
        }
        else if(i == 16)
        {
            bestellstring = "Vektor3+Vektor3+AbstandZweiPunkte";
        }
        else if(i == 17)
        {
            bestellstring = "Vektor3+Vektor3+VektorenAufVielfachheitPruefen";
        }
        else if(i == 18)
        {
            bestellstring = "Vektor3+Vektor3+GeradeAufstellen";
        }
        else if(i == 19)
        {
            bestellstring = "Vektor3+Gerade+PunktprobeGerade";
        }
        else if(i == 20)
        {
            bestellstring = "Gerade+Vektor3+AbstandPunktGerade";
        }
        else if(i == 21)
        {
            bestellstring = "Gerade+Gerade+LageVonZweiGeraden";
        }
        else if(i == 22)
        {
            bestellstring = "Vektor3+Vektor3+Vektor3+EbeneMitPunkteAufstellen";
        }
        else if(i == 23)
        {
            bestellstring = "Ebene+Vektor3+PunktprobeEbene";
        }
        else if(i == 24)
        {
            bestellstring = "Gerade+Ebene+LageVonGeradeUndEbene";
        }
        else if(i == 25)
        {
            // Cases 25–35 all send the third analytics event, although their first tokens vary
            // between GLS and Matrix.
            bestellstring = "GLS+GleichungssystemSolver";
        }
        else if(i == 26)
        {
            bestellstring = "Matrix+ZeilenStufenForm";
        }
        else if(i == 27)
        {
            bestellstring = "Matrix+ReduzierteZeilenStufenForm";
        }
        else if(i == 28)
        {
            bestellstring = "Matrix+Inverse";
        }
        else if(i == 29)
        {
            bestellstring = "Matrix+Transponieren";
        }
        else if(i == 30)
        {
            bestellstring = "Matrix+Vektor+VerteilungNachEinerZeiteinheit";
        }
        else if(i == 31)
        {
            bestellstring = "Matrix+Vektor+Faktor+VerteilungNachNZeiteinheiten";
        }
        else if(i == 32)
        {
            bestellstring = "Matrix+Vektor+VorherigeVerteilung";
        }
        else if(i == 33)
        {
            bestellstring = "Matrix+Grenzmatrix";
        }
        else if(i == 34)
        {
            bestellstring = "Matrix+StationaereVerteilungProzent";
        }
        else if(i == 35)
        {
            bestellstring = "Matrix+Faktor+StationaereVerteilungGesamt";
        }
        else if(i == 36)
        {
            // Cases 36–38 form the group that sends GlsGenommen, even though their first token
            // differs from case 25.
            bestellstring = "GLSklein+Gleichsetzungsverfahren";
        }
        else if(i == 37)
        {
            bestellstring = "GLSklein+Einsetzungsverfahren";
        }
        else if(i == 38)
        {
            bestellstring = "GLSklein+Additionsverfahren";
        }
        else if(i == 39)
        {
            bestellstring = "Faktor+Faktor+ProzentAusrechnen";
        }
        else if(i == 40)
        {
            bestellstring = "Faktor+Faktor+WieVielProzent";
        }
        else if(i == 41)
        {
            bestellstring = "Faktor+Faktor+NachlassBerechnen";
        }
        else if(i == 42)
        {
            bestellstring = "Faktor+Faktor+KapitalNachEinemJahr";
        }
        else if(i == 43)
        {
            bestellstring = "Faktor+Faktor+KapitalVorEinemJahr";
        }
        else if(i == 44)
        {
            bestellstring = "Faktor+Faktor+Faktor+ZinseszinzBrechnen";
        }
        else if(i == 45)
        {
            bestellstring = "Bruch+GgtBerechnen";
        }
        else if(i == 46)
        {
            bestellstring = "Bruch+KgvBerechnen";
        }
        else if(i == 47)
        {
            bestellstring = "Bruch+Kuerzen";
        }
        else if(i == 48)
        {
            bestellstring = "Bruch+Bruch+Addieren";
        }
        else if(i == 49)
        {
            bestellstring = "Bruch+Bruch+Subtrahieren";
        }
        else if(i == 50)
        {
            bestellstring = "Bruch+Bruch+Multiplizieren";
        }
        else if(i == 51)
        {
            bestellstring = "Bruch+Bruch+Dividieren";
        }
        else if(i == 52)
        {
            bestellstring = "Polynom+QuadErgaenzung";
        }
        else if(i == 53)
        {
            bestellstring = "Polynom+NullstellenNormal";
        }
        else if(i == 54)
        {
            bestellstring = "Polynom+NullstellenABC";
        }
        else if(i == 55)
        {
            bestellstring = "Polynom+NullstellenPQ";
        }
        else if(i == 56)
        {
            bestellstring = "Polynom+NullstellenQuadErgaenzung";
        }
        else if(i == 57)
        {
            bestellstring = "Polynom+Scheitelpunktform";
        }
        else if(i == 58)
        {
            bestellstring = "Polynom+Scheitelpunkt";
        }
        else if(i == 59)
        {
            bestellstring = "Bruch+BruchZuDezimal";
        }
        else if(i == 60)
        {
            // Still in the 52–60 event range, although its first token is Faktor rather than Bruch
            // or Polynom.
            bestellstring = "Faktor+DezimalZuBruch";
        }
        else if(i == 61)
        {
            // Cases 61–66 are the last indices that send any analytics event.
            bestellstring = "Addition+DezimalAddieren";
        }
        else if(i == 62)
        {
            bestellstring = "Addition+DezimalMehrereAddieren";
        }
        else if(i == 63)
        {
            bestellstring = "Addition+DezimalSubtrahieren";
        }
        else if(i == 64)
        {
            bestellstring = "Addition+DezimalMehrereSubtrahieren";
        }
        else if(i == 65)
        {
            bestellstring = "Addition+DezimalMultiplizieren";
        }
        else if(i == 66)
        {
            bestellstring = "Addition+DezimalDividieren";
        }
        else if(i == 67)
        {
            // Cases 67–72 set the same strings as 61–66 in the same order but, being above 66,
            // send no event.
            bestellstring = "Addition+DezimalAddieren";
        }
        else if(i == 68)
        {
            bestellstring = "Addition+DezimalMehrereAddieren";
        }
        else if(i == 69)
        {
            bestellstring = "Addition+DezimalSubtrahieren";
        }
        else if(i == 70)
        {
            bestellstring = "Addition+DezimalMehrereSubtrahieren";
        }
        else if(i == 71)
        {
            bestellstring = "Addition+DezimalMultiplizieren";
        }
        else if(i == 72)
        {
            bestellstring = "Addition+DezimalDividieren";
        }
        else if (i == 73)
        {
            // Case 73 is the highest index that sets a string.
            bestellstring = "Addition+DiviMitRest";
        }
    }
}
