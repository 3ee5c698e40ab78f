/*
 * Generates step-by-step worked solutions for written decimal arithmetic: column addition and
 * subtraction of two or more numbers, long multiplication, long division into decimal places, and
 * division with remainder. Each public static method takes its operands from a Sammelobjekt and
 * computes the result as a double. It then replays the written algorithm digit by digit, appending
 * a board snapshot to tafeltext and an explanation sentence to lehrertext at each step. The
 * snapshots are \matrix strings with & between cells and | between rows, built by the private
 * table helpers from padded digit strings, a carry row and a result row. Addition and subtraction
 * hand off to each other when signs are mixed, and the multi-operand variants send two-operand
 * input back to the pair methods.
 */
using UnityEngine;
using System.Collections.Generic;

public class DezimalSolver : Solver
{

	/// <summary>
	/// Calling SetSprache here switches the shared static texts to English as soon as any solver is
	/// created on a non-German system. tafeltext and lehrertext get new lists per instance, so each
	/// returned object carries only its own steps.
	/// </summary>
	public DezimalSolver()
	{
		SetSprache ();
		tafeltext = new List<string> ();
		lehrertext = new List<string> ();
	}

	/// <summary>
	/// German default texts for the explanations and board captions. They are public static, so a
	/// change made by SetEnglisch applies to every instance at once.
	/// </summary>
	public static string berechne = "Berechne";
	public static string schreibe_komma_uebereinander_addition = "Wir schreiben die beiden Zahlen so übereinander, dass die beiden Kommas übereinander stehen. Wir werden gleich die Ziffern der beiden Zahlen spaltenweise addieren.";
	public static string schreibe_alle_komma_uebereinander_addition = "Wir schreiben alle Zahlen so übereinander, dass die Kommas übereinander stehen. Wir werden gleich die Ziffern aller Zahlen spaltenweise addieren.";
	public static string schreibe_zahlen_uebereinander_addition = "Wir schreiben die beiden Zahlen so übereinander. Wir werden gleich die Ziffern der beiden Zahlen spaltenweise addieren.";
	public static string schreibe_alle_zahlen_uebereinander_addition = "Wir schreiben alle Zahlen so übereinander. Wir werden gleich die Ziffern aller Zahlen spaltenweise addieren.";
	public static string wir_notieren = "Wir notieren ";
	public static string _mit_uebertrag_1 = " mit Übertrag 1";
	public static string _mit_uebertrag_ = " mit Übertrag ";
	public static string das_ergebnis_ist = "Das Ergebnis ist";
	public static string ergebnis_ablesen = "Das Ergebnis können wir jetzt in der letzten Zeile ablesen.";



	public static string schreibe_komma_uebereinander_subtrahieren = "Wir schreiben die beiden Zahlen so übereinander, dass die beiden Kommas übereinander stehen. Wir werden gleich die Ziffern der beiden Zahlen spaltenweise subtrahieren.";
	public static string schreibe_alle_komma_uebereinander_subtrahieren = "Wir schreiben alle Zahlen so übereinander, dass alle Kommas übereinander stehen. Wir werden gleich die Ziffern aller Zahlen spaltenweise subtrahieren.";
	public static string schreibe_zahlen_uebereinander_subtrahieren = "Wir schreiben die beiden Zahlen so übereinander. Wir werden gleich die Ziffern der beiden Zahlen spaltenweise subtrahieren.";
	public static string schreibe_alle_zahlen_uebereinander_subtrahieren = "Wir schreiben alle Zahlen so übereinander. Wir werden gleich die Ziffern aller Zahlen spaltenweise subtrahieren.";
	public static string schriftliche_subtraktion_nicht_moeglich_pos = "Eine schriftliche Subtraktion ist nicht möglich, da die beiden Zahlen positiv und das Ergebnis negativ ist.";
	public static string schriftliche_subtraktion_nicht_moeglich_neg = "Eine schriftliche Subtraktion ist nicht möglich, da die beiden Zahlen negativ und das Ergebnis positiv ist.";
	public static string wir_sehen_ = "Wir sehen: ";
	public static string also_rechnen_wir_ = "Also rechnen wir ";
	public static string schriftliche_subtraktion_mehrere_nicht_moeglich = "Eine schriftliche Subtraktion ist nicht möglich, da das Ergebnis negativ ist.";
	public static string schriftlich_mehrere_negativ_nicht_moeglich = "Eine schriftliche Rechnung ist nicht möglich, da eine der Zahlen negativ ist.";

	public static string _mal_ = " mal ";
	public static string _ist_ = " ist ";
	public static string ohne_komma_vorzeichen = "Wir schreiben beide Zahlen wie oben gezeigt ohne Komma oder Vorzeichen auf.";
	public static string zahlen_unterm_strich_addieren = "Nun müssen wir die Zahlen unter dem Strich addieren.";
	public static string so_viele_kommastellen = "Unser Ergebnis hat so viele Kommastellen wie unsere beiden Zahlen aus der Aufgabenstellung zusammen Kommastellen haben.";
	public static string ergebnis_null = "Unser Ergebnis ist 0, weil mindestens eine der beiden Zahlen aus der Aufgabenstellung 0 ist.";
	public static string ergebnis_positiv = "Unser Ergebnis ist positiv, weil die beiden Zahlen aus der Aufgabenstellung entweder beide positiv oder beide negativ sind.";
	public static string ergebnis_negativ = "Unser Ergebnis ist negativ, weil eine der beiden Zahlen aus der Aufgabenstellung positiv ist und die andere negativ.";


	public static string wir_multi_mit_ = "Wir multiplizieren beide Zahlen mit ";
	public static string kein_komma_mehr = "Dadurch hat unsere zweite Zahl kein Komma mehr.";
	public static string division_durch_null = "Eine Division durch 0 ist nicht möglich.";
	public static string wir_ignorieren_vorzeichen = "Wir ignorieren erst einmal die Vorzeichen.";
	public static string _passt_nicht_in_die_ = " passt nicht in die ";
	public static string _passt_ = " passt ";
	public static string mal_in_die = " mal in die ";
	public static string setze_ein_komma = "Wir setzen ein Komma beim Ergebnis.";
	public static string wir_holen_eine_null_runter = "Wir holen eine 0 runter.";
	public static string wir_holen_die_ = "Wir holen die ";
	public static string _runterp = " runter.";
	public static string ergebnis_lesen = "Jetzt können wir das Ergebnis ablesen.";
	public static string _mit_Rest_ = " mit Rest ";
		
	/// <summary>
	/// Builds the column-addition walkthrough for two operands. Same-sign pairs are added digit by
	/// digit on a grid. A mixed-sign pair is rewritten as a subtraction, and the lists produced by
	/// DezimalSubtrahieren are copied into the result.
	/// </summary>
	public static DezimalSolver DezimalAddieren(Sammelobjekt sammel)
	{
		// Three or more operands go to the multi-row variant, which sends exactly two operands
		// back here, so the two methods do not call each other in a loop for counts of two or
		// more.
		if (sammel.bFaktoren > 2) {
			return DezimalMehrereAddieren (sammel);
		}

		Faktor a = sammel.faktoren [0];
		Faktor b = sammel.faktoren [1];

		double aDez = a.toDezimal ();
		double bDez = b.toDezimal ();

		DezimalSolver erg = new DezimalSolver ();

		// Positive plus negative becomes a subtraction: 5 + (-3) turns into 5 - 3 by calling
		// mul(-1) on the second operand held in sammel.
		if (aDez >= 0 && bDez < 0) {
			sammel.faktoren [1].mul (-1);
			DezimalSolver sol = DezimalSubtrahieren (sammel);
			erg.tafeltext.AddRange (sol.tafeltext);
			erg.lehrertext.AddRange (sol.lehrertext);
			return erg;
		} else if (aDez < 0 && bDez >= 0) {
			Faktor tmp = b.copy ();
			sammel.faktoren [1] = sammel.faktoren[0].mulReturn (-1);
			sammel.faktoren [0] = tmp;
			DezimalSolver sol = DezimalSubtrahieren (sammel);
			erg.tafeltext.AddRange (sol.tafeltext);
			erg.lehrertext.AddRange (sol.lehrertext);
			return erg;
		}

		// Both operands now share a sign, so only magnitudes are laid out; the sign comes back as
		// a separate leading column below.
		string aString = "" + aDez;
		string bString = "" + bDez;

		aString = aString.Replace ("-", "");
		bString = bString.Replace ("-", "");

		// An integer renders without a '.', so its fraction part stays an empty string and the
		// table is drawn without a point column.
		string[] aSplit = { aString, "" };
		string[] bSplit = { bString, "" };

		if (aString.Contains (".")) {
			aSplit = aString.Split (new char[]{ '.' });
		}
		if (bString.Contains (".")) {
			bSplit = bString.Split (new char[]{ '.' });
		}

		// Integer parts are left-padded and fraction parts right-padded with zeros so both strings
		// have equal lengths and equal indices mean equal place values, e.g. 3.5 and 12.25 become
		// 03|50 and 12|25.
		while (aSplit [0].Length < bSplit [0].Length) {
			aSplit [0] = "0" + aSplit [0];
		}
		while (bSplit [0].Length < aSplit [0].Length) {
			bSplit [0] = "0" + bSplit [0];
		}
		while (aSplit [1].Length < bSplit [1].Length) {
			aSplit [1] = aSplit [1] + "0";
		}
		while (bSplit [1].Length < aSplit [1].Length) {
			bSplit [1] = bSplit [1] + "0";
		}
		// Two characters are prefixed: index 0 is the sign column and index 1 a spare column that
		// only ever receives a final carry, so integer digits start at index 2.
		if (aDez < 0 && bDez < 0) {
			aSplit [0] = "- " + aSplit [0];
			bSplit [0] = "- " + bSplit [0];
		} else {
			aSplit [0] = "  " + aSplit [0];
			bSplit [0] = "  " + bSplit [0];
		}

		// stelle is the carry row and summe the result row, each split into integer and fraction
		// parts with the same widths as the padded operands, so PrintTabelleKlein can stack all
		// four rows in aligned columns.
		char[][] stelle = { new char[aSplit [0].Length], new char[aSplit [1].Length] };
		char[][] summe = { new char[aSplit [0].Length], new char[aSplit [1].Length] };

		// The operator sits in the sign column of the carry row, and the result's sign column
		// takes the common sign of both operands.
		stelle [0] [0] = '+';
		//Vorzeichen des Ergebnisses setzen
		if (aDez < 0 && bDez < 0) {
			summe [0] [0] = '-';
		} else {
			summe [0] [0] = ' ';
		}

		for (int i = 1; i < stelle [0].Length; i++) {
			stelle [0] [i] = ' ';
			summe [0] [i] = ' ';
		}
		for (int i = 0; i < stelle [1].Length; i++) {
			stelle [1] [i] = ' ';
			summe [1] [i] = ' ';
		}

		// The first snapshot shows the task and the empty grid before any column is processed.
		erg.tafeltext.Add(berechne + "\n" + aDez + " + " + bDez + ":\n\n\n" + PrintTabelleKlein (aSplit, bSplit, stelle, summe));


		if (aSplit [1].Length == 0) {
			erg.lehrertext.Add (schreibe_zahlen_uebereinander_addition);
		} else {
			erg.lehrertext.Add (schreibe_komma_uebereinander_addition);		
		}
		// Fraction columns are processed right to left. A carry is stored as '1' one column to the
		// left in the carry row and read back in the next step; from the first fraction digit it
		// goes to the last integer column. Two digits plus a carry sum to at most 9 + 9 + 1 = 19,
		// so the carry never exceeds 1.
		for (int i = aSplit [1].Length - 1; i >= 0; i--) {
			int aZahl = (int)double.Parse ("" + aSplit [1] [i]);
			int bZahl = (int)double.Parse ("" + bSplit [1] [i]);
			int fromNext = 0;

			string text = aSplit [1] [i] + " + " + bSplit [1] [i];

			if (stelle [1] [i].Equals ('1')) {
				fromNext = 1;
				text += " + 1";
			}

			int sum = aZahl + bZahl + fromNext;
				
			string stringSum = "" + (sum % 10);
			text += " = " + sum + "\n"+wir_notieren + stringSum;

			if (sum > 9) {
				if (i != 0) {
					stelle [1] [i - 1] = '1';
				} else {
					stelle [0] [stelle [0].Length - 1] = '1';
				}
				text += _mit_uebertrag_1;
			}
			summe [1] [i] = stringSum [0];
			erg.lehrertext.Add(text);
			erg.tafeltext.Add (PrintTabelleKlein (aSplit, bSplit, stelle, summe));
		
		}

		// Integer columns run right to left down to index 2, since indices 0 and 1 are the sign
		// and spare columns. Example 7 + 5: column 2 gives 12, notes 2 and carries 1 into column
		// 1.
		for (int i = aSplit [0].Length - 1; i > 1; i--) {
			int aZahl = (int)double.Parse ("" + aSplit [0] [i]);
			int bZahl = (int)double.Parse ("" + bSplit [0] [i]);
			int fromNext = 0;

			string text = aSplit [0] [i] + " + " + bSplit [0] [i];

			if (stelle [0] [i].Equals ('1')) {
				fromNext = 1;
				text += " + 1";
			}

			int sum = aZahl + bZahl + fromNext;
				
			string stringSum = "" + (sum % 10);
			text += " = " + sum +"\n" + wir_notieren+ stringSum;

			if (sum > 9) {
				stelle [0] [i - 1] = '1';
				text += _mit_uebertrag_1;
			}
			summe [0] [i] = stringSum [0];
			erg.lehrertext.Add(text);

			erg.tafeltext.Add (PrintTabelleKlein (aSplit, bSplit, stelle, summe));
		
		}
		// A carry out of the leftmost digit is shown as its own step and becomes the leading
		// result digit, so 7 + 5 ends with 1 and 2 in the result row.
		if (stelle [0] [1].Equals ('1')) {
			erg.lehrertext.Add("0 + 0 + 1 = 1 \n" + wir_notieren + "1");

			summe [0] [1] = '1';
			erg.tafeltext.Add (PrintTabelleKlein (aSplit, bSplit, stelle, summe));
		}

		erg.lehrertext.Add(ergebnis_ablesen);
		// The final value printed is the double sum of the operands, not a number read back from
		// the result row.
		erg.tafeltext.Add(PrintTabelleKlein (aSplit, bSplit, stelle, summe)+"\n\n"+das_ergebnis_ist+"\n"+(aDez + bDez));


		// On German systems every '.' in the board snapshots, captions included, becomes a comma;
		// the explanation texts are left unchanged.
		if (Application.systemLanguage.ToString ().Equals ("German")) {
			for (int i = 0; i < erg.tafeltext.Count; i++) {
				erg.tafeltext [i] = erg.tafeltext [i].Replace ('.', ',');

			}
		}
		return erg;
	}

	/// <summary>
	/// Column addition for three or more operands. Any negative operand ends the walkthrough with
	/// only the equation and its double result. Otherwise all magnitudes are padded into one grid
	/// and summed column by column, where a carry can exceed 1.
	/// </summary>
	public static DezimalSolver DezimalMehrereAddieren(Sammelobjekt sammel)
	{
		if (sammel.bFaktoren == 2) {
			return DezimalAddieren (sammel);
		}
		double[] zahlen = new double[sammel.bFaktoren];
		string[] strings = new string[zahlen.Length];
		string[][] split = new string[zahlen.Length][];
		double solution = 0;
		string aufgabe = "";
		bool negativ = false;

		DezimalSolver erg = new DezimalSolver ();

		// For each operand, the magnitude goes into the grid, the signed value into the running
		// total and the caption, and a single negative value is enough to set negativ.
		// Non-integers are split at '.', and integers get an empty fraction part.
		for (int i = 0; i < zahlen.Length; i++) {
			zahlen [i] = System.Math.Abs ( sammel.faktoren [i].toDezimal());
			solution += sammel.faktoren [i].toDezimal ();
			aufgabe += (i == 0 ? "" : " + ") + sammel.faktoren [i].toDezimal ();
			negativ = negativ || sammel.faktoren [i].toDezimal () < 0;
			strings [i] = "" + zahlen [i];
			if (strings[i].Contains (".")) {
				split [i] = strings [i].Split (new char[]{ '.' });
			} else {
				split [i] = new string[2];
				split [i] [0] = strings[i];
				split [i] [1] = "";
			}
		}
		if (negativ) {
			erg.tafeltext.Add (aufgabe + " = " + solution);
			erg.lehrertext.Add (schriftlich_mehrere_negativ_nicht_moeglich);
			return erg;
		}
		// maximum and maximum2 are the widest integer and fraction parts; padding every row to
		// them aligns place values, and the two leading spaces mirror the sign and spare columns
		// of the two-operand layout.
		int maximum = 0;
		int maximum2 = 0;
		for (int i = 0; i < split.Length; i++) {
			if (split [i] [0].Length > maximum) {
				maximum = split [i] [0].Length;
			}
			if (split [i] [1].Length > maximum2) {
				maximum2 = split [i] [1].Length;
			}
		}
		for (int i = 0; i < split.Length; i++) {
			while (split [i] [0].Length < maximum) {
				split [i] [0] = "0" + split [i] [0];
			}
			while (split [i] [1].Length < maximum2) {
				split [i] [1] = split [i] [1] + "0";
			}
			split [i] [0] = "  " + split [i] [0];
		}

		// The carry and result rows are sized from row 0, which after padding has the same widths
		// as every other row.
		char[][] stelle = { new char[split [0] [0].Length], new char[split[0][1].Length] };
		char[][] summe = { new char[split [0] [0].Length], new char[split[0][1].Length] };

		stelle [0] [0] = '+';
		summe [0] [0] = ' ';

		for (int i = 1; i < stelle [0].Length; i++) {
			stelle [0] [i] = ' ';
			summe [0] [i] = ' ';
		}
		for (int i = 0; i < stelle [1].Length; i++) {
			stelle [1] [i] = ' ';
			summe [1] [i] = ' ';
		}

		erg.tafeltext.Add(berechne + ":\n\n\n" +PrintTabelle (split, stelle, summe));

		if (split [0] [1].Length == 0) {
			erg.lehrertext.Add (schreibe_alle_zahlen_uebereinander_addition);
		} else {
			erg.lehrertext.Add (schreibe_alle_komma_uebereinander_addition);		
		}
		// Each fraction column sums the digit of every row plus any carry. The carry written one
		// column left is the first character of the sum, so 9 + 9 + 9 = 27 notes 7 and carries 2.
		for (int i = split[0][1].Length-1; i >= 0; i--) {
			int[] zahl = new int[split.Length];
			for (int j = 0; j < split.Length; j++) {
				zahl [j] = (int)double.Parse ("" + split [j] [1] [i]);
			}
			int fromNext = 0;
			int sum = zahl [0];
			string text =""+zahl[0];
			for (int j = 1; j < zahl.Length; j++) {
				text += " + " + zahl [j];
				sum += zahl [j];
			}
			// A blank carry cell means no carry; otherwise the stored digit is parsed, because
			// here it can be larger than 1.
			if (!stelle [1] [i].Equals(' ')) {
				fromNext = (int)double.Parse ("" + stelle [1] [i]);
				text += " + " + fromNext;
			}

			sum += fromNext;
			string stringSum = "" + sum;
			string stringSum1 = "" + (sum % 10);
			text += " = " + sum + "\n"+wir_notieren + stringSum1;

			if (sum > 9) {
				if (i != 0) {
					stelle [1] [i - 1] = stringSum [0];
				} else {
					stelle [0] [stelle [0].Length - 1] = stringSum [0];
				}
				text += _mit_uebertrag_ + stringSum[0];
			}
			summe [1] [i] = stringSum1[0];
			erg.lehrertext.Add(text);
			erg.tafeltext.Add (PrintTabelle (split, stelle, summe));
		}

		// Integer columns stop at index 2, which leaves index 1 for a carry out of the leftmost
		// digit and index 0 as the blank sign column.
		for (int i = split[0][0].Length-1; i > 1; i--) {
			int[] zahl = new int[split.Length];
			for (int j = 0; j < split.Length; j++) {
				zahl [j] = (int)double.Parse ("" + split [j] [0] [i]);
			}
			int fromNext = 0;
			int sum = zahl [0];
			string text = "" + zahl[0];
			for (int j = 1; j < zahl.Length; j++) {
				text += " + " + zahl [j];
				sum += zahl [j];
			}
			if (!stelle [0] [i].Equals(' ')) {
				fromNext = (int)double.Parse ("" + stelle [0] [i]);
				text += " + " + fromNext;
			}

			sum += fromNext;
			string stringSum = "" + sum;
			string stringSum1 = "" + (sum % 10);
			text += " = " + sum + "\n"+wir_notieren + stringSum1;

			if (sum > 9) {
				stelle [0] [i - 1] = stringSum [0];
				text += _mit_uebertrag_ + stringSum[0];
			}
			summe [0] [i] = stringSum1[0];
			erg.lehrertext.Add(text);
			erg.tafeltext.Add (PrintTabelle (split, stelle, summe));
		}
		// A carry left in the spare column becomes the leading digit of the result row.
		if (!stelle [0] [1].Equals(' ')) {
			int fromNext = (int)double.Parse ("" + stelle [0] [1]);

			string stringSum = "" + fromNext;
			erg.lehrertext.Add("0 + 0 + "+stringSum+" = "+stringSum+" \n"+wir_notieren + stringSum);

			summe [0] [1] = stringSum [0];
			erg.tafeltext.Add (PrintTabelle (split, stelle, summe));
		}

		erg.lehrertext.Add(ergebnis_ablesen);
		// solution is the double sum of the signed values computed at the start.
		erg.tafeltext.Add(PrintTabelle (split, stelle, summe)+"\n\n"+das_ergebnis_ist+"\n"+solution);
		if (Application.systemLanguage.ToString ().Equals ("German")) {
			for (int i = 0; i < erg.tafeltext.Count; i++) {
				erg.tafeltext [i] = erg.tafeltext [i].Replace ('.', ',');

			}
		}
		return erg;
	}
	
	/// <summary>
	/// Column subtraction for two operands. Cases the written method cannot show end early: a
	/// result whose sign is opposite to both operands stops with the equation and a message, and
	/// mixed signs are turned into an addition. What remains is a minuend whose magnitude is at
	/// least the subtrahend's, so borrowing never runs past the leftmost digit.
	/// </summary>
	public static DezimalSolver DezimalSubtrahieren(Sammelobjekt sammel)
	{
		if (sammel.bFaktoren > 2) {
			return DezimalMehrereSubtrahieren (sammel);
		}

		Faktor a = sammel.faktoren [0];
		Faktor b = sammel.faktoren [1];

		double aDez = a.toDezimal ();
		double bDez = b.toDezimal ();

		DezimalSolver erg = new DezimalSolver ();
		// 3 - 8 with both operands non-negative would be negative, and -2 - (-5) with both
		// negative would be positive; both cases stop here without a column layout.
		if (aDez >= 0 && bDez >= 0 && aDez < bDez) {
			erg.tafeltext.Add (aDez + " - " + bDez + " = " + (aDez - bDez));
			erg.lehrertext.Add (schriftliche_subtraktion_nicht_moeglich_pos);
			return erg;
		} else if (aDez < 0 && bDez < 0 && bDez < aDez) {
			erg.tafeltext.Add (aDez + " - " + bDez + " = " + (aDez - bDez));
			erg.lehrertext.Add (schriftliche_subtraktion_nicht_moeglich_neg);
			return erg;
		} else if ((aDez >= 0 && bDez < 0) || (aDez < 0 && bDez >= 0)) {
			sammel.faktoren [1].mul (-1);
			DezimalSolver sol = DezimalAddieren (sammel);
			erg.tafeltext.AddRange (sol.tafeltext);
			erg.lehrertext.AddRange (sol.lehrertext);
			return erg;
		}

		string aString = "" + aDez;
		string bString = "" + bDez;

		aString = aString.Replace ("-", "");
		bString = bString.Replace ("-", "");

		string[] aSplit = { aString, "" };
		string[] bSplit = { bString, "" };

		if (aString.Contains (".")) {
			aSplit = aString.Split (new char[]{ '.' });
		}
		if (bString.Contains (".")) {
			bSplit = bString.Split (new char[]{ '.' });
		}

		while (aSplit [0].Length < bSplit [0].Length) {
			aSplit [0] = "0" + aSplit [0];
		}
		while (bSplit [0].Length < aSplit [0].Length) {
			bSplit [0] = "0" + bSplit [0];
		}
		while (aSplit [1].Length < bSplit [1].Length) {
			aSplit [1] = aSplit [1] + "0";
		}
		while (bSplit [1].Length < aSplit [1].Length) {
			bSplit [1] = bSplit [1] + "0";
		}
		// Each operand shows its own sign in column 0, and column 1 stays blank, so the grid has
		// the same shape as in the addition.
		if (aDez < 0) {
			aSplit [0] = "- " + aSplit [0];
		} else {
			aSplit [0] = "  " + aSplit [0];
		}
		if (bDez < 0) {
			bSplit [0] = "- " + bSplit [0];
		} else {
			bSplit [0] = "  " + bSplit [0];
		}
		char[][] stelle = { new char[aSplit [0].Length], new char[aSplit [1].Length] };
		char[][] summe = { new char[aSplit [0].Length], new char[aSplit [1].Length] };

		// The result takes the minuend's sign: -7 - (-3) is laid out as 7 - 3 with a leading
		// minus, giving -4.
		stelle [0] [0] = '-';
		if (aDez < 0) {
			summe [0] [0] = '-';
		} else {
			summe [0] [0] = ' ';
		}
		for (int i = 1; i < stelle [0].Length; i++) {
			stelle [0] [i] = ' ';
			summe [0] [i] = ' ';
		}
		for (int i = 0; i < stelle [1].Length; i++) {
			stelle [1] [i] = ' ';
			summe [1] [i] = ' ';
		}

		erg.tafeltext.Add(berechne + "\n" + aDez + " - " + bDez + ":\n\n\n" + PrintTabelleKlein (aSplit, bSplit, stelle, summe));

		if (aSplit [1].Length == 0) {
			erg.lehrertext.Add (schreibe_zahlen_uebereinander_subtrahieren);
		} else {
			erg.lehrertext.Add (schreibe_komma_uebereinander_subtrahieren);
		}
		// Fraction columns are processed right to left. A borrow is stored as '1' one column to
		// the left and added to the subtrahend digit there. If the minuend digit is larger, the
		// plain difference is noted; if equal, 0. If smaller, 10 is borrowed: 2 - 7 gives 12 - 7 =
		// 5 and marks a borrow.
		for (int i = aSplit [1].Length - 1; i >= 0; i--) {
			int aZahl = (int)double.Parse ("" + aSplit [1] [i]);
			int bZahl = (int)double.Parse ("" + bSplit [1] [i]);
			int fromNext = 0;
			if (stelle [1] [i].Equals ('1')) {
				fromNext = 1;
			}
			string text = "";
			string stringSub = "";

			int sub = 0;
			if (aZahl > bZahl+fromNext) {
				sub = aZahl- bZahl - fromNext;
				if (fromNext == 1) {
					text = text + wir_sehen_ + aZahl + " > " + bZahl + " + 1\n" + also_rechnen_wir_ + aZahl + " - " + bZahl + " - 1 = " + sub + "\n" + wir_notieren + sub;
				} else {
					text = text + wir_sehen_ + aZahl + " > " + bZahl + "\n" + also_rechnen_wir_ + aZahl + " - " + bZahl + " = " + sub + "\n" + wir_notieren + sub;
				}
				stringSub += sub;
				summe [1] [i] = stringSub [0];
			} else if (aZahl == bZahl + fromNext) {
				if (fromNext == 1) {
					text = text + wir_sehen_ + aZahl + " = " + bZahl + " + 1\n" + also_rechnen_wir_ + aZahl + " - " + bZahl + " - 1 = 0\n" + wir_notieren + "0";
				} else {
					text = text + wir_sehen_ + aZahl + " = " + bZahl + "\n" + also_rechnen_wir_ + aZahl + " - " + bZahl + " = 0\n" + wir_notieren +"0";
				}

				summe [1] [i] = '0';
			} else {
				sub = (10 + aZahl) - bZahl - fromNext;
				if (fromNext == 1) {
					text = text + wir_sehen_ + aZahl + " < " + bZahl + " + 1\n" + also_rechnen_wir_ + aZahl + " + 10 - " + bZahl + " - 1 = " + sub + "\n" + wir_notieren + sub + _mit_uebertrag_1;
				} else {
					text = text + wir_sehen_ + aZahl + " < " + bZahl + "\n" + also_rechnen_wir_ + aZahl + " + 10 - " + bZahl + " = " + sub + "\n" + wir_notieren + sub + _mit_uebertrag_1;
				}
				stringSub += sub;
				summe [1] [i] = stringSub [0];
				// A borrow taken at the first fraction digit lands on the last integer column.
				if (i != 0) {
					stelle [1] [i - 1] = '1';
				} else {
					stelle [0] [stelle [0].Length - 1] = '1';
				}
			}
			erg.lehrertext.Add(text);
			erg.tafeltext.Add (PrintTabelleKlein (aSplit, bSplit, stelle, summe));

		}
		// Integer columns stop at index 2. No borrow can reach the spare column, because the
		// minuend's magnitude is at least the subtrahend's.
		for (int i = aSplit [0].Length - 1; i > 1; i--) {
			int aZahl = (int)double.Parse ("" + aSplit [0] [i]);
			int bZahl = (int)double.Parse ("" + bSplit [0] [i]);
			int fromNext = 0;
			if (stelle [0] [i].Equals ('1')) {
				fromNext = 1;
			}
			string text = "";
			string stringSub = "";

			int sub = 0;
			if (aZahl > bZahl + fromNext) {
				sub = aZahl - bZahl - fromNext;
				if (fromNext == 1) {
					text = text + wir_sehen_ + aZahl + " > " + bZahl + " + 1\n" + also_rechnen_wir_ + aZahl + " - " + bZahl + " - 1 = " + sub+"\n" + wir_notieren + sub;
				} else {
					text = text + wir_sehen_ + aZahl + " > " + bZahl + "\n" + also_rechnen_wir_ + aZahl + " - " + bZahl + " = " + sub+"\n" + wir_notieren + sub;
				}
				stringSub += sub;
				summe [0] [i] = stringSub [0];
			} else if (aZahl == bZahl + fromNext) {
				if (fromNext == 1) {
					text = text + wir_sehen_ + aZahl + " = " + bZahl + " + 1\n" + also_rechnen_wir_ + aZahl + " - " + bZahl + " - 1 = 0" + "\n" + wir_notieren + "0";
				} else {
					text = text + wir_sehen_ + aZahl + " = " + bZahl + "\n" + also_rechnen_wir_ + aZahl + " - " + bZahl + " = 0" +"\n" + wir_notieren + "0";
				}
				summe [0] [i] = '0';
			} else {
				sub = 10 + aZahl - bZahl - fromNext;
				if (fromNext == 1) {
					text = text + wir_sehen_ + aZahl + " < " + bZahl + " + 1\n" + also_rechnen_wir_ + aZahl + " + 10 - " + bZahl + " - 1 = " + sub+"\n" + wir_notieren + sub + _mit_uebertrag_1;
				} else {
					text = text + wir_sehen_ + aZahl + " < " + bZahl + "\n" + also_rechnen_wir_ + aZahl + " + 10 - " + bZahl + " = " + sub+"\n" + wir_notieren + sub + _mit_uebertrag_1;
				}
				stringSub += sub;
				summe [0] [i] = stringSub [0];
				stelle [0] [i-1] ='1';
			}
			erg.lehrertext.Add(text);
			erg.tafeltext.Add (PrintTabelleKlein (aSplit, bSplit, stelle, summe));
		}

		erg.lehrertext.Add(ergebnis_ablesen);
		// The board shows the double difference aDez - bDez as the final result.
		erg.tafeltext.Add (PrintTabelleKlein (aSplit, bSplit, stelle, summe)+"\n\n"+das_ergebnis_ist+"\n"+(aDez-bDez));

		if (Application.systemLanguage.ToString ().Equals ("German")) {
			for (int i = 0; i < erg.tafeltext.Count; i++) {
				erg.tafeltext [i] = erg.tafeltext [i].Replace ('.', ',');

			}
		}
		return erg;
	}

	/// <summary>
	/// Subtracts every later operand from the first. In each column the subtrahend digits and the
	/// incoming borrow are summed and compared with the minuend digit. When that total is larger,
	/// the borrow needed can exceed 1 and is found by trying multiples of ten.
	/// </summary>
	public static DezimalSolver DezimalMehrereSubtrahieren(Sammelobjekt sammel)
	{
		if (sammel.bFaktoren == 2) {
			return DezimalSubtrahieren (sammel);
		}
		double[] zahlen = new double[sammel.bFaktoren];
		string[] strings = new string[zahlen.Length];
		string[][] split = new string[zahlen.Length][];
		double solution = 0;
		string aufgabe = "";
		bool negativ = false;
		DezimalSolver erg = new DezimalSolver ();

		// Same collection pass as in the multi-row addition, except that the caption joins the
		// operands with ' - '.
		for (int i = 0; i < zahlen.Length; i++) {
			zahlen [i] = System.Math.Abs ( sammel.faktoren [i].toDezimal());
			solution += sammel.faktoren [i].toDezimal ();
			aufgabe += (i == 0 ? "" : " - ") + sammel.faktoren [i].toDezimal ();
			negativ = negativ || sammel.faktoren [i].toDezimal () < 0;
			strings [i] = "" + zahlen [i];
			if (strings[i].Contains (".")) {
				split [i] = strings [i].Split (new char[]{ '.' });
			} else {
				split [i] = new string[2];
				split [i] [0] = strings[i];
				split [i] [1] = "";
			}
		}
		// solution starts as the sum of all values; removing the first value and subtracting the
		// rest from it gives first minus the others. For 10, 3, 2: 15 - 10 = 5, then 10 - 5 = 5.
		solution -= sammel.faktoren [0].toDezimal ();
		solution = sammel.faktoren [0].toDezimal () - solution;
		// Any negative operand ends the walkthrough with only the equation and its result.
		if (negativ) {
			erg.tafeltext.Add (aufgabe + " = " + solution);
			erg.lehrertext.Add (schriftlich_mehrere_negativ_nicht_moeglich);
			return erg;
		}
		int maximum = 0;
		int maximum2 = 0;
		for (int i = 0; i < split.Length; i++) {
			if (split [i] [0].Length > maximum) {
				maximum = split [i] [0].Length;
			}
			if (split [i] [1].Length > maximum2) {
				maximum2 = split [i] [1].Length;
			}
		}
		for (int i = 0; i < split.Length; i++) {
			while (split [i] [0].Length < maximum) {
				split [i] [0] = "0" + split [i] [0];
			}
			while (split [i] [1].Length < maximum2) {
				split [i] [1] = split [i] [1] + "0";
			}
			// Subtrahend rows get a leading '-' and the minuend row a blank (added after the
			// loop), so all integer strings gain one sign column; unlike the addition layout,
			// there is no spare carry column.
			if (i > 0) {
				split [i] [0] = "-" + split [i] [0];
			}
		}

		split [0] [0] = " " + split [0] [0];

		char[][] stelle = { new char[split [0] [0].Length], new char[split [0] [1].Length] };
		char[][] summe = { new char[split [0] [0].Length], new char[split [0] [1].Length] };

		// The carry row starts blank and later holds borrow digits.
		stelle [0] [0] = ' ';
		summe [0] [0] = ' ';

		for (int i = 1; i < stelle [0].Length; i++) {
			stelle [0] [i] = ' ';
			summe [0] [i] = ' ';
		}
		for (int i = 0; i < stelle [1].Length; i++) {
			stelle [1] [i] = ' ';
			summe [1] [i] = ' ';
		}

		erg.tafeltext.Add(berechne + ":\n\n\n" + PrintTabelle (split, stelle, summe));

		if (split [0] [1].Length == 0) {
			erg.lehrertext.Add (schreibe_alle_zahlen_uebereinander_subtrahieren);
		} else {
			erg.lehrertext.Add (schreibe_alle_komma_uebereinander_subtrahieren);
		}
		// A negative overall result is detected only after the layout is shown; the walkthrough
		// then ends with the message and the result.
		if (solution < 0) {
			erg.lehrertext.Add (schriftliche_subtraktion_mehrere_nicht_moeglich);
			erg.tafeltext.Add (das_ergebnis_ist + "\n" + solution);
			return erg;
		}
		for (int i = split [0] [1].Length - 1; i >= 0; i--) {
			int[] zahl = new int[split.Length];
			for (int j = 0; j < split.Length; j++) {
				zahl [j] = (int)double.Parse ("" + split [j] [1] [i]);
			}
			int fromNext = 0;

			if (!stelle [1] [i].Equals(' ')) {
				fromNext = (int)double.Parse ("" + stelle [1] [i]);
			}
			// sub is the sum of the subtrahend digits in this column; text shows them as a sum and
			// stringSub as a chain of subtractions for the explanation.
			int sub = zahl [1];
			string text = ""+zahl[1];
			string stringSub = ""+zahl[1];
			for (int j = 2; j < zahl.Length; j++) {
				text += " + " + zahl [j];
				stringSub += " - " + zahl [j];
				sub += zahl [j];
			}
			string additionSub = "";
			string additionSub2 = "";
			int result = 0;
			int first = zahl [0];
			if (first > sub + fromNext) {
				result = first - sub - fromNext;
				if (fromNext != 0) {
					additionSub = additionSub + wir_sehen_ + first + " > " + text + " + " + fromNext + "\n" + also_rechnen_wir_ + first + " - " + stringSub + " - " + fromNext + " = " + result + "\n"+wir_notieren + result;
				} else {
					additionSub = additionSub + wir_sehen_ + first + " > " + text + "\n" + also_rechnen_wir_ + first + " - " + stringSub + " = " + result + "\n"+wir_notieren + result;
				}

				additionSub2 += result ;
				summe [1] [i] = additionSub2 [0];
			} else if (first == sub + fromNext) {
				if (fromNext != 0) {
					additionSub = additionSub + wir_sehen_ + first + " = " + text + " + " + fromNext + "\n" + also_rechnen_wir_ + first + " - " + stringSub + " - " + fromNext + " = 0\n"+wir_notieren + "0";
				} else {
					additionSub = additionSub + wir_sehen_ + first + " = " + text + "\n" + also_rechnen_wir_ + first + " - " + stringSub + " = 0\n"+wir_notieren + "0";
				}


				summe [1] [i] = '0';
			} else {
				// When the subtrahend digits plus the borrow exceed the minuend digit, the loop
				// picks the smallest k from 1 to 9 with 10k + first at least that total. The digit
				// is the difference, and k is borrowed from the next column. Example: first 2,
				// digits 9 and 8, no borrow gives 17; k = 1 gives 12, too small; k = 2 gives 22,
				// so the digit is 5 and 2 is borrowed.
				result = sub + fromNext;
				int sub2 = 0;
				int fromNext1 = 1;
				for (int k = 1; k < 10; k++) {
					if (10 * k + first >= sub + fromNext) {
						fromNext1 = k;
						sub2 = (10 * k + first) - sub - fromNext;
						break;
					}
				}
				if (fromNext != 0) {
					additionSub = additionSub + wir_sehen_ + text + " + " + fromNext + " = " + result + " > " + first + "\n" + also_rechnen_wir_ + first + " + " + fromNext1+"0 - "+result+" = " + sub2+"\n"+wir_notieren + sub2 + _mit_uebertrag_ + fromNext1;
				} else {
					additionSub = additionSub + wir_sehen_ + text + " = " + result + " > " + first + "\n" + also_rechnen_wir_ + first + " + " + fromNext1+"0 - "+result+" = " + sub2+"\n"+wir_notieren + sub2 + _mit_uebertrag_ + fromNext1;
				}



				additionSub2 += sub2;
				summe [1] [i] = additionSub2 [0];

			// The borrow k goes into the carry row as one character, either one column left or,
			// from the first fraction digit, onto the last integer column.
			string fromNext1String = "" + fromNext1;

				if (i != 0) {
				stelle [1] [i - 1] = fromNext1String [0];
				} else {
				stelle [0] [stelle [0].Length - 1] = fromNext1String [0];
				}


			}
			erg.lehrertext.Add(additionSub);
			erg.tafeltext.Add (PrintTabelle (split, stelle, summe));

		}
		// Integer columns run down to index 1 because index 0 holds only sign characters; a
		// non-negative result leaves no borrow after the leftmost digit.
		for (int i = split [0] [0].Length - 1; i > 0; i--) {
			int[] zahl = new int[split.Length];
			for (int j = 0; j < split.Length; j++) {
				zahl [j] = (int)double.Parse ("" + split [j] [0] [i]);
			}
			int fromNext = 0;

			if (!stelle [0] [i].Equals(' ')) {
				fromNext = (int)double.Parse ("" + stelle [0] [i]);
			}
			int sub = zahl [1];
			string text = ""+zahl[1];
			string stringSub = ""+zahl[1];
			for (int j = 2; j < zahl.Length; j++) {
				text += " + " + zahl [j];
				stringSub += " - " + zahl [j];
				sub += zahl [j];
			}
			string additionSub = "";
			string additionSub2 = "";
			int result = 0;
			int first = zahl [0];
			if (first > sub + fromNext) {
				result = first - sub - fromNext;
				if (fromNext != 0) {
					additionSub = additionSub + wir_sehen_ + first + " > " + text + " + " + fromNext + "\n" + also_rechnen_wir_ + first + " - " + stringSub + " - " + fromNext + " = " + result+"\n"+wir_notieren + result;
				} else {
					additionSub = additionSub + wir_sehen_ + first + " > " + text + "\n" + also_rechnen_wir_ + first + " - " + stringSub + " = " + result+"\n"+wir_notieren + result;
				}

				additionSub2 += result ;
				summe [0] [i] = additionSub2 [0];
			} else if (first == sub + fromNext) {
				if (fromNext != 0) {
					additionSub = additionSub + wir_sehen_ + first + " = " + text + " + " + fromNext + "\n" + also_rechnen_wir_ + first + " - " + stringSub + " - " + fromNext + " = 0"+"\n"+wir_notieren + "0";
				} else {
					additionSub = additionSub + wir_sehen_ + first + " = " + text + "\n" + also_rechnen_wir_ + first + " - " + stringSub + " = 0"+"\n"+wir_notieren + "0";
				}
				summe [0] [i] = '0';
			} else {
				result = sub + fromNext;
				int sub2 = 0;
				int fromNext1 = 1;
				for (int k = 1; k < 10; k++) {
					if (10 * k + first >= sub + fromNext) {
						fromNext1 = k;
						sub2 = (10 * k + first) - sub - fromNext;
						break;
					}
				}
				if (fromNext != 0) {
					additionSub = additionSub + wir_sehen_ + text + " + " + fromNext + " = " + result + " > " + first + "\n" + also_rechnen_wir_ + first + " + " + fromNext1+"0 - "+result+" = " + sub2+"\n"+wir_notieren + sub2 + _mit_uebertrag_ + fromNext1;
				} else {
					additionSub = additionSub + wir_sehen_ + text + " = " + result + " > " + first + "\n" + also_rechnen_wir_ + first + " + " + fromNext1+"0 - "+result+" = " + sub2+"\n"+wir_notieren + sub2 + _mit_uebertrag_ + fromNext1;
				}



				additionSub2 += sub2;
				summe [0] [i] = additionSub2 [0];
				string fromNext1String = "" + fromNext1;
				stelle [0] [i - 1] = fromNext1String [0];
			}
			erg.lehrertext.Add(additionSub);
			erg.tafeltext.Add (PrintTabelle (split, stelle, summe));

		}

		erg.lehrertext.Add(ergebnis_ablesen);
		// solution is the signed result computed before the layout was built.
		erg.tafeltext.Add (PrintTabelle (split, stelle, summe)+"\n\n"+das_ergebnis_ist+"\n"+solution);
		if (Application.systemLanguage.ToString ().Equals ("German")) {
			for (int i = 0; i < erg.tafeltext.Count; i++) {
				erg.tafeltext [i] = erg.tafeltext [i].Replace ('.', ',');

			}
		}
		return erg;
	}

	/// <summary>
	/// Long multiplication for two operands. Both are written as plain digit strings without point
	/// or sign, and one partial-product row is built per digit of the second operand. The rows are
	/// summed through DezimalMehrereAddieren, and the decimal point and sign are explained
	/// afterwards from the double product.
	/// </summary>
	public static DezimalSolver DezimalMulti(Sammelobjekt sammel)
	{
		Faktor a = sammel.faktoren [0];
		Faktor b = sammel.faktoren [1];

		double aDez = a.toDezimal ();
		double bDez = b.toDezimal ();

		double solution = aDez * bDez;
		DezimalSolver erg = new DezimalSolver ();

		Debug.Log (solution);

		// Removing '.' and '-' keeps only digits, e.g. -1.2 and 0.34 become 12 and 034.
		string faStr = "" + aDez;
		string fbStr = "" + bDez;
		faStr = faStr.Replace (".", "");
		faStr = faStr.Replace ("-", "");
		fbStr = fbStr.Replace (".", "");
		fbStr = fbStr.Replace ("-", "");


		// zeilen is the width of every table row: the digits of both operands plus one cell for
		// the multiplication sign in the first row. This is also wide enough for every shifted
		// partial product.
		int zeilen = faStr.Length + fbStr.Length + 1;

		char[] erstZeile = new char[zeilen];
		for (int i = 0; i < zeilen; i++) {
			erstZeile [i] = ' ';
		}

		// One row per digit of the second operand, filled with blanks that are later read as
		// zeros.
		char[][] sol = new char[fbStr.Length][];

		for (int i = 0; i < sol.Length; i++) {
			sol [i] = new char[zeilen];
			for (int j = 0; j < zeilen; j++) {
				sol [i] [j] = ' ';
			}
		}

		erg.lehrertext.Add(ohne_komma_vorzeichen);
		erg.tafeltext.Add (berechne + "\n" + aDez +" \\cdot "+ bDez + ":\n\n\n" + TabelleMulti (faStr, fbStr, erstZeile, sol));
		// A zero product stops after the layout, so the final sign sentence only has to choose
		// between positive and negative.
		if (solution == 0) {
			erg.lehrertext.Add(ergebnis_null);
			erg.tafeltext.Add ("\n"+das_ergebnis_ist+" 0.");
			return erg;
		}

		// Digits of the second operand are processed left to right, and each row ends one column
		// further right than the one before. Example 12 · 34: row 0 holds 36 in columns 2 and 3
		// and reads as 360, row 1 holds 48 in columns 3 and 4 and reads as 48, and 360 + 48 = 408.
		for (int i = 0; i < fbStr.Length; i++) {
			int zahl1 = (int)double.Parse ("" + fbStr [i]);
			int rest = 0;
			int zahl2 = 0;
			for (int j = 0; j < zeilen; j++) {
				erstZeile [j] = ' ';
			}
			// Digits of the first operand are multiplied right to left down to index 1; index 0
			// follows after the loop because its whole product, carry included, is written out.
			// The carry from digit j is stored in erstZeile[j] and read as erstZeile[j + 1] by the
			// digit to its left, so the rightmost digit reads a cell that is blank after the
			// reset.
			for (int j = faStr.Length - 1; j > 0; j--) {
				zahl2 = (int)double.Parse ("" + faStr [j]);
				rest = 0;
				if (!erstZeile [j + 1].Equals (' ')) {
					rest = (int)double.Parse ("" + erstZeile [j + 1]);
				}
				int ergebnis = zahl1 * zahl2 + rest;
				int ergebnis2 = ergebnis % 10;
				int ergebnis1 = ergebnis / 10;
				string text = zahl1 + _mal_ + zahl2;
				if (rest != 0) {
					text += " + " + rest;
				}
				text += _ist_+ ergebnis + "\n" + wir_notieren + ergebnis2;
				if (ergebnis1 != 0) {
					text += _mit_uebertrag_ + ergebnis1;
					string ergebnis3 = "" + ergebnis1;
					erstZeile [j] = ergebnis3 [0];
				}
				string ergebnis4 = "" + ergebnis2;
				// The units digit goes to column j + 2 + i: the 2 leaves room for a two-digit
				// leading product, and i shifts the row.
				sol [i] [j + 2 + i] = ergebnis4 [0];
				erg.lehrertext.Add(text);
				erg.tafeltext.Add (TabelleMulti (faStr, fbStr, erstZeile, sol));

			}
			// The leading digit writes its full product, two digits into columns i + 1 and i + 2,
			// or one digit into column i + 2.
			zahl2 = (int)double.Parse ("" + faStr [0]);
			rest = 0;
			if (!erstZeile [1].Equals (' ')) {
				rest = (int)double.Parse ("" + erstZeile [1]);
			}
			int ergebnis5 = zahl1 * zahl2 + rest;
			string text1 = zahl1 + _mal_ + zahl2;
			if (rest != 0) {
				text1 += " + " + rest;
			}
			text1 += _ist_ + ergebnis5 +"\n"+wir_notieren + ergebnis5;
			string ergebnis6 = "" + ergebnis5;
			if (ergebnis5 > 9) {
				sol [i] [i + 1] = ergebnis6 [0];
				sol [i] [i + 2] = ergebnis6 [1];
			} else {
				sol [i] [i + 2] = ergebnis6 [0];
			}
			erg.lehrertext.Add(text1);
			erg.tafeltext.Add (TabelleMulti (faStr, fbStr, erstZeile, sol));
		}

		int sol1 = 0;
		erg.tafeltext.Add (TabelleMulti (faStr, fbStr, erstZeile, sol));
		erg.lehrertext.Add(zahlen_unterm_strich_addieren);

		// The partial products become new operands. Each row is read with blanks as zeros, and
		// sol1 sums them into the product of the digit strings, the answer before the decimal
		// point is placed.
		Sammelobjekt sammel2 = new Sammelobjekt ();

		sammel2.faktoren = new Faktor[sol.Length];

		for (int i = 0; i < sol.Length; i++) {
			string s = new string (sol [i]);

			s = s.Replace (" ", "0");
			int teilprodukt = (int)double.Parse (s);
			sol1 += teilprodukt;
			sammel2.bFaktoren++;
			sammel2.faktoren[i] = new Faktor(teilprodukt);
		}

		// A one-digit second operand yields a single row that already is the product, so no
		// addition walkthrough is appended.
		if (sammel2.bFaktoren > 1) {
			DezimalSolver sol2 = DezimalMehrereAddieren (sammel2);
			erg.tafeltext.AddRange (sol2.tafeltext);
			erg.lehrertext.AddRange (sol2.lehrertext);	
		}

		// If either operand has a fraction, sol1 is shown next to the absolute double product to
		// show where the point goes: 1.2 · 0.3 gives 12 · 03 = 36, which becomes 0.36.
		if (aDez != (int)aDez || bDez != (int)bDez) {
			erg.lehrertext.Add(so_viele_kommastellen);
			erg.tafeltext.Add("\n\n" + sol1 +" \\Rightarrow "+System.Math.Abs( solution));
		}
		erg.tafeltext.Add("\n"+das_ergebnis_ist+"\n"+solution);
		// Zero was handled earlier, so any value that is not positive here is negative.
		if (solution > 0) {
			erg.lehrertext.Add(ergebnis_positiv);
		} else {
			erg.lehrertext.Add(ergebnis_negativ);
		}


		if (Application.systemLanguage.ToString ().Equals ("German")) {
			for (int i = 0; i < erg.tafeltext.Count; i++) {
				erg.tafeltext [i] = erg.tafeltext [i].Replace ('.', ',');

			}
		}
		return erg;
	}

	/// <summary>
	/// Long division continued into decimal places. A decimal divisor is first made whole by a
	/// power of ten, and signs are set aside. The dividend string is then read left to right: the
	/// first prefix the divisor fits into gives the first quotient digit. The loop then subtracts,
	/// brings down the next digit (or a 0 after the point) and appends quotient digits, while
	/// history keeps the product and remainder rows for TabelleDivi.
	/// </summary>
	public static DezimalSolver DezimalDivi(Sammelobjekt sammel)
	{
		Faktor a = sammel.faktoren [0];
		Faktor b = sammel.faktoren [1];

		double aDez = a.toDezimal ();
		double bDez = b.toDezimal ();

		double solution = aDez / bDez;
		DezimalSolver erg = new DezimalSolver ();

		Debug.Log (solution);
		string faStr = "" + aDez;
		string fbStr = ""+bDez;

		string d1Str = "" + aDez;
		string d2Str = ""+ bDez;

		// Division by zero shows only the task and the message.
		if (bDez == 0) {
			erg.tafeltext.Add(berechne + "\n" + faStr + " : " + fbStr );
			erg.lehrertext.Add(division_durch_null);
			return erg;
		}

		// Finds the smallest i for which 10^i times the divisor is whole and scales both operands
		// by 10^i, e.g. 7.5 : 0.25 becomes 750 : 25 with a factor of 100. places first holds the
		// exponent and then the factor.
		if (bDez != (int)bDez) {
			int places = 0;
			for (int i = 1; i < fbStr.Length; i++) {
				if (System.Math.Pow (10, i) * bDez == (int)(System.Math.Pow (10, i) * bDez)) {
					places = i;
					break;
				}
			}
			places = (int)System.Math.Pow (10, places);
			aDez *= places;
			bDez *= places;

			d1Str = "" + aDez;
			d2Str = "" + bDez;

			erg.tafeltext.Add(berechne + "\n" + faStr + " : " + fbStr + "\n\n\n" + faStr + " \\cdot " + places + " = " + d1Str + "\n" + fbStr + " \\cdot " + places + " = " + d2Str);
			erg.lehrertext.Add(wir_multi_mit_ + places + ". " + kein_komma_mehr);
		}

		// The signs are saved after scaling, so only magnitudes enter the digit steps while the
		// closing sign sentence can still use them.
		double vzBMerker = bDez;
		double vzAMerker = aDez;

		bDez = System.Math.Abs (bDez);
		aDez = System.Math.Abs (aDez);

		d1Str = "" + aDez;
		d2Str = "" + bDez;

		string sol = "";
		string comments = "";
		if (vzAMerker < 0 || vzBMerker < 0) {
			comments += wir_ignorieren_vorzeichen+"\n";
		}
		List<string> history = new List<string>();
		string actual="";
		int start = 0;
		int goodDividend = 0;
		int sub = 0;
		int subSolution = 0;
		int rest = 0;
		// Grows the prefix actual one character at a time while the divisor does not fit,
		// collecting one line per try. It stops at the first prefix that fits, at the last
		// character, or just before a '.', so the prefix never contains the point. Example 84 : 4:
		// the prefix 8 already fits, so the first quotient digit is 2.
		for (int i = 0; i < d1Str.Length; i++) {
			actual += d1Str [i];
			int akt = (int)double.Parse (actual);
			if (akt < bDez && i < d1Str.Length - 1 && !d1Str [i + 1].Equals ('.')) {
				comments += d2Str + _passt_nicht_in_die_+actual+".\n";
			}else{
				subSolution = akt / (int)bDez;
				sol += subSolution;
				// The first history row is the product to subtract. From here on, even-indexed
				// rows are products and odd-indexed rows are remainders, which TabelleDivi uses
				// for its formatting.
				history.Add("" + (subSolution*bDez));
				comments += bDez+_passt_+subSolution+mal_in_die+akt+".\n"+bDez+_mal_+subSolution+_ist_+(subSolution*bDez)+".";
				erg.lehrertext.Add(comments);
				erg.tafeltext.Add (TabelleDivi (d1Str,d2Str,sol,history));
				start = i;
				goodDividend = akt;
				sub = subSolution * (int)bDez;
				rest = goodDividend - sub;
				break;
			}
		}
		//start at last place of goodDividend
		for (int i = start; i < d1Str.Length; i++) {
			// Each pass shows goodDividend - sub and right-aligns the remainder under the last
			// history row with spaces. It then brings digits down until the divisor fits again;
			// start marks the last dividend character used.
			erg.lehrertext.Add(goodDividend+" - "+sub+" = "+rest+".");
			string rest2 = ""+rest;
			string rest3 = "";
			for (int j = 0; j < history[history.Count-1].Length-rest2.Length;j++){
				rest3+=" ";
			}
			rest3+= rest2;
			history.Add(rest3);
			erg.tafeltext.Add (TabelleDivi (d1Str,d2Str,sol,history));
			int nextDividend = rest;
			start = i;
			int safety = 0;
			// The first pass only brings down the digit after a subtraction; from the second pass
			// on, a divisor that still does not fit adds a 0 to the quotient. safety caps the loop
			// at 10000 passes and logs once at 100.
			while(nextDividend < bDez && safety < 10000) {
				safety++;
				if (safety == 100) {
					Debug.Log ("Verkackt");
				}
				start++;
				// A zero remainder with no dividend characters left means the division is
				// finished.
				if ((nextDividend == 0) && start >= d1Str.Length) {
					break;
				}
				if (safety>1) {
					erg.tafeltext.Add (TabelleDivi (d1Str,d2Str,sol,history));
					erg.lehrertext.Add(nextDividend+_passt_nicht_in_die_+bDez+".");
					sol += "0";
				}
				// Past the end of the dividend, a point is added to the quotient once and a 0 is
				// appended to the last history row, multiplying the working number by 10.
				if (start >= d1Str.Length) {
					if (!sol.Contains (".")) {
						erg.lehrertext.Add (setze_ein_komma+"\n"+wir_holen_eine_null_runter);
						sol += ".";
					} else {
						erg.lehrertext.Add (wir_holen_eine_null_runter);
					}
					history [history.Count - 1] += "0";
					erg.tafeltext.Add (TabelleDivi (d1Str,d2Str,sol,history));
					nextDividend *= 10;
				} else {
					// A '.' in the dividend places the quotient's point and is skipped before the
					// next digit is brought down.
					if (d1Str [start].Equals ('.')) {
						erg.lehrertext.Add (setze_ein_komma);
						sol += ".";
						erg.tafeltext.Add (TabelleDivi (d1Str,d2Str,sol,history));
						start++;
					}
					erg.lehrertext.Add(wir_holen_die_ + d1Str [start] + _runterp);
					history [history.Count - 1] += "" + d1Str [start];
					erg.tafeltext.Add (TabelleDivi (d1Str,d2Str,sol,history));
					nextDividend = nextDividend * 10 + (int)double.Parse ("" + d1Str [start]);
				}
			}
			if ((start >= d1Str.Length) && (nextDividend == 0)) {
				break;
			}
			// Next quotient digit and its product, right-aligned to the last history row.
			// Continuing 84 : 4: 8 - 8 = 0, the 4 is brought down, and 4 fits once, so the
			// quotient becomes 21.
			subSolution = nextDividend / (int)bDez;
			sol += subSolution;
			sub = subSolution * (int)bDez;
			comments = bDez + _passt_ + subSolution + mal_in_die + nextDividend + ".\n" + bDez + _mal_ + subSolution + _ist_ + sub+".";
			string subText = "" + sub;
			string subZeile = "";
			for (int j = 0; j < history [history.Count - 1].Length-subText.Length;j++){
				subZeile+=" ";
			}
			subZeile+=sub;
			history.Add(subZeile);
			erg.lehrertext.Add(comments);
			erg.tafeltext.Add (TabelleDivi (d1Str,d2Str,sol,history));
			// Setting i to start - 1 lets the for loop's increment resume at the last character
			// brought down.
			i = start-1;
			goodDividend = nextDividend;
			// From here subSolution holds the subtracted product rather than the quotient digit,
			// and the remainder line after the loop prints it as such.
			subSolution = sub;
			rest = goodDividend - subSolution;
		}
		// If the quotient string does not yet equal the absolute double result, up to three more
		// digits are produced by bringing down zeros, stopping early once the remainder is 0.
		if (double.Parse(sol) != System.Math.Abs(solution)) {
			for (int last = 0; last < 3; last++) {
				erg.lehrertext.Add (goodDividend + " - " + subSolution + " = " + rest + ".");
				string rest2 = "" + rest;
				string rest3 = "";
				for (int j = 0; j < history [history.Count - 1].Length - rest2.Length; j++) {
					rest3 += " ";
				}
				rest3 += rest2;
				history.Add (rest3);
				erg.tafeltext.Add (TabelleDivi (d1Str, d2Str, sol, history));
				//Weitere Stellen
				if (rest == 0) {
					// A zero remainder means the quotient is exact.
					break;
				}
				int nextDividend = rest;
				int safety = 0;
				// Every digit brought down here is a 0, and from the second pass on, a 0 also goes
				// into the quotient.
				while (nextDividend < bDez && safety < 10000) {
					safety++;
					if (safety>1) {
						erg.tafeltext.Add (TabelleDivi (d1Str,d2Str,sol,history));
						erg.lehrertext.Add(nextDividend+_passt_nicht_in_die_+bDez+".");
						sol += "0";
					}
					erg.lehrertext.Add (wir_holen_eine_null_runter); 
					history [history.Count - 1] += "0";
					erg.tafeltext.Add (TabelleDivi (d1Str,d2Str,sol,history));
					nextDividend *= 10;
				}
				subSolution = nextDividend / (int)bDez;
				sol += subSolution;
				sub = subSolution * (int)bDez;
				comments = bDez + _passt_ + subSolution + mal_in_die + nextDividend + ".\n" + bDez + _mal_ + subSolution + _ist_ + sub+".";
				string subText = "" + sub;
				string subZeile = "";
				for (int j = 0; j < history [history.Count - 1].Length - subText.Length; j++) {
					subZeile += " ";
				}
				subZeile += sub;
				history.Add (subZeile);
				erg.lehrertext.Add (comments);
				erg.tafeltext.Add (TabelleDivi (d1Str,d2Str, sol, history));
				goodDividend = nextDividend;
				subSolution = sub;
				rest = goodDividend - subSolution;
			}
		}

		// The final value is the double quotient. The sign sentence uses the saved signs, and
		// non-negative operands get the plain reading sentence instead.
		erg.tafeltext.Add(das_ergebnis_ist+"\n"+solution);
		if (vzAMerker < 0 && vzBMerker < 0) {
			erg.lehrertext.Add(ergebnis_positiv);
		} else if (vzAMerker < 0 || vzBMerker < 0) {
			erg.lehrertext.Add(ergebnis_negativ);
		} else {
			erg.lehrertext.Add(ergebnis_lesen);
		}


		if (Application.systemLanguage.ToString ().Equals ("German")) {
			for (int i = 0; i < erg.tafeltext.Count; i++) {
				erg.tafeltext [i] = erg.tafeltext [i].Replace ('.', ',');

			}
		}
		return erg;
	}

	/// <summary>
	/// Integer long division with remainder. It shares the scaling, sign handling and first-digit
	/// search with DezimalDivi, but stops as soon as the dividend characters run out, adding
	/// neither a point nor further digits.
	/// </summary>
	public static DezimalSolver DiviMitRest(Sammelobjekt sammel)
	{
		Faktor a = sammel.faktoren [0];
		Faktor b = sammel.faktoren [1];

		double solution = a.toDezimal()/b.toDezimal();
		DezimalSolver erg = new DezimalSolver ();

		double aDez = a.toDezimal ();
		double bDez = b.toDezimal ();

		string faStr = "" + aDez;
		string fbStr = ""+bDez;

		string d1Str = "" + aDez;
		string d2Str = ""+ bDez;

		if (bDez == 0) {
			erg.tafeltext.Add(berechne + "\n" + faStr + " : " + fbStr );
			erg.lehrertext.Add(division_durch_null);
			return erg;
		}

		if (bDez != (int)bDez) {
			int places = 0;
			for (int i = 1; i < fbStr.Length; i++) {
				if (System.Math.Pow (10, i) * bDez == (int)(System.Math.Pow (10, i) * bDez)) {
					places = i;
					break;
				}
			}
			places = (int)System.Math.Pow (10, places);
			aDez *= places;
			bDez *= places;

			d1Str = "" + aDez;
			d2Str = "" + bDez;

			erg.tafeltext.Add(berechne + "\n" + faStr + " : " + fbStr + "\n\n\n" + faStr + " \\cdot " + places + " = " + d1Str + "\n" + fbStr + " \\cdot " + places + " = " + d2Str);
			erg.lehrertext.Add(wir_multi_mit_ + places + ". " + kein_komma_mehr);
		}

		double vzBMerker = bDez;
		double vzAMerker = aDez;

		bDez = System.Math.Abs (bDez);
		aDez = System.Math.Abs (aDez);

		d1Str = "" + aDez;
		d2Str = "" + bDez;

		string sol = "";
		string comments = "";
		if (vzAMerker < 0 || vzBMerker < 0) {
			comments += wir_ignorieren_vorzeichen+"\n";
		}
		List<string> history = new List<string>();
		string actual="";
		int start = 0;
		int goodDividend = 0;
		int sub = 0;
		int subSolution = 0;
		int rest = 0;
		for (int i = 0; i < d1Str.Length; i++) {
			actual += d1Str [i];
			int akt = (int)double.Parse (actual);
			if (akt < bDez && i < d1Str.Length - 1 && !d1Str [i + 1].Equals ('.')) {
				comments += d2Str + _passt_nicht_in_die_+actual+".\n";
			}else{
				subSolution = akt / (int)bDez;
				sol += subSolution;
				history.Add("" + (subSolution*bDez));
				comments += bDez+_passt_+subSolution+mal_in_die+akt+".\n"+bDez+_mal_+subSolution+_ist_+(subSolution*bDez)+".";
				erg.lehrertext.Add(comments);
				erg.tafeltext.Add (TabelleDivi (d1Str,d2Str,sol,history));
				start = i;
				goodDividend = akt;
				sub = subSolution * (int)bDez;
				rest = goodDividend - sub;
				break;
			}
		}
		//start at last place of goodDividend
		for (int i = start; i < d1Str.Length; i++) {
			erg.lehrertext.Add(goodDividend+" - "+sub+" = "+rest+".");
			string rest2 = ""+rest;
			string rest3 = "";
			for (int j = 0; j < history[history.Count-1].Length-rest2.Length;j++){
				rest3+=" ";
			}
			rest3+= rest2;
			history.Add(rest3);
			erg.tafeltext.Add (TabelleDivi (d1Str,d2Str,sol,history));
			int nextDividend = rest;
			start = i;
			int safety = 0;
			while(nextDividend < bDez && safety < 10000) {
				safety++;
				if (safety == 100) {
					Debug.Log ("Verkackt");
				}
				start++;
				if ((nextDividend == 0) && start >= d1Str.Length) {
					break;
				}
				if (safety>1) {
					erg.tafeltext.Add (TabelleDivi (d1Str,d2Str,sol,history));
					erg.lehrertext.Add(nextDividend+_passt_nicht_in_die_+bDez+".");
					sol += "0";
				}
				// Running out of dividend characters ends the bring-down loop instead of appending
				// zeros.
				if (start >= d1Str.Length) {
					break;
				}
				erg.lehrertext.Add(wir_holen_die_ + d1Str [start] + _runterp);
				history [history.Count - 1] += "" + d1Str [start];
				erg.tafeltext.Add (TabelleDivi (d1Str,d2Str,sol,history));
				nextDividend = nextDividend * 10 + (int)double.Parse ("" + d1Str [start]);
			}
			if (start >= d1Str.Length) {
				break;
			}
			subSolution = nextDividend / (int)bDez;
			sol += subSolution;
			sub = subSolution * (int)bDez;
			comments = bDez + _passt_ + subSolution + mal_in_die + nextDividend + ".\n" + bDez + _mal_ + subSolution + _ist_ + sub+".";
			string subText = "" + sub;
			string subZeile = "";
			for (int j = 0; j < history [history.Count - 1].Length-subText.Length;j++){
				subZeile+=" ";
			}
			subZeile+=sub;
			history.Add(subZeile);
			erg.lehrertext.Add(comments);
			erg.tafeltext.Add (TabelleDivi (d1Str,d2Str,sol,history));
			i = start-1;
			goodDividend = nextDividend;
			subSolution = sub;
			rest = goodDividend - subSolution;
		}
		// The stated result comes from C# integer division and remainder of the signed, scaled
		// values, not from the digit steps. The remainder takes the dividend's sign, so -17 : 5
		// gives -3 with remainder -2.
		int solution1 = (int)vzAMerker / (int)vzBMerker;
		int rest1 = (int)vzAMerker % (int)vzBMerker;
		erg.tafeltext.Add(das_ergebnis_ist + "\n"+solution1+ _mit_Rest_ + rest1);
		erg.lehrertext.Add (ergebnis_lesen);


		if (Application.systemLanguage.ToString ().Equals ("German")) {
			for (int i = 0; i < erg.tafeltext.Count; i++) {
				erg.tafeltext [i] = erg.tafeltext [i].Replace ('.', ',');

			}
		}
		return erg;
	}

	/// <summary>
	/// Renders the long-division board. The first row holds the dividend characters, a ':' cell,
	/// the divisor characters, and one cell with '= ' followed by the whole quotient string. Each
	/// history row follows, with cells joined by &amp; and rows by |.
	/// </summary>
	private static string TabelleDivi(string s1, string s2, string erg, List<string> s)
	{
		string text = @"\matrix{";
		for (int i = 0; i < s1.Length; i++) {
			text = text + s1 [i] + "&";
		}
		text = text + " : &";
		for (int i = 0; i < s2.Length-1; i++) {
			text = text + s2 [i] + "&";
		}
		text = text + s2 [s2.Length - 1] + " = &" + erg + "|";
		for (int i = 0; i < s.Count; i++) {
			for (int j = 0; j < s [i].Length-1; j++) {
				if (i % 2 == 0 ) {
					if (!s [i] [j].Equals (' ')) {
						text = text + @"\unot{" + s [i] [j] + "}&";
					} else {
						text = text + s [i] [j] + "&";
					}
				} else {
					text = text + s [i] [j] + "&";
				}
			}
			if (i < s.Count - 1) {
				if (i % 2 == 0) {
					if (!s [i] [s [i].Length - 1].Equals (' ')) {
						text = text+ @"\unot{" + s [i] [s [i].Length - 1] + "}|";
					} else {
						text = text + s [i] [s [i].Length - 1] + "|";
					}
				} else {
					text = text + s [i] [s [i].Length - 1] + "|";
				}
			} else {
				if (i % 2 == 0) {
					text = text + @"\unot{" + s [i] [s [i].Length - 1] + "}}";
				} else {
					text = text + s [i] [s [i].Length - 1] + "}";
				}
			}
		}
		return text;
	}

	private static string PrintTabelle(string[][] s, char[][] s3, char[][] s4)
	{
		// Without a fraction part, the last-character indexing below would index an empty string,
		// so the layout without a point column is used instead.
		if (s [0] [1].Length == 0) {
			return PrintTabelleOhneKomma (s, s3, s4);
		}
		string text = @"\matrix{";
		for (int i = 0; i < s.Length; i++) {
			for (int j = 0; j < s [i] [0].Length; j++) {
				text = text + s [i] [0] [j] + "&";
			}
			text = text + ".&";
			for (int j = 0; j < s [i] [1].Length -1; j++) {
				text = text + s [i] [1] [j] + "&";
			}
			text = text + s [i] [1] [s [i] [1].Length - 1] + "|";
		}
		for (int i = 0; i < s3 [0].Length; i++) {
			text = text + @"\unot{" + s3 [0] [i] + "}&";
		}
		text = text + @"\unot{ }&";
		for (int i = 0; i < s3 [1].Length - 1; i++) {
			text = text + @"\unot{" + s3 [1] [i] + "}&";
		}
		text = text + @"\unot{" + s3 [1] [s3 [1].Length - 1] + "}|";
		for (int i = 0; i < s4 [0].Length; i++) {
			text = text + s4 [0] [i] + "&";
		}
		text = text + ".&";
		for (int i = 0; i < s4 [1].Length -1; i++) {
			text = text + s4 [1] [i] + "&";
		}
		text = text + s4 [1] [s4 [1].Length - 1] + "}";
		return text;
	}

	/// <summary>
	/// Same rows as PrintTabelle using integer parts only; each row's last cell ends with | instead
	/// of &amp;, and the last row closes the matrix.
	/// </summary>
	private static string PrintTabelleOhneKomma(string[][] s, char[][] s3, char[][] s4)
	{
		string text = @"\matrix{";
		for (int i = 0; i < s.Length; i++) {
			for (int j = 0; j < s [i] [0].Length-1 ; j++) {
				text = text + s [i] [0] [j] + "&";
			}
			text = text + s [i] [0] [s [i] [0].Length-1] + "|";
		}
		for (int i = 0; i < s3 [0].Length-1; i++) {
			text = text + @"\unot{" + s3 [0] [i] + "}&";
		}
		text = text + @"\unot{" + s3 [0] [s3[0].Length-1] + "}|";
		for (int i = 0; i < s4 [0].Length-1; i++) {
			text = text + s4 [0] [i] + "&";
		}
		text = text + s4 [0] [s4 [0].Length-1] + "}";
		return text;
	}

	private static string PrintTabelleKlein(string[] s1, string[] s2, char[][] s3, char[][] s4)
	{
		// An empty fraction part switches to the layout without a point column, for the same
		// reason as in PrintTabelle.
		if (s1 [1].Length == 0) {
			return PrintTabelleKleinOhneKomma (s1, s2, s3, s4);
		}
		string text = @"\matrix{";
		for (int i = 0; i < s1[0].Length; i++) {
			text = text + s1 [0] [i] + "&";
		}
		text = text + ".&";
		for (int i = 0; i < s1[1].Length -1; i++) {
			text = text + s1 [1] [i] + "&";
		}
		text = text + s1 [1] [s1[1].Length-1] + "|";
		for (int i = 0; i < s2[0].Length; i++) {
			text = text + s2 [0] [i] + "&";
		}
		text = text + ".&";
		for (int i = 0; i < s2[1].Length -1; i++) {
			text = text + s2 [1] [i] + "&";
		}
		text = text + s2 [1] [s2[1].Length-1] + "|";
		for (int i = 0; i < s3[0].Length; i++) {
			text = text + @"\unot{" + s3 [0] [i] + "}&";
		}
		text = text + @"\unot{ }&";
		for (int i = 0; i < s3[1].Length-1; i++) {
			text = text + @"\unot{" + s3 [1] [i] + "}&";
		}
		text = text + @"\unot{" + s3 [1] [s3[1].Length - 1] + "}|";
		for (int i = 0; i < s4[0].Length; i++) {
			text = text + s4 [0] [i] + "&";
		}
		text = text + ".&";
		for (int i = 0; i < s4[1].Length-1; i++) {
			text = text + s4 [1] [i] + "&";
		}
		text = text + s4 [1] [s4[1].Length - 1] + "}";
		return text;
	}

	private static string PrintTabelleKleinOhneKomma(string[] s1, string[] s2, char[][] s3, char[][] s4)
	{
		string text = @"\matrix{";
		for (int i = 0; i < s1[0].Length-1; i++) {
			text = text + s1 [0] [i] + "&";
		}
		text = text + s1 [0] [s1[0].Length-1] + "|";
		for (int i = 0; i < s2[0].Length-1; i++) {
			text = text + s2 [0] [i] + "&";
		}
		text = text + s2 [0] [s2[0].Length-1] + "|";
		for (int i = 0; i < s3[0].Length-1; i++) {
			text = text + @"\unot{" + s3 [0] [i] + "}&";
		}
		text = text + @"\unot{" + s3 [0] [s3[0].Length - 1] + "}|";
		for (int i = 0; i < s4[0].Length-1; i++) {
			text = text + s4 [0] [i] + "&";
		}
		text = text + s4 [0] [s4[0].Length - 1] + "}";
		return text;
	}

	private static string TabelleMulti(string s1, string s2, char[] s3, char[][] s)
	{
		string text = @"\matrix{";
		for (int i = 0; i < s1.Length; i++) {
			text = text + s1 [i] + "&";
		}
		text = text + " \\cdot &";
		for (int i = 0; i < s2.Length-1; i++) {
			text = text + s2 [i] + "&";
		}
		text = text + s2 [s2.Length - 1] + "|";
		for (int i = 0; i < s3.Length-1; i++) {
			text = text + @"\unot{" + s3 [i] + "}&";
		}
		text = text + @"\unot{" + s3 [s3.Length - 1] + "}|";
		for (int i = 0; i < s.Length; i++) {
			for (int j = 0; j < s [i].Length-1; j++) {
				text = text + s [i] [j] + "&";
			}
			if (i < s.Length - 1) {
				text = text + s [i] [s [i].Length - 1] + "|";
			} else {
				text = text + s [i] [s [i].Length - 1] + "}";
			}
		}
		return text;
	}


	/// <summary>
	/// Switches the shared texts to English when the system language is not German; it never sets
	/// the German texts back, so after a switch every later instance uses English.
	/// </summary>
	private static void SetSprache(){
		if (!Application.systemLanguage.ToString ().Equals ("German")) {
			SetEnglisch ();
			return;
		}
	}

	/// <summary>
	/// Overwrites the German static texts with English ones under the same field names. The pieces
	/// are concatenated in the same order as in German, so the sentence structure follows the
	/// German assembly.
	/// </summary>
	private static void SetEnglisch(){
		berechne = "Calculate";
		schreibe_komma_uebereinander_addition = "We write the two numbers on top of each other in such a way that the two decimal points are one on top of each other. Next we will add the digits of the two numbers in columns." ;
		schreibe_alle_komma_uebereinander_addition = "We write all numbers on top of each other in such a way that the decimal points are one on top of each other. Next we will add the digits of all numbers in columns.";
		schreibe_zahlen_uebereinander_addition = "We write the two numbers on top of each other. Next we will add the digits of the two numbers in columns." ;
		schreibe_alle_zahlen_uebereinander_addition = "We write all numbers on top of each other. Next we will add the digits of all numbers in columns.";
		wir_notieren = "We write down ";
		_mit_uebertrag_1 = " and we carry 1";
		_mit_uebertrag_ = " and we carry ";
		das_ergebnis_ist = "The result is";
		ergebnis_ablesen = "We can now read the result in the last line.";
		schreibe_komma_uebereinander_subtrahieren = "We write the two numbers on top of each other in such a way that the two decimal points are one on top of each other. Next we will substract the digits of the two numbers in columns." ;
		schreibe_alle_komma_uebereinander_subtrahieren = "We write all numbers on top of each other in such a way that the decimal points are one on top of each other. Next we will substract the digits of all numbers in columns.";
		schreibe_zahlen_uebereinander_subtrahieren = "We write the two numbers on top of each other. Next we will substract the digits of the two numbers in columns.";
		schreibe_alle_zahlen_uebereinander_subtrahieren = "We write all numbers on top of each other. Next we will substract the digits of all numbers in columns.";
		schriftliche_subtraktion_nicht_moeglich_pos = "A multi-digit substraction is not possible because the two numbers are positive and the result is negative.";
		schriftliche_subtraktion_nicht_moeglich_neg = "A multi-digit substraction is not possible because the two numbers are negative and the result is positive.";
		wir_sehen_ = "we can see: ";
		also_rechnen_wir_ = "So we calculate ";
		schriftliche_subtraktion_mehrere_nicht_moeglich = "A multi-digit substraction is not possible because the result is negative.";
		schriftlich_mehrere_negativ_nicht_moeglich = "A multi-digit calculation is not possible because one of the numbers is negative.";

		_mal_ = " times ";
		_ist_ = " is ";
		ohne_komma_vorzeichen = "We write both numbers as shown above without a decimal point or sign.";
		zahlen_unterm_strich_addieren = "Now we have to add the numbers below the line.";
		so_viele_kommastellen = "Our result has as many decimal points as our two numbers from the task put together have decimal points.";
		ergebnis_null = "Our result is 0, because at least one of the two numbers is 0.";
		ergebnis_positiv = "Our result is positive, because the two numbers from the task are either both positive or both negative.";
		ergebnis_negativ = "Our result is negative, because one of the two numbers from the task is positive and the other one is negative.";


		wir_multi_mit_ = "We multiply both numbers by ";
		kein_komma_mehr = "This causes that our second number has no longer a decimal point.";
		division_durch_null = "A division by 0 is not possible.";
		wir_ignorieren_vorzeichen = "We ignore the signs of the numbers for now.";
		_passt_nicht_in_die_ = " does not fit into ";
		_passt_ = " fits ";
		mal_in_die = " times into ";
		setze_ein_komma = "We place a decimal point in the result.";
		wir_holen_eine_null_runter = "We're taking down an O.";
		wir_holen_die_ = "We're takin the ";
		_runterp = " down.";
		ergebnis_lesen = "Now we can see the result.";
		_mit_Rest_ = " with remainder ";

	}
}
