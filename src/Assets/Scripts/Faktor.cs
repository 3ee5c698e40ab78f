/*
 * Represents a rational number as a double numerator (zaehler) and a double denominator (nenner),
 * with in-place arithmetic, copying *Return variants, comparisons and text or LaTeX output.
 * Arithmetic operations end in kuerzen, which reduces by the integer GCD from ggT and moves the
 * sign to the numerator. kuerzen also turns non-integer parts into a decimal over 1, or into a
 * fraction over 1000000 when six decimal places are enough. runden snaps near-whole or
 * repeating-ninth decimals back to exact values, and printLatex and printNoLatex call it through
 * istBruch, so printing can change the instance. The static deutsch flag is shared by the output
 * of every instance.
 */
using UnityEngine;

public class Faktor
{
    /// <summary>
    /// Numerator; it can hold a non-integer when kuerzen leaves a value in decimal form over 1.
    /// </summary>
    public double zaehler;
    public double nenner;

    /// <summary>
    /// Static, so setting it changes the output of all instances at once; it only drives the '.' to
    /// ',' replacement in the print methods.
    /// </summary>
    public static bool deutsch = true; // für die print-Methoden: Dezimalkomma statt Dezimalpunkt

    #region Konstruktoren

    /// <summary>
    /// A zero denominator is replaced by 1, so (5, 0) gives 5/1; kuerzen then reduces the value,
    /// e.g. (4, -6) becomes -2/3.
    /// </summary>
    public Faktor(double pZaehler, double pNenner)
    {
        zaehler = pZaehler;
        if (pNenner != 0)
            nenner = pNenner;
        else nenner = 1;
        kuerzen();
    }

    /// <summary>
    /// Integer value over 1; it is already reduced, so kuerzen is not called.
    /// </summary>
    public Faktor(int zahl)
    {
        zaehler = zahl;
        nenner = 1;
    }

    public Faktor()
    {
        zaehler = 0;
        nenner = 1;
    }

    /// <summary>
    /// Faktor("1/3") , Faktor("2")
    /// </summary>
    public Faktor(string s)
    {
        // Starts at 0/1, so an empty string gives zero. Commas become dots before parsing with the
        // invariant culture, so "1,5" and "1.5" both give 1.5; the text on each side of "/" is
        // parsed separately. kuerzen is not called, so "2/4" stays 2/4, and malformed text makes
        // double.Parse throw.
        zaehler = 0;
        nenner = 1;

        s = s.Replace(',', '.');
        if (s.Contains("/"))
        {
            zaehler = double.Parse(mySubstring(s, 0, s.IndexOf("/")), System.Globalization.CultureInfo.InvariantCulture);
            nenner = double.Parse(mySubstring(s, s.IndexOf("/") + 1, s.Length), System.Globalization.CultureInfo.InvariantCulture);
        }
        else if (s.Length > 0)
        {
            zaehler = double.Parse(s, System.Globalization.CultureInfo.InvariantCulture);
            nenner = 1;
        }
    }

    /// <summary>
    /// Runs the same parsing as the string constructor into locals and returns nothing, so its only
    /// observable effect is an exception from double.Parse on malformed or empty text.
    /// </summary>
    public static void tryParse(string s)
    {
        double zaehler = 0;
        double nenner = 1;

        s = s.Replace(',', '.');
        if (s.Contains("/"))
        {
            zaehler = double.Parse(mySubstring(s, 0, s.IndexOf("/")), System.Globalization.CultureInfo.InvariantCulture);
            nenner = double.Parse(mySubstring(s, s.IndexOf("/") + 1, s.Length), System.Globalization.CultureInfo.InvariantCulture);
        }
        else
        {
            zaehler = double.Parse(s, System.Globalization.CultureInfo.InvariantCulture);
        }

    }


    /// <summary>
    /// Goes through the (double, double) constructor, so the copy is reduced and has a nonzero
    /// denominator.
    /// </summary>
    public Faktor copy()
    {
        return new Faktor(zaehler, nenner);
    }

    #endregion

    #region Methoden


    public void addieren(Faktor faktor)
    {
        // Works on a copy so the argument keeps its value while its numerator is scaled.
        // Cross-multiplication: 1/2 + 1/3 gives 3 + 2 = 5 over 6, and kuerzen then reduces it.
        Faktor copy = faktor.copy();

        zaehler = zaehler * copy.nenner;
        copy.zaehler = copy.zaehler * nenner;

        zaehler = zaehler + copy.zaehler;
        nenner = nenner * copy.nenner;

        kuerzen();
    }

    /// <summary>
    /// a + f = a.addReturn(f)
    /// </summary>
    public Faktor addReturn(Faktor f)
    {
        Faktor returnFaktor = this.copy();
        returnFaktor.addieren(f);
        return returnFaktor;
    }

    public bool istBruch()
    {
        // runden changes this instance, so calling istBruch can change the stored value, e.g. a
        // decimal numerator of 4.000003 becomes 4 before the test.
        runden();

        // True when both parts are whole after rounding, which includes integers such as 5/1.
        if ((int)this.zaehler != this.zaehler || (int)this.nenner != this.nenner)
            return false;
        else return true;
    }

    public void addieren(int ganzzahl)
    {
        Faktor f = new Faktor(ganzzahl, 1);
        addieren(f);

    }
    public void sub(Faktor faktor)
    {
        Faktor copy = faktor.copy();

        // Negates a copy through mul(int) and then adds it, so a - b is computed as a + (-b).
        copy.mul(-1);
        addieren(copy);
    }

    /// <summary>
    /// a - f = a.subReturn(f)
    /// </summary>
    public Faktor subReturn(Faktor f)
    {
        Faktor returnFaktor = this.copy();
        returnFaktor.sub(f);
        return returnFaktor;
    }

    public void sub(int ganzzahl)
    {
        Faktor f = new Faktor((double)ganzzahl * -1, 1);
        addieren(f);
    }


    public void mul(Faktor faktor)
    {

        zaehler = zaehler * faktor.zaehler;
        nenner = nenner * faktor.nenner;
        kuerzen();
    }

    public Faktor mulReturn(Faktor faktor)
    {
        Faktor copy = this.copy();

        copy.zaehler = copy.zaehler * faktor.zaehler;
        copy.nenner = copy.nenner * faktor.nenner;
        copy.kuerzen();
        return copy;
    }

    public Faktor mulReturn(int ganzahl)
    {
        Faktor copy = this.copy();
        copy.mul(ganzahl);
        copy.kuerzen();
        return copy;
    }

    public Faktor getWurzel()
    {
        Faktor copy = this.copy();

        // Takes the root of each part separately, e.g. 4/9 gives 2/3. Rounding to five places lets
        // near-whole roots pass the integer tests in kuerzen. A negative numerator gives NaN from
        // Math.Sqrt.
        copy.zaehler = System.Math.Sqrt(copy.zaehler);
        copy.nenner = System.Math.Sqrt(copy.nenner);
        copy.zaehler = System.Math.Round(copy.zaehler, 5);
        copy.nenner = System.Math.Round(copy.nenner, 5);
        copy.kuerzen();

        return copy;
    }

    public void mul(int ganzzahl)
    {
        mul(new Faktor(ganzzahl, 1));
    }

    public void mul(double zahl)
    {
        mul(new Faktor(zahl, 1));
    }

    public void div(Faktor faktor)
    {
        // Divides by multiplying with the reciprocal. If the divisor's numerator is 0, the
        // constructor sets the reciprocal's denominator to 1, so dividing by 0/d multiplies by d
        // and does not throw.
        Faktor divFaktor = new Faktor(faktor.nenner, faktor.zaehler);
        mul(divFaktor);
    }

    public Faktor divReturn(int ganzzahl)
    {
        Faktor copy = this.copy();
        copy.div(ganzzahl);
        return copy;
    }


    public void div(int ganzzahl)
    {
        // Same reciprocal approach; div(0) builds 1/1 and leaves the value as it was.
        Faktor divFaktor = new Faktor(1, ganzzahl);
        mul(divFaktor);
    }


    /// <summary>
    /// Kopie der Instanz hoch zahl, bei Potenz 0 wird "1" zurückgegeben
    /// </summary>
    /// <param name="zahl"></param>
    public Faktor posPotenzReturn(int zahl)
    {
        // Power 0 returns a new 1 for any base, including 0.
        if (zahl == 0)
        {
            return new Faktor("1");
        }
        else
        {
            Faktor f = this.copy();
            // Multiplies by the original value zahl - 1 times, so (2/3)^3 goes 2/3, 4/9, 8/27. For
            // a negative zahl the loop does not run, and a copy of the base is returned.
            for (int k = 2; k <= zahl; k++)
            {
                f.mul(this);
            }
            return f;
        }
    }

    public void potenzieren(double f)
    {
        // Math.Pow is applied to each part; fractional exponents usually leave non-integer parts,
        // which kuerzen turns into decimal form.
        zaehler = System.Math.Pow(zaehler, f);
        nenner = System.Math.Pow(nenner, f);
        kuerzen();
    }

    public Faktor getKehrwert()
    {
        // Zero has no reciprocal, so 0/1 is returned instead.
        if (zaehler == 0)
        {
            return new Faktor();
        }
        else
        {
            return new Faktor(nenner, zaehler);
        }
    }

    public Faktor getBetrag()
    {
        Faktor copy = this.copy();
        // The sign is read from both parts, so this works whatever the sign of the denominator.
        if (copy.kleinerNull())
        {
            return copy.mulReturn(-1);
        }
        else return copy;
    }


    private void kuerzen()
    {

        // 0/0 becomes 0/1 so that the GCD step below does not divide by zero.
        if (nenner == 0 && zaehler == 0)
            nenner = 1;

        // Non-integer parts: the value is folded into the numerator over 1 and scaled by 10^6. If
        // that is whole, the value is kept as n/1000000 and reduced below, e.g. 1.5 becomes
        // 1500000/1000000 and then 3/2. Otherwise the scaling is undone, the decimal stays over 1,
        // and the remaining steps are skipped.
        if ((int)zaehler != zaehler || (int)nenner != nenner)
        {
            zaehler = zaehler / nenner;
            nenner = 1;

            zaehler = zaehler * 1000000;
            if ((int)zaehler != zaehler)
            {
                zaehler = zaehler / 1000000;
                return;
            }
            else
            {
                nenner = nenner * 1000000;
            }
        }


        if (zaehler == nenner && nenner != 0)
        {
            zaehler = 1;
            nenner = 1;
        }

        // ggT gets absolute values, so signs survive; the loop divides until the GCD is 1. For
        // 0/n, ggT returns n, which gives 0/1.
        int ggt = ggT((int)System.Math.Abs(zaehler), (int)System.Math.Abs(nenner));
        while (ggt != 1)
        {
            zaehler = zaehler / ggt;
            nenner = nenner / ggt;

            ggt = ggT((int)System.Math.Abs(zaehler), (int)System.Math.Abs(nenner));
        }


        // Sets every zero to 0/1 so that checks comparing the parts directly can match.
        if (zaehler == 0 && nenner != 0)
            nenner = 1;

        // Moves a negative sign to the numerator, so 2/-3 becomes -2/3 and the denominator ends up
        // positive.
        if (nenner < 0)
        {
            zaehler = -1 * zaehler;
            nenner = -1 * nenner;


        }
    }

    public bool istGanzzahl()
    {
        // Requires a denominator of exactly 1, so it relies on prior reduction: 4/2 after kuerzen
        // is 2/1 and passes.
        if (zaehler == (int)zaehler && nenner == 1)
            return true;
        else return false;
    }

    public double toDezimal()
    {
        return (zaehler / nenner);
    }

    public bool gleichEins()
    {
        if (zaehler == nenner)
        {
            return true;
        }
        else return false;
    }

    public bool kleiner(Faktor f)
    {

        if (toDezimal() < f.toDezimal())
        {
            return true;
        }
        else return false;
    }

    public bool groesser(Faktor f)
    {
        if (toDezimal() > f.toDezimal())
        {
            return true;
        }
        else return false;
    }

    public bool gleichNull()
    {
        // Only the numerator is checked, so 0/5 and 0/1 both count as zero.
        if (zaehler == 0)
        {
            return true;
        }
        else return false;
    }

    public bool groesserNull()
    {
        // The sign is read from both parts, so -2/-3 counts as positive even if it was never
        // reduced.
        if ((zaehler > 0 && nenner > 0) || (zaehler < 0 && nenner < 0))
        {
            return true;
        }
        else return false;
    }

    public bool kleinerNull()
    {
        if ((zaehler > 0 && nenner < 0) || (zaehler < 0 && nenner > 0))
        {
            return true;
        }
        else return false;
    }
    public static int ggT(int a, int b)
    {
        // Subtraction form of Euclid's algorithm for non-negative inputs: ggT(12, 18) goes 12,6
        // then 6,6 then 6,0 and returns 6. A zero first argument returns the second.
        if (a == 0)
        {
            return b;
        }
        else
        {
            while (b != 0)
            {
                if (a > b)
                {
                    a = a - b;
                }
                else
                {
                    b = b - a;
                }
            }
            return a;
        }
    }

    public string printLatex2()
    {
        // Formats without rounding or a size limit: whole parts print without decimals, and a
        // denominator other than 1 wraps both parts in \frac{}{}, e.g. 3/4 gives \frac{3}{4}.
        // Convert.ToString uses the current culture before deutsch swaps each '.' for ','.
        string returnString;
        if ((int)zaehler == zaehler)
            returnString = System.Convert.ToString((int)zaehler);
        else returnString = System.Convert.ToString(zaehler);

        if (nenner != 1)
        {
            if ((int)nenner == nenner)
                returnString = "\\frac{" + returnString + "}{" + System.Convert.ToString((int)nenner) + "}";
            else returnString = "\\frac{" + returnString + "}{" + System.Convert.ToString(nenner) + "}";
        }

        if (deutsch)
            returnString = returnString.Replace('.', ',');

        return returnString;
    }

    /// <summary>
    /// Ausgabe in Latex-Schreibweise, bei Kommawerten oder sehr großen Nennern als Dezimalzahl
    /// </summary>
    public string printLatex()
    {
        // istBruch runs runden on this instance first. Non-fractions and denominators beyond
        // ±10000 print as the decimal rounded to four places through float, and this branch
        // returns before the deutsch replacement.
        if (!istBruch() || nenner > 10000 || nenner < -10000)
        {
            float returnFloat = (float)System.Math.Round(this.toDezimal(), 4);
            return System.Convert.ToString(returnFloat);
        }
        else
        {
            string returnString;
            if ((int)zaehler == zaehler)
                returnString = System.Convert.ToString((int)zaehler);
            else returnString = System.Convert.ToString(zaehler);

            if (nenner != 1)
            {
                if ((int)nenner == nenner)
                    returnString = "\\frac{" + returnString + "}{" + System.Convert.ToString((int)nenner) + "}";
                else returnString = "\\frac{" + returnString + "}{" + System.Convert.ToString(nenner) + "}";
            }

            if (deutsch)
                returnString = returnString.Replace('.', ',');

            return returnString;
        }

    }

    /// <summary>
    /// wie printLatex, jedoch ohne Latex-Strings: \frac{3}{4} --> 3/4
    /// </summary>
    public string printNoLatex()
    {

        // Same test as printLatex but without the denominator limit, so 1/20000 prints as
        // "1/20000" here.
        if (!istBruch())//wenn ein Kommawert
        {
            float returnFloat = (float)System.Math.Round(this.toDezimal(), 4);
            return System.Convert.ToString(returnFloat);
        }
        else
        {
            string returnString;
            if ((int)zaehler == zaehler)
                returnString = System.Convert.ToString((int)zaehler);
            else returnString = System.Convert.ToString(zaehler);

            if (nenner != 1)
            {
                if ((int)nenner == nenner)
                    returnString = returnString + "/" + System.Convert.ToString((int)nenner);
                else returnString = returnString + "/" + System.Convert.ToString(nenner);
            }

            if (deutsch)
                returnString = returnString.Replace('.', ',');

            return returnString;
        }
    }

    public string printNoLatex2()
    {
        // Plain a/b text without the istBruch rounding, e.g. 1.5 stored as 3/2 prints "3/2".
        string returnString;
        if ((int)zaehler == zaehler)
            returnString = System.Convert.ToString((int)zaehler);
        else returnString = System.Convert.ToString(zaehler);

        if (nenner != 1)
        {
            if ((int)nenner == nenner)
                returnString = returnString + "/" + System.Convert.ToString((int)nenner);
            else returnString = returnString + "/" + System.Convert.ToString(nenner);
        }

        if (deutsch)
            returnString = returnString.Replace('.', ',');

        return returnString;
    }

    public bool gleich(Faktor f)
    {
        // Reduces both operands in place, so the argument is changed as well; zero numerators
        // match whatever the denominators are.
        kuerzen();
        f.kuerzen();
        if (this.zaehler == 0 && f.zaehler == 0)
            return true;

        if (this.zaehler == f.zaehler && this.nenner == f.nenner)
            return true;
        else return false;
    }
    #endregion

    #region Hilfsmethoden   Strings

    /// <summary>
    /// Verlässt sich darauf, dass 0 &lt;= anfang und ende &lt;= String.Length; bei anfang &gt;= ende leerer String
    /// </summary>
    public static string mySubstring(string s, int anfang, int ende)
    {
        // Copies the characters from anfang to ende - 1, e.g. ("1/3", 0, 1) gives "1" and ("1/3",
        // 2, 3) gives "3".
        string returnString = string.Empty;

        if (anfang >= ende)
            return returnString;

        char[] returnChar = new char[ende - anfang];
        char[] tempChar = s.ToCharArray();

        int returnIndex = 0;
        for (int i = anfang; i < ende; i++)
        {
            returnChar[returnIndex] = tempChar[i];
            returnIndex++;
        }

        returnString = new string(returnChar);

        return returnString;
    }

    public void runden()
    {
        // Negative numerators are mirrored, rounded and mirrored back, so -2.999995 becomes -3
        // just as 2.999995 becomes 3.
        if (this.zaehler < 0) // negative Zähler wie positive runden
        {
            this.zaehler = -this.zaehler;
            runden();
            this.zaehler = -this.zaehler;
            return;
        }
        // The fractional part of the numerator, scaled by 10^5. Only the numerator is examined, so
        // the value is expected in decimal form over 1.
        double nachkommastellen = this.zaehler - (int)this.zaehler;
        nachkommastellen = nachkommastellen * 100000;
        // A scaled fraction below 1 truncates, e.g. 4.000003 gives 0.3 here and becomes 4.
        if (nachkommastellen < 1)
        {
            this.zaehler = (int)this.zaehler;        //runden
        }
        // A scaled fraction in [99999, 100000) rounds up, e.g. 2.999995 gives about 99999.5 and
        // becomes 3.
        if ((int)nachkommastellen == 99999)
        {
            this.zaehler = (int)zaehler + 1;
        }
        else if ((int)nachkommastellen == 0)
        {
            this.zaehler = (int)(this.zaehler);//runden
        }

            //   1/9
        else if (nachkommastellen == 11111)
        {
            // These branches compare with ==, so each one fires only when the scaled fraction is
            // exactly 11111, 22222 and so on. The numerator is then truncated and the matching
            // fraction is added with addieren, which turns the decimal into an exact fraction such
            // as 2 + 1/9 = 19/9.
            this.zaehler = (int)this.zaehler;
            this.addieren(new Faktor(1, 9));
        }

        //   2/9
        else if (nachkommastellen == 22222)
        {
            this.zaehler = (int)this.zaehler;
            this.addieren(new Faktor(2, 9));
        }

        //   1/3
        else if (nachkommastellen == 33333)
        {
            this.zaehler = (int)this.zaehler;
            this.addieren(new Faktor(1, 3));
        }

        //   4/9
        else if (nachkommastellen == 44444)
        {
            this.zaehler = (int)this.zaehler;
            this.addieren(new Faktor(4, 9));
        }

        // 5/9
        else if (nachkommastellen == 55555)
        {
            this.zaehler = (int)this.zaehler;
            this.addieren(new Faktor(5, 9));
        }

        // 2/3
        else if (nachkommastellen == 66666)
        {
            this.zaehler = (int)this.zaehler;
            this.addieren(new Faktor(2, 3));
        }

        // 7/9
        else if (nachkommastellen == 77777)
        {
            this.zaehler = (int)this.zaehler;
            this.addieren(new Faktor(7, 9));
        }

        // 8/9
        else if (nachkommastellen == 88888)
        {
            this.zaehler = (int)this.zaehler;
            this.addieren(new Faktor(8, 9));
        }
    }
    #endregion
}
