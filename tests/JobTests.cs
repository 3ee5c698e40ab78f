/*
 * Each test starts a fresh Sitzung or a separate process, taps buttons by name and looks for text
 * in what changed on screen. Each call reports only the texts that changed during its simulated
 * second, so an expected line appears only in the step that brings it, and a step that changes
 * nothing returns an empty string. Texts that leave the screen are forgotten, so a screen shown
 * again is reported anew. The constants hold the tap sequences of inputs that several rows reuse.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// One test a job of ../shared/PLAN.md, through the program as the start joins it.
public class JobTests
{
    /// <summary>
    /// Vektor123 and Vektor247 enter (1,2,3) and (2,4,7), as the results below confirm: |(1,2,3)| =
    /// √14 ≈ 3.7416575, and their dot product is 2 + 8 + 21 = 31.
    /// </summary>
    const string Vektor123 = "e11,b1,bNext,b2,bNext,b3,bReady";
    const string Vektor247 = "e11,b2,bNext,b4,bNext,b7,bReady";
    /// <summary>
    /// Six entries give a line, base point first and then direction: Gerade is (0,0,0) + t·(1,1,0).
    /// Ebene's nine entries are the point (0,0,1) and the directions (1,0,0) and (0,1,0), which
    /// make the plane z = 1.
    /// </summary>
    const string Gerade = "e1,b0,bNext,b0,bNext,b0,bNext,b1,bNext,b1,bNext,b0,bReady";
    const string Ebene = "e1,b0,bNext,b0,bNext,b1,bNext,b1,bNext,b0,bNext,b0,bNext,b0,bNext,b1,bNext,b0,bReady";
    /// <summary>
    /// Matrix fills a 2×2 matrix row by row as [[2,1],[1,3]]; its inverse is 1/5·[[3,-1],[-1,2]],
    /// since the determinant is 6 - 1 = 5.
    /// </summary>
    const string Matrix = "e11,b2,bNext,b1,bNext,b1,bNext,b3,bReady";
    /// <summary>
    /// Uebergang is the transition matrix [[0.9,0.2],[0.1,0.8]] and Start the vector (100,200); one
    /// step gives (90+40, 10+160) = (130,170).
    /// </summary>
    const string Uebergang = "e11,b0,bKomma,b9,bNext,b0,bKomma,b2,bNext,b0,bKomma,b1,bNext,b0,bKomma,b8,bReady";
    /// <summary>
    /// Halbe has every entry 1/2, so its stationary vector is (0.5,0.5).
    /// </summary>
    const string Halbe = "e11,b1,bDurch,b2,bNext,b1,bDurch,b2,bNext,b1,bDurch,b2,bNext,b1,bDurch,b2,bReady";
    const string Start = "e11,b1,b0,b0,bNext,b2,b0,b0,bReady";
    /// <summary>
    /// GLSklein types 2x + y = 5, and bSwitch moves to the second equation x - y = 1; substituting
    /// x = 1 + y gives 3y = 3.
    /// </summary>
    const string GLSklein = "b2,bx,bPlus,by,bGleich,b5,bSwitch,bx,bMinus,by,bGleich,b1,bReady";
    /// <summary>
    /// Parabel is x^2 - 4x + 3 = (x - 2)^2 - 1, with roots 1 and 3 and vertex (2|-1).
    /// </summary>
    const string Parabel = "bx2,bMinus,b4,bx,bPlus,b3,bReady";
    /// <summary>
    /// Zwei types 1,5 and 2,25, whose sum is 3,75 and product 3,375. Drei adds a row first and
    /// types 9, 2 and 3, whose sum is 14 and difference 4.
    /// </summary>
    const string Zwei = "e11,b1,bKomma,b5,bNext,b2,bKomma,b2,b5,bReady";
    const string Drei = "bZeilePlus,e11,b9,bNext,b2,bNext,b3,bReady";

    [Fact]
    public void Menue_ZeigtThemaUndKehrtZurueck()
    {
        var app = App.Starte();
        // Each menu button lists its tasks. AufgabentypBack and Escape, the Android back key, both
        // return to the menu, whose labels print again because they had left the screen.
        Assert.Contains("7: Extrempunkte berechnen", app.Eingabe("Analysis"));
        Assert.Contains("appnameText: Mathe HA Löser", app.Eingabe("AufgabentypBack"));
        Assert.Contains("28: Inverse berechnen", app.Eingabe("LA"));
        Assert.Contains("Analysis: Analysis", app.Eingabe("Escape"));
    }

    [Fact]
    public void Menue_BeendenSchliesstDieApp()
    {
        // Beenden requests a quit, so Main's loop stops before it reads Analysis: the task list
        // never appears, while the menu printed at start does.
        string ausgabe = App.Prozess("de_DE.UTF-8", "Beenden,Analysis");
        Assert.Contains("Analysis: Analysis", ausgabe);
        Assert.DoesNotContain("Extrempunkte berechnen", ausgabe);
    }

    [Fact]
    public void Sprache_EnglischWoDasSystemNichtDeutschIst()
    {
        // The child process gets an English LANG, while App sets German for in-process tests, and
        // every screen along the way shows its English text.
        string ausgabe = App.Prozess("en_US.UTF-8", "Analysis,7,b1,bx3,bMinus,b3,bx,bReady");
        Assert.Contains("7: Calculate extreme points", ausgabe);
        Assert.Contains("texdrawHeadline: Type in your function.", ausgabe);
        Assert.Contains("tafel: Calculate the extreme points of", ausgabe);
        Assert.Contains("lehrer: First, the first and second derivation are calculated.", ausgabe);
    }

    [Fact]
    public void Bewertung_OhneKommentar()
    {
        var app = App.Starte();
        // After a solution is shown, Cancel brings up the rating dialog, and its cancel returns to
        // the menu. An unknown name taps nothing but still lets a second pass, and the dialog
        // reappears.
        string erinnerung = app.Tippe("Analysis,6,bx2,bReady,Cancel");
        Assert.Contains("headline: Gefällt dir diese App?", erinnerung);
        Assert.Contains("cancel: später erinnern", erinnerung);
        Assert.Contains("appnameText", app.Eingabe("cancel"));
        Assert.Contains("headline: Gefällt dir diese App?", app.Tippe("NichtVorhanden,set2"));
        // With two stars, abschicken shows a thank-you; with five, it logs an OpenURL call and the
        // rating as analytics instead.
        Assert.Contains("headline: Vielen Dank!", app.Eingabe("abschicken"));
        Assert.Contains("appnameText", app.Eingabe("cancel"));
        string log = App.Log(() => app.Tippe("NichtVorhanden,set5,abschicken"));
        Assert.Contains("OpenURL market://details?id=com.programming.progressive.mathhomeworksolver", log);
        Assert.Contains("Analytics Bewertung Sterne=5", log);

        // Once the dialog is open again, the fifth star keeps the on texture of the five-star
        // rating, the very object held in sternOn.
        app.Tippe("NichtVorhanden");
        var man = App.Skript<manStartCan>();
        Assert.Same(man.sternOn, man.stern5.texture);
        Assert.Contains("appnameText", app.Eingabe("cancel"));
    }

    [Fact]
    public void Bewertung_MitKommentar()
    {
        var app = App.Starte();
        // Two stars and kommiSchreiben open the review form. A line starting with ':' types into
        // the active input field, kommiCancel then sends the comment as analytics and shows
        // thanks, and a second kommiCancel returns to the menu.
        Assert.Contains("kommiHeadline: Rezension", app.Tippe("NichtVorhanden,set2,kommiSchreiben"));
        Assert.Contains("hateKommiInhalt: Mehr Aufgaben", app.Eingabe(":Mehr Aufgaben"));
        string angezeigt = null;
        string log = App.Log(() => angezeigt = app.Eingabe("kommiCancel"));
        Assert.Contains("kommiHeadline: Vielen Dank!", angezeigt);
        Assert.Contains("Analytics Hatekommentar Hatekommi=Mehr Aufgaben", log);
        Assert.Contains("appnameText", app.Eingabe("kommiCancel"));
        // The whole flow works again on a second round with new text.
        Assert.Contains("kommiHeadline: Vielen Dank!", app.Tippe("NichtVorhanden,set2,kommiSchreiben,:Noch mehr,kommiCancel"));
        Assert.Contains("appnameText", app.Eingabe("kommiCancel"));
    }

    /// <summary>
    /// Each row leaves one input incomplete or malformed, such as a lone operator, a fraction
    /// without a denominator or a missing coordinate, and expects the screen's error text before
    /// Cancel leads back to the menu.
    /// </summary>
    [Theory]
    [InlineData("Analysis,6,b1,bDurch,bReady", "texdrawFehler: Fehlerhafte Eingabe. Überprüfe deine Funktion.")]
    [InlineData("Prozentrechnung,39,bDurch,bReady", "fehlerText: Fehlerhafte Eingabe. Überprüfe deine Zahl.")]
    [InlineData("Analysis,2,b1,bReady", "fehlerText: Fehlerhafte Eingabe. Überprüfe deinen Punkt.")]
    [InlineData("LA,26,e11,b1,bReady", "headline: Fehler beim Einlesen. Überprüfe deine Matrix.")]
    [InlineData("Analy,21,e1,bMinus,bReady", "fehlerText: Fehler beim Einlesen. Überprüfe deine Gerade.")]
    [InlineData("LA,25,e11,b1,bDurch,bNext,bReady", "headline: Fehler beim Einlesen. Überprüfe deine Eingabe.")]
    [InlineData("GLSrechnung,36,bx,bReady", "fehlerText: Fehlerhafte Eingabe. Überprüfe deine Eingabe.")]
    public void Eingabe_ZeigtFehlerUndBrichtZumMenueAb(string zeilen, string fehler)
    {
        var app = App.Starte();
        // In the point row the y coordinate stays empty; Faktor.tryParse rejects empty text, so
        // Einlesen shows fehlermeldung and returns before anything is added to the CanManager.
        Assert.Contains(fehler, app.Tippe(zeilen));
        Assert.Contains("appnameText: Mathe HA Löser", app.Eingabe("Cancel"));
    }

    [Fact]
    public void Eingabe_FehlerhafterEintragBleibtRotBisZurKorrektur()
    {
        var app = App.Starte();
        // The sixth line entry holds only a minus sign, so it fails to read.
        Assert.Contains("Überprüfe deine Gerade.", app.Tippe("Analy,20,e1,b0,bNext,b0,bNext,b0,bNext,b1,bNext,b1,bNext,bMinus,bReady"));
        var gerade = App.Skript<GeradeEingabe>();
        // Index 5 is that sixth entry, marked with the red sprite; bClear and b0 replace it, the
        // line is accepted, and the next screen asks for the vector.
        Assert.Same(gerade.rot, gerade.eintrag[5].image.sprite);
        Assert.Contains("headline: Gib deinen Vektor ein", app.Tippe("bClear,b0,bReady"));
    }

    [Fact]
    public void Loesung_WeiterZurueckUndErgebnis()
    {
        var app = App.Starte();
        // For x^3 - 3x, f' = 3x^2 - 3 is zero at ±1, and f(-1) = -1 + 3 = 2 and f(1) = 1 - 3 = -2,
        // which give the high and low points below.
        Assert.Contains("lehrer: Zunächst werden die erste und zweite Ableitung berechnet.", app.Tippe("Analysis,7,b1,bx3,bMinus,b3,bx,bReady"));
        // Back on the first step changes nothing, yet the empty result also shows that Back was
        // found, since an unknown name would return the button list.
        Assert.Equal("", app.Eingabe("Back"));
        Assert.Contains("lehrer: Die Nullstellen der ersten Ableitung werden berechnet.", app.Eingabe("Weiter"));
        Assert.Contains("lehrer: Zunächst werden die erste und zweite Ableitung berechnet.", app.Eingabe("Back"));
        string ergebnis = app.Eingabe("lsgAnzeigen");
        Assert.Contains("Hochpunkt bei\n(-1, f(-1)) = (-1, 2)", ergebnis);
        Assert.Contains("Tiefpunkt bei\n(1, f(1)) = (1, -2)", ergebnis);
        // After lsgAnzeigen, Weiter leaves the screen unchanged.
        Assert.Equal("", app.Eingabe("Weiter"));
    }

    [Fact]
    public void Werbung_InterstitialWaehrendDerLoesung()
    {
        var app = App.Starte();
        // Choosing an analysis task requests the first interstitial, which is shown exactly once
        // over the two Weiter steps; Assert.Single fails on zero or several matching lines.
        string log = App.Log(() => app.Tippe("Analysis,6,bx2,bReady,Weiter,Weiter"));
        Assert.Contains("Analytics AnaGenommen", log);
        Assert.Contains("Analytics Werbung1Requested", log);
        Assert.Single(log.Split('\n'), z => z.StartsWith("Interstitial shown YOUR_INTERSTITIAL_AD_UNIT_ID_1"));
        Assert.Contains("Analytics Werbung1gezeigt", log);

        // Stepping back and then leaving through Cancel and the rating dialog's cancel releases
        // the first interstitial, requests a second one and releases that too.
        log = App.Log(() => app.Tippe(string.Join(",", Enumerable.Repeat("Back", 36)) + ",Cancel,cancel"));
        Assert.Contains("Interstitial destroyed YOUR_INTERSTITIAL_AD_UNIT_ID_1", log);
        Assert.Contains("Analytics Werbung2Requested", log);
        Assert.Contains("Interstitial destroyed YOUR_INTERSTITIAL_AD_UNIT_ID_2", log);
    }

    /// <summary>
    /// Each row taps a menu group, a task number and its input, then lsgAnzeigen, and expects a
    /// piece of the final solution worked from the input. For example, the points (1|2) and (3|8)
    /// give slope 6/2 = 3 and y = 3x - 1; the second point reaches its y coordinate through yKoord
    /// instead of bSwitch.
    /// </summary>
    [Theory]
    [InlineData("Analysis,1,bx2,bReady", "Die Funktion ist achsensymmetrisch")]
    [InlineData("Analysis,1,bx2,bPlus,b1,bReady", "Die Funktion ist achsensymmetrisch")]
    [InlineData("Analysis,2,b1,bSwitch,b2,bReady,b3,yKoord,b8,bReady", "\\frac{6}{2} = 3")]
    [InlineData("Analysis,3,b1,bSwitch,b2,bReady,b3,yKoord,b8,bReady", "y = 3 \\cdot x + -1")]
    [InlineData("Analysis,4,bx2,bReady,b2,bReady", "\\arctan(m) = 75.96^\\circ")]
    [InlineData("Analysis,4,b2,bx,bPlus,b1,bReady,b1,bReady", "\\arctan(m) = 63.43^\\circ")]
    [InlineData("Analysis,5,bx2,bReady,b2,bReady", "y = 4 \\cdot x -4")]
    [InlineData("Analysis,5,b2,bx,bPlus,b1,bReady,b1,bReady", "y = 2 \\cdot x + 1")]
    [InlineData("Analysis,6,bx2,bReady", "f^{\\ \\prime}(x) = 2x")]
    [InlineData("Analysis,7,b1,bx3,bMinus,b3,bx,bReady", "(-1, f(-1)) = (-1, 2)")]
    [InlineData("Analysis,8,bx3,bReady", "Wendepunkt bei\n(0, f(0)) = (0, 0)")]
    [InlineData("Analysis,9,bx3,bReady", "Sattelpunkt bei\n(0, f(0)) = (0, 0)")]
    [InlineData("Analysis,10,bx2,bReady", "F(x) = \\frac{1}{3}x^3")]
    [InlineData("Analysis,11,bx2,bReady,b0,bReady,b3,bReady", "\\vert F(3) - F(0) \\vert = 9")]
    [InlineData("Analysis,11,bx3,bMinus,b3,bReady,b0,bReady,b3,bReady", "x_1 = 1.4422")]
    [InlineData("Analysis,11,bx3,bPlus,b3,bReady,bMinus,b3,bReady,b0,bReady", "x_1 = -1.4422")]
    [InlineData("Analysis,12,bx2,bReady,bx,bReady,b0,bReady,b1,bReady", "\\vert F(1) - F(0) \\vert = 0.1667")]
    [InlineData("Analy,13," + Vektor123, "\\sqrt{1^2 + 2^2 + 3^2} \\approx 3.7416575")]
    [InlineData("Analy,14," + Vektor123 + "," + Vektor247, "2 + 8 + 21 = 31")]
    [InlineData("Analy,15," + Vektor123 + ",e11,b0,bNext,b1,bNext,b0,bReady", "= (\\matrix{-3|0|1})")]
    [InlineData("Analy,16," + Vektor123 + "," + Vektor247, "\\approx 4.582576")]
    [InlineData("Analy,16,e11,b1,bKomma,b5,bNext,b0,bNext,b0,bReady,e11,b9,bDurch,b2,bNext,b4,bNext,b0,bReady", "\\approx 5\n")]
    [InlineData("Analy,17," + Vektor123 + ",e11,b2,bNext,b4,bNext,b6,bReady", "P ist ein Vielfaches von Q.")]
    [InlineData("Analy,18," + Vektor123 + "," + Vektor247, "=(\\matrix{1|2|3}) + t \\cdot (\\matrix{1|2|4})")]
    [InlineData("Analy,19," + Vektor123 + ",e1,b1,bNext,b2,bNext,b0,bNext,b0,bNext,b0,bNext,b1,bReady", "liegt auf der Geraden g.")]
    [InlineData("Analy,20," + Gerade + "," + Vektor123, "\\approx 3.082207")]
    [InlineData("Analy,20,e1,b0,bNext,b0,bNext,b0,bNext,b0,bNext,b0,bNext,b0,bReady," + Vektor123, "Der Richtungsvektor einer Geraden darf nicht 0 sein")]
    [InlineData("Analy,21," + Gerade + ",e1,b2,bNext,b0,bNext,b0,bNext,b1,bNext,bMinus,b1,bNext,b0,bReady", "= (\\matrix{1|1|0})")]
    [InlineData("Analy,21,e1,b0,bNext,b0,bNext,b0,bNext,b0,bNext,b1,bNext,b0,bReady,e1,b1,bNext,b0,bNext,b0,bNext,b1,bNext,b0,bNext,b0,bReady", "= (\\matrix{0|0|0})")]
    [InlineData("Analy,21,e1,b0,bNext,b0,bNext,b0,bNext,b1,bNext,b0,bNext,b0,bReady,e1,b2,bNext,b0,bNext,b1,bNext,b0,bNext,b0,bNext,b1,bReady", "= (\\matrix{2|0|0})")]
    [InlineData("Analy,21,e1,b0,bNext,b0,bNext,b0,bNext,b1,bNext,b0,bNext,b1,bReady,e1,b1,bNext,b3,bNext,b1,bNext,bMinus,b3,bNext,b5,bNext,bMinus,b3,bReady", "Der Schnittpunkt ist")]
    [InlineData("Analy,22," + Vektor123 + "," + Vektor247 + ",e11,b0,bNext,b1,bNext,b0,bReady", "+ s\\cdot (\\matrix{-1|-1|-3})")]
    [InlineData("Analy,23," + Ebene + ",e11,b1,bNext,b2,bNext,b1,bReady", "Der Punkt P\\vec liegt in der Ebene E.")]
    [InlineData("Analy,23,e1,b0,bNext,b0,bNext,b0,bNext,b0,bNext,b1,bNext,b0,bNext,b1,bNext,b0,bNext,b0,bReady,e11,b1,bNext,b2,bNext,b0,bReady", "Der Punkt P\\vec liegt in der Ebene E.")]
    [InlineData("Analy,23,e1,b0,bNext,b0,bNext,b0,bNext,b1,bNext,b0,bNext,b0,bNext,b0,bNext,b0,bNext,b1,bReady,e11,b2,bNext,b0,bNext,b3,bReady", "Der Punkt P\\vec liegt in der Ebene E.")]
    [InlineData("Analy,23,e1,b0,bNext,b0,bNext,b0,bNext,b1,bNext,b0,bNext,b1,bNext,b3,bNext,bMinus,b5,bNext,b3,bReady,e11,b1,bNext,b3,bNext,b1,bReady", "Der Punkt P\\vec liegt in der Ebene E.")]
    [InlineData("Analy,24," + Gerade + "," + Ebene, "g und E sind parallel zueinander.")]
    [InlineData("LA,25,e11,b1,e12,b1,e15,b3,e21,b1,e22,bMinus,b1,e25,b1,bReady", "\\Leftrightarrow x_1 = 2")]
    [InlineData("LA,26," + Matrix, "M = (\\matrix{2&1|0&\\frac{5}{2}})")]
    [InlineData("LA,27," + Matrix, "M = (\\matrix{1&\\frac{1}{2}|0&1})")]
    [InlineData("LA,28," + Matrix, "A^{-1} = (\\matrix{\\frac{3}{5}&\\frac{-1}{5}|\\frac{-1}{5}&\\frac{2}{5}})")]
    [InlineData("LA,29," + Matrix, "M^T = (\\matrix{2&1|1&3})")]
    [InlineData("Austauschprozesse,30," + Uebergang + "," + Start, "= (\\matrix{130|170})")]
    [InlineData("Austauschprozesse,31," + Uebergang + "," + Start + ",b2,bReady", "= (\\matrix{151|149})")]
    [InlineData("Austauschprozesse,32," + Uebergang + "," + Start, "= (\\matrix{57.1429|242.8571})")]
    [InlineData("Austauschprozesse,33," + Uebergang, "A^{ 500} = (\\matrix{0.6667&0.6667|0.3333&0.3333})")]
    [InlineData("Austauschprozesse,33,bZeilePlus,bSpaltePlus,e11,b0,bNext,b0,bNext,b0,bNext,b0,bKomma,b5,bNext,b1,bNext,b0,bNext,b0,bKomma,b5,bNext,b0,bNext,b1,bReady", "Also hat A keine Grenzmatrix.")]
    [InlineData("Austauschprozesse,34," + Uebergang, "v = (\\matrix{0.6667|0.3333})")]
    [InlineData("Austauschprozesse,34," + Halbe, "v = (\\matrix{0.5|0.5})")]
    [InlineData("Austauschprozesse,35," + Uebergang + ",b3,b0,b0,bReady", "= (\\matrix{200|100})")]
    [InlineData("Austauschprozesse,35," + Halbe + ",b3,b0,b0,bReady", "300 \\cdot (\\matrix{0.5|0.5})")]
    [InlineData("GLSrechnung,36," + GLSklein, "dem Gleichsetzungsverfahren.")]
    [InlineData("GLSrechnung,37," + GLSklein, "dem Einsetzungsverfahren.")]
    [InlineData("GLSrechnung,37," + GLSklein + ",Weiter,Weiter,Weiter,Weiter", "\\Leftrightarrow 3 \\cdot y = 3 \\vert")]
    [InlineData("GLSrechnung,38," + GLSklein, "dem Additionsverfahren.")]
    [InlineData("Prozentrechnung,39,b2,b0,b0,bReady,b1,b5,bReady", "2 \\cdot 15 = 30")]
    [InlineData("Prozentrechnung,40,b2,b0,b0,bReady,b3,b0,bReady", "= 0.15 \\cdot 100% = 15%")]
    [InlineData("Prozentrechnung,41,b2,b0,b0,bReady,b1,b5,bReady", "200 - 30 = 170")]
    [InlineData("Prozentrechnung,42,b2,b0,b0,bReady,b5,bReady", "= 200 \\cdot 1.05 = 209.99998")]
    [InlineData("Prozentrechnung,43,b2,b1,b0,bReady,b5,bReady", "= 210 : 1.05 = 200.00002")]
    [InlineData("Prozentrechnung,44,b1,b0,b0,b0,bReady,b5,bReady,b2,bReady", "1000 \\cdot 1.1024998 = 1102.4999")]
    [InlineData("Bruchrechnung,45,b1,b2,bDurch,b1,b8,bReady", "2 \\cdot 3 = 6")]
    [InlineData("Sonstiges,46,b1,b2,bDurch,b1,b8,bReady", "\\frac{18 \\cdot 12}{6} = 36")]
    [InlineData("Bruchrechnung,47,b1,b2,bDurch,b1,b8,bReady", "Der gekürzte Bruch ist\n\\frac{2}{3}")]
    [InlineData("Bruchrechnung,48,b1,bDurch,b2,bReady,b1,bDurch,b3,bReady", "Der gekürzte Bruch ist\n\\frac{5}{6}")]
    [InlineData("Bruchrechnung,49,b1,bDurch,b2,bReady,b1,bDurch,b3,bReady", "Der gekürzte Bruch ist\n\\frac{1}{6}")]
    [InlineData("Bruchrechnung,50,b1,bDurch,b2,bReady,b1,bDurch,b3,bReady", "Wir multiplizieren die beiden Zähler miteinander")]
    [InlineData("Bruchrechnung,51,b1,bDurch,b2,bReady,b1,bDurch,b3,bReady", "Der gekürzte Bruch ist\n\\frac{3}{2}")]
    [InlineData("QuadratischeFunktionen,52," + Parabel, "= 1 \\cdot (x + -2\\)^2 + -1")]
    [InlineData("QuadratischeFunktionen,53," + Parabel, "Die Mitternachtsformel lautet:")]
    [InlineData("QuadratischeFunktionen,54," + Parabel, "x_2 = 1")]
    [InlineData("QuadratischeFunktionen,55," + Parabel, "Die PQ-Formel lautet:")]
    [InlineData("QuadratischeFunktionen,56," + Parabel, "x_1 = +\\sqrt{1} - -2 = 3")]
    [InlineData("QuadratischeFunktionen,57," + Parabel, "Wir erhalten die Scheitelpunktform")]
    [InlineData("QuadratischeFunktionen,58," + Parabel, "Der Scheitelpunkt ist\n(2 | -1)")]
    [InlineData("Bruchrechnung,59,b3,bDurch,b4,bReady", "Die Dezimalzahl ist\n\n0.75")]
    [InlineData("Dezimalrechnung,60,b0,bKomma,b2,b5,bReady", "\\frac{25}{100}")]
    [InlineData("Dezimalrechnung,60,b5,bReady", "\\frac{5}{1}")]
    [InlineData("Dezimalrechnung,61," + Zwei, "Das Ergebnis ist\n3,75")]
    [InlineData("Dezimalrechnung,62," + Drei, "Das Ergebnis ist\n14")]
    [InlineData("Dezimalrechnung,62,bZeilePlus,e11,b9,bNext,bMinus,b2,bNext,b3,bReady", "9 + -2 + 3 = 10")]
    [InlineData("Dezimalrechnung,63,e11,b3,bKomma,b5,bNext,b1,bKomma,b2,b5,bReady", "Das Ergebnis ist\n2,25")]
    [InlineData("Dezimalrechnung,64," + Drei, "Das Ergebnis ist\n4")]
    [InlineData("Dezimalrechnung,64,bZeilePlus,e11,b9,bNext,bMinus,b2,bNext,b3,bReady", "9 - -2 - 3 = 8")]
    [InlineData("Dezimalrechnung,65," + Zwei, "Das Ergebnis ist\n3,375")]
    [InlineData("Dezimalrechnung,66,e11,b7,bKomma,b5,bNext,b2,bKomma,b5,bReady", "Das Ergebnis ist\n3")]
    [InlineData("Dezimalrechnung,66,e11,b1,bNext,b4,bReady", "\\matrix{1& : &4 = &0|\\unot{0}}")]
    [InlineData("Dezimalrechnung,66,e11,bMinus,b6,bNext,b4,bReady", "Das Ergebnis ist\n-1,5\nlehrer: Unser Ergebnis ist negativ")]
    [InlineData("Dezimalrechnung,66,e11,b3,bNext,b0,bKomma,b1,b2,bReady", "Das Ergebnis ist\n25")]
    [InlineData("Schriftlichrechnung,73,e11,b1,b7,bNext,b5,bReady", "Das Ergebnis ist\n3 mit Rest 2")]
    [InlineData("Schriftlichrechnung,73,e11,b5,bNext,b1,b7,bReady", "Das Ergebnis ist\n0 mit Rest 5")]
    [InlineData("Schriftlichrechnung,73,e11,bMinus,b1,b7,bNext,b5,bReady", "Das Ergebnis ist\n-3 mit Rest -2")]
    [InlineData("Schriftlichrechnung,73,e11,b6,bNext,b0,bKomma,b1,b2,bReady", "Das Ergebnis ist\n50 mit Rest 0")]
    public void Aufgabe_WirdGeloest(string zeilen, string erwartet)
    {
        // More traced rows: the tangent to x^2 at 2 has slope 4, and arctan 4 ≈ 75.96°; the
        // integral of x^2 from 0 to 3 is 9; (1,2,3) × (0,1,0) = (-3,0,1); Uebergang times
        // (130,170) gives (151,149); 15 % of 200 is 30; 12 and 18 share 2·3 = 6, so their least
        // common multiple is 18·12/6 = 36; -17 divided by 5 gives -3 rest -2.
        var app = App.Starte();
        // Tippe joins the output of all steps, so the expected text only has to be new in one of
        // them.
        Assert.Contains(erwartet, app.Tippe(zeilen + ",lsgAnzeigen"));
    }
}
