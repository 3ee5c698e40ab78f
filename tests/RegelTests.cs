/*
 * Each test checks one rule, either on a model object directly or through a fresh Sitzung, and
 * matches the output of single steps against the text a screen should show.
 */
using System.Linq;
using Xunit;

// The rules that the jobs rest on: Polynom's roots and derivative, how the input screens read
// what was typed, and the order in which the level asks for a plan's inputs.
public class RegelTests
{
    [Fact]
    public void Polynom_NullstellenUndAbleitung()
    {
        // Six coefficients, from x^5 down to the constant, give x^3 - 3x, whose derivative 3x^2 -
        // 3 and roots -√3, 0 and √3 ≈ ±1.732 follow; x^2 + 1 has no real root.
        var p = new Polynom("0", "0", "1", "0", "-3", "0");
        Assert.Equal("3x^2-3", p.ableitung().printLatex());
        Assert.Equal(new[] { -1.732, 0, 1.732 }, p.getNullstellen().Select(f => System.Math.Round(f.toDezimal(), 3)).OrderBy(x => x));
        Assert.Empty(new Polynom("0", "0", "0", "1", "0", "1").getNullstellen());
    }

    [Fact]
    public void Eingabe_LiestTermeInJederReihenfolge()
    {
        var app = App.Starte();
        // The input -x^2 + 1/2 x - 3,5 is echoed with 3,5 written as the fraction -7/2.
        Assert.Contains("f(x) = -x^2+\\frac{1}{2}x+\\frac{-7}{2}", app.Tippe("Analysis,6,bMinus,bx2,bPlus,b1,bDurch,b2,bx,bMinus,b3,bKomma,b5,bReady"));
        app = App.Starte();
        // y - 2x = 1 and -x + y = -1 are shown with x before y in each row.
        Assert.Contains("\\matrix{I: &-2\\cdot x +& 1 \\cdot y &= 1|II: &-1\\cdot x +& 1 \\cdot y &= -1}",
            app.Tippe("GLSrechnung,36,by,bMinus,b2,bx,bGleich,b1,bSwitch,bMinus,bx,bPlus,by,bGleich,bMinus,b1,bReady"));
        app = App.Starte();
        Assert.Contains("fehlerText: Fehlerhafte Eingabe. Überprüfe deine Zahl.", app.Tippe("Prozentrechnung,39,b2,b0,b0,bReady,b1,bKomma,b5,bReady"));
    }

    [Fact]
    public void Level_FragtDieEingabenDerReiheNach()
    {
        var app = App.Starte();
        Assert.Contains("texdrawHeadline: Gib deine erste Funktion ein.", app.Tippe("Analysis,12"));
        Assert.Contains("texdrawHeadline: Gib deine zweite Funktion ein.", app.Tippe("bx2,bReady"));
        Assert.Contains("headline: Gib den Anfang des Intervalls ein.", app.Tippe("bx,bReady"));
        Assert.Contains("headline: Gib das Ende des Intervalls ein.", app.Tippe("b0,bReady"));
        app = App.Starte();
        Assert.Contains("headline: Gib deine Zahlen ein, eine pro Zeile.", app.Tippe("Dezimalrechnung,62"));
    }

    [Fact]
    public void Level_BleibtBeiDerEingabeWennDerSolverSieNichtLoesenKann()
    {
        var app = App.Starte();
        // A 2×3 matrix given to the inverse task only logs the error: no tafel text appears, an
        // unknown line lists the buttons, and the matrix input stays active.
        string log = App.Log(() => Assert.DoesNotContain("tafel:", app.Tippe("LA,28,bSpaltePlus,e11,b1,bNext,b2,bNext,b3,bNext,b4,bNext,b5,bNext,b6,bReady")));
        Assert.Contains("Keine quadratische Matrix.", log);
        Assert.Contains("Buttons: ", app.Eingabe("?"));
        Assert.True(App.Skript<MatrixEingabe>().isActiveAndEnabled);
    }
}
