/*
 * Builds step-by-step explanations for percentage and interest tasks. Each static method reads its
 * numbers from the Sammelobjekt's faktoren as decimals and computes in float. It prepares German
 * texts and swaps in English ones whenever the system language is anything other than German. It
 * then fills a new ZinsSolver with board lines in tafeltext, which use LaTeX such as \frac and
 * \cdot, and narration lines in lehrertext. NachlassBerechnen reuses ProzentAusrechnen and appends
 * that method's output to its own lists.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ZinsSolver : Solver {
	

    /// <summary>
    /// Starts both text lists empty; the static methods below append to them.
    /// </summary>
    public ZinsSolver ()
    {
        tafeltext = new List<string>();
        lehrertext = new List<string>();
    }

    /// <summary>
    /// Produces three board entries and three narration entries. Example: 20% of 150 shows 150/100
    /// = 1.5, then 1.5 · 20 = 30.
    /// </summary>
    public static ZinsSolver ProzentAusrechnen(Sammelobjekt sammel)
    {
    	float wert = (float) sammel.faktoren[0].toDezimal();
    	// The cast truncates toward zero, so a percentage of 12.7 is used as 12.
    	int prozent = (int) sammel.faktoren[1].toDezimal();

    	string tafel1 = "Berechne " + prozent + "% von " + wert;
    	string lehrer1 = "Wir berechnen zunächst, wie viel 1% sind.";
    	string tafel2 = "1% sind";
    	string lehrer2 = "Wir teilen die Gesamtanzahl durch 100 um zu berechnen, wie viel 1% sind.";

    	string lehrer3 = "Wir multiplizieren diese 1% mit " + prozent + ".";

    	string tafel3 = prozent + "% von " + wert + " sind";

    	// Any system language other than German gets the English texts.
    	if(!Application.systemLanguage.ToString().Equals("German"))
    	{
    	 	tafel1 = "Calculate " + prozent + "% of " + wert;
    	 	lehrer1 = "First we calculate how much 1% is.";
    		tafel2 = "1% is";
    		lehrer2 = "We divide the total number by 100 to calculate how much 1% is.";
    		lehrer3 = "We multiply this 1% by " + prozent + ".";
    		tafel3 = prozent + "% of " + wert + " is";
    	}

    	ZinsSolver erg = new ZinsSolver();

    	erg.tafeltext.Add(tafel1);
    	erg.lehrertext.Add(lehrer1);


    	float ausgabe1 = wert/100f;
    	
    	//tafel2
    	erg.tafeltext.Add(tafel2 + "\n\n" 
    		+ "\\frac{" + wert + "}{100} = " + ausgabe1);
    	erg.lehrertext.Add(lehrer2);

    	//lehrer3
    	erg.lehrertext.Add(lehrer3);

    	//tafel3
    	erg.tafeltext.Add(tafel2 + " " + ausgabe1 + ".\n" + tafel3 + "\n\n" + ausgabe1
    		+ " \\cdot " + prozent + " = " + ausgabe1*prozent);

    	return erg;
    }

    /// <summary>
    /// Divides the share by the total: 30 of 120 gives 0.25, shown rounded to four places, and
    /// times 100 gives 25%, rounded to two places. Only one entry goes into each list.
    /// </summary>
    public static ZinsSolver WieVielProzent(Sammelobjekt sammel)
    {
		float ganz = (float) sammel.faktoren[0].toDezimal();
		float anteil = (float) sammel.faktoren[1].toDezimal();

		string tafel1 = "Berechne, wie viel Prozent der Anteil " + anteil + "\nvon der Gesamtzahl " + ganz+ " ist.";

		string lehrer1 = "Wir teilen die Gesamtzahl durch den Anteil und multiplizieren mit 100%.";

		string tafel2 = anteil + " von " + ganz + " sind ";

		if(!Application.systemLanguage.ToString().Equals("German"))
		{
			tafel1 = "Calculate how much percent of the\ntotal number of " + ganz + " is " + anteil + ".";
		
			lehrer1 = "We divide the total number by the proportion and multiply by 100%.";

			tafel2 = anteil + " of " + ganz + " is ";


		}

		ZinsSolver erg = new ZinsSolver();

		erg.lehrertext.Add(lehrer1);

		erg.tafeltext.Add(tafel1 + "\n\n" + tafel2
			+ "\n\n\\frac{" + anteil + "}{" + ganz + "} \\cdot 100% = " 
			+ Math.Round(anteil/ganz,4) + " \\cdot 100% = " + Math.Round(100*anteil/ganz,2) + "%");

		return erg;
    }

    /// <summary>
    /// Computes the discount as rabatt = preis · nachlass / 100 and the new price as preis -
    /// rabatt; 80 with 25% gives 20 and 60.
    /// </summary>
    public static ZinsSolver NachlassBerechnen(Sammelobjekt sammel)
    {
    	float preis = (float) sammel.faktoren[0].toDezimal();
    	int nachlass = (int) sammel.faktoren[1].toDezimal();

    	string tafel1 = "Berechne wie hoch der Preis ist,\nwenn man " + nachlass + "% Rabatt auf den Preis\n" + preis + "€ bekommt.";

    	string lehrer1 = "Wir berechnen, wie viel " + nachlass + "% von " + preis + " sind.";

    	string tafel2 = "Der neue Preis ist";

    	string lehrer2 = "Der neue Preis lässt sich nun leicht berechnen.";

    	if(!Application.systemLanguage.ToString().Equals("German"))
    	{
    		tafel1 = "Calculate how high the price is\n when you get " + nachlass + "% discount\non the " + preis + "$ price.";
    		
	    	lehrer1 = "We calculate how much " + nachlass + "% of " + preis + " is.";

	    	tafel2 = "The new price is";
    		lehrer2 = "The new price can now be easily calculated.";
    	}

    	ZinsSolver erg = new ZinsSolver();

    	//tafel1
    	erg.tafeltext.Add(tafel1);

    	//lehrer1
    	erg.lehrertext.Add(lehrer1);

    	//rechnen
    	float rabatt = (preis * nachlass) / 100f;
    	float neuerPreis = preis-rabatt;


    	//ProzentPrinter
    	Sammelobjekt sam = new Sammelobjekt();
    	// Packs the price and the truncated percentage into a new Sammelobjekt so that
    	// ProzentAusrechnen can show how the discount amount is found.
    	sam.faktoren[0] = new Faktor(preis,1);
    	sam.faktoren[1] = new Faktor(nachlass);

    	ZinsSolver proz = ZinsSolver.ProzentAusrechnen(sam);

    	// ProzentAusrechnen's three board and three narration entries sit between this method's
    	// first and last ones, making five in each list.
    	erg.tafeltext.AddRange(proz.tafeltext);
    	erg.lehrertext.AddRange(proz.lehrertext);
    	erg.lehrertext.Add(lehrer2);

    	// The final board entry shows the subtraction with the values computed here.
    	erg.tafeltext.Add(tafel2 + "\n\n" + preis + " - " + rabatt + " = " + neuerPreis);
    	
    	return erg;
    }

    /// <summary>
    /// One-year interest multiplies the capital by 1 + rate/100; 1000 at 5% gives 1.05 and 1050.
    /// </summary>
    public static ZinsSolver KapitalNachEinemJahr(Sammelobjekt sammel)
    {
    	float wert = (float) sammel.faktoren[0].toDezimal();
    	int prozent = (int) sammel.faktoren[1].toDezimal();

    	string tafel1 = "Berechne das Kapital nach einem Jahr\nbei einem Startkapital von " 
    		+ wert + "€\nund einem Zinssatz von " + prozent + "%.";
    	string lehrer1 = "Wir teilen den Zinssatz durch 100 und addieren 1 und multiplizieren diese Zahl mit dem Startkapital.";
    	string tafel2 = "Das Kapital nach einem Jahr ist";

    	if(!Application.systemLanguage.ToString().Equals("German"))
    	{
    		tafel1 = "Calculate the capital after one year with a starting capital of " + wert + "$ and an interest rate of " + prozent + "%.";
    		lehrer1 = "We divide the interest rate by 100 and add 1 and multiply this number by the starting capital.";
    		tafel2 = "The capital after one year is";
    	}

    	ZinsSolver erg = new ZinsSolver();

    	// The 100f divisor keeps the division in floating point; with the int percentage, dividing
    	// by 100 would give 0 for any rate below 100.
    	float zinsfaktor = (1+prozent/100f);
    	
    	erg.lehrertext.Add(lehrer1);

    	erg.tafeltext.Add(tafel1 + "\n\n" + tafel2 + "\n" + wert + " \\cdot (1 + \\frac{" + prozent + "}{100}) = " + wert + " \\cdot " + zinsfaktor + " = " + wert*zinsfaktor);

    	return erg;
    }

    /// <summary>
    /// Reverses one year of interest by dividing: 1050 at 5% gives 1050 : 1.05 = 1000.
    /// </summary>
    public static ZinsSolver KapitalVorEinemJahr(Sammelobjekt sammel)
    {
    	float wert = (float) sammel.faktoren[0].toDezimal();
    	int prozent = (int) sammel.faktoren[1].toDezimal();

    	string tafel1 = "Das Kapital nach einem Jahr beträgt " + wert + "€.\nDer Zinssatz beträgt " + prozent + "%.\nBerechne das Startkapital.";
    	string lehrer1 = "Wir teilen den Zinssatz durch 100 und addieren 1 und teilen das Kapital durch diese Zahl.";
    	string tafel2 = "Der Startkapital war";

    	if(!Application.systemLanguage.ToString().Equals("German"))
    	{
    		tafel1 = "The capital after one year is " + wert + "$.\nThe interest rate is " + prozent + "%.\nCalculate the starting capital. ";
    		lehrer1 = "We divide the interest rate by 100 and add 1 and divide the capital by this number.";
    		tafel2 = "The starting capital was";
    	}

    	ZinsSolver erg = new ZinsSolver();

    	float zinsfaktor = (1+prozent/100f);
    	// The board uses ':' for the division, as the narration describes.
    	erg.tafeltext.Add(tafel1 + "\n\n" + tafel2 + "\n" + wert + " : (1 + \\frac{" + prozent + "}{100}) = " + wert + " : " + zinsfaktor + " = " + wert/zinsfaktor);
    	erg.lehrertext.Add(lehrer1);

    	return erg;
    }

    /// <summary>
    /// Handles compound interest over whole years: the factor is raised to the year count first,
    /// then applied to the capital. 1000 at 5% for 2 years gives 1.05^2 = 1.1025 and 1102.5.
    /// </summary>
    public static ZinsSolver ZinseszinzBrechnen(Sammelobjekt sammel)
    {
    	float wert = (float) sammel.faktoren[0].toDezimal();
    	int prozent = (int) sammel.faktoren[1].toDezimal();
    	// Years are truncated to an int like the rate, so the exponent is a whole number.
    	int jahre = (int) sammel.faktoren[2].toDezimal();

    	string tafel1 = "Berechne das Kapital nach " + jahre + " Jahren\nbei einem Startkapital von " 
    		+ wert + "€\nund einem Zinssatz von " + prozent + "%.";

    	string lehrer1 = "Wir teilen den Zinssatz durch 100 und addieren 1 und rechnen diese Zahl hoch " + jahre + ".";

    	string tafel2 = "Das Kapital nach " + jahre + " Jahren ist";

    	string lehrer2 = "Wir multiplizieren die gerade berechnete Zahl mit dem Startkapital.";

    	if(!Application.systemLanguage.ToString().Equals("German"))
    	{
    		tafel1 = "Calculate the capital after " + jahre + " years\nwith a starting capital of " 
    		+ wert + "$\nand an interest rate of " + prozent + "%.";

    		lehrer1 = "We divide the interest rate by 100 and add 1 and calculate the " + jahre + "th power of this number.";

    		tafel2 = "The capital after " + jahre + " years is";

    		lehrer2 = "We multiply the just calculated number by the starting capital.";
    	}

    	

    	ZinsSolver erg = new ZinsSolver();

    	erg.lehrertext.Add(lehrer1);

    	float zinsfaktor = (1+prozent/100f);
    	// Mathf.Pow works in float, so the printed factor and result carry float rounding.
    	float zinsfaktorNachJahren = Mathf.Pow(zinsfaktor,jahre);

    	erg.tafeltext.Add(tafel1 + "\n\n(1 + \\frac{" + prozent + "}{100})^{" + jahre + "} = " 
    		+ zinsfaktor + "^{" + jahre + "} = " + zinsfaktorNachJahren);

    	erg.lehrertext.Add(lehrer2);

    	// This second board entry makes two entries in each list in total.
    	erg.tafeltext.Add(tafel2 + "\n\n" + wert + " \\cdot " + zinsfaktorNachJahren + " = " + wert*zinsfaktorNachJahren);


    	return erg;
    }
}
