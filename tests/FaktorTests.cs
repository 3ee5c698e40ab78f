/*
 * Checks Faktor directly, without the scene loop: reading fractions and decimal-comma numbers,
 * rejecting malformed text, and reducing after addition and multiplication.
 */
using System;
using System.Globalization;
using Xunit;

public class FaktorTests
{
    [Fact]
    public void LiestBruchUndKommazahlUndWeistFehlerAb()
    {
        // The text "12/18" is kept as typed, with numerator 12 and denominator 18, not reduced to
        // 2/3.
        var bruch = new Faktor("12/18");
        Assert.Equal(12, bruch.zaehler);
        Assert.Equal(18, bruch.nenner);
        Assert.Equal(2.5, new Faktor("2,5").toDezimal());
        Assert.ThrowsAny<FormatException>(() => Faktor.tryParse("1-2"));
        Assert.ThrowsAny<FormatException>(() => Faktor.tryParse(""));
    }

    [Fact]
    public void LiestUndZerlegtZahlenAuchImDeutschenZahlenformat()
    {
        var vorher = CultureInfo.CurrentCulture;
        // A clone of the invariant culture with a comma decimal and dot grouping acts as a German
        // number format; the finally block restores the previous culture for later tests.
        var deutsch = (CultureInfo)CultureInfo.InvariantCulture.Clone();
        deutsch.NumberFormat.NumberDecimalSeparator = ",";
        deutsch.NumberFormat.NumberGroupSeparator = ".";
        CultureInfo.CurrentCulture = deutsch;
        try
        {
            Assert.Equal(0.25, new Faktor("0,25").toDezimal());
            var sammel = new Sammelobjekt();
            sammel.faktoren[0] = new Faktor("0,25");
            Assert.Contains("\\frac{25}{100}", BruchSolver.DezimalZuBruch(sammel).tafeltext[1]);
        }
        finally
        {
            CultureInfo.CurrentCulture = vorher;
        }
    }

    [Fact]
    public void RechnetMitGekuerztenBruechen()
    {
        // 1/3 + 1/6 = 3/6, reduced to 1/2; -2/3 · 3/4 = -6/12 = -1/2.
        Faktor summe = new Faktor(1, 3).addReturn(new Faktor(1, 6));
        Assert.Equal("\\frac{1}{2}", summe.printLatex());
        Faktor produkt = new Faktor(-2, 3).mulReturn(new Faktor(3, 4));
        Assert.Equal("-1/2", produkt.printNoLatex());
        Assert.Equal(6, Faktor.ggT(12, 18));
    }
}
