/*
 * Builds step-by-step worked solutions for fraction exercises: greatest common divisor, least
 * common multiple, reducing, the four basic operations, and conversion between decimals and
 * fractions. Each public static method reads its numbers from a Sammelobjekt, creates a fresh
 * BruchSolver and fills its board lines (tafeltext, LaTeX-style markup) and teacher lines
 * (lehrertext); by the end of every method both lists hold the same number of entries. Compound
 * tasks reuse simpler ones by appending their lists: Dividieren feeds Multiplizieren, the
 * arithmetic methods feed Kuerzen, Kuerzen can fall back on GgtBerechnen, and KgvBerechnen uses
 * GgtBerechnen for its explanation. All wording comes from static strings that the constructor
 * switches to English when the system language is not German.
 */
using System.Collections.Generic;
using System;


using UnityEngine;

/// <summary>
/// The instance only carries the two text lists; all work happens in the static factory methods,
/// which return a filled solver.
/// </summary>
public class BruchSolver : Solver
{
	/**
	 * Die Strings für den Tafeltext und den Lehrertext die im Deutschen sind.
	 * */
	public static string Berechne_Ggt = "Berechne den größten\ngemeinsamen Teiler von";
	public static string Wir_teilen = "Wir werden Zahlen suchen, die durch unsere beiden Zahlen teilbar sind und merken uns diese.";
	public static string Der_ggT_ist_ = "Der größte gemeinsame\nTeiler ist ";
	public static string Nun_keine_Zahlen_mehr = "Nun gibt es keine Zahlen mehr, die durch unsere beiden Zahlen teilbar sind. Der größte gemeinsame Teiler ist dann das Produkt unserer gemerkten Zahlen.";
	public static string Einzige_gemeinsame_Teiler = "Der einzige gemeinsame Teiler unserer beiden Zahlen ist 1. Also ist das der größte gemeinsame Teiler.";
	public static string ggT_ist_1 = "Der größte gemeinsame\nTeiler ist 1.";
	
	public static string Berechne_Kgv = "Berechne das kleinste\ngemeinsame Vielfache von";
	public static string Berechne_zuerst_ggT = "Wir berechnen zunächst den größten gemeinsamen Teiler dieser beiden Zahlen.";
	public static string Das_Kgv_ist = "Das kleinste gemeinsame\nVielfache ist";
	public static string Mit_dem_Ggt = "Mit dem größten gemeinsamen Teiler lässt sich das kleinste gemeinsame Vielfache leicht ausrechnen.";
	
	
	public static string Kuerze_den_Bruch = "Kürze den Bruch";
	public static string Finde_Zahlen = "Wir finden Zahlen, die durch den Zähler und durch den Nenner teilbar sind und teilen den Bruch durch diese Zahlen.";
	/// <summary>
	/// Ends with a space because Kuerzen appends the divisor and a period directly after it.
	/// </summary>
	public static string Teile_zaehler_und_nenner_durch_ = "Teile den Zähler und den Nenner durch ";
	public static string Berechne_zuerst_ggt_von_nenner_und_zaehler = "Wir berechnen zunächst den größten gemeinsamen Teiler von Nenner und Zähler.";
	public static string Der_gekuerzte_Bruch_ist = "Der gekürzte Bruch ist";
	public static string Nun_ist_gekuerzt = "Nun ist der Bruch gekürzt.";
	public static string ist_schon_gekuerzt = "Der Bruch ist schon gekürzt.";
	public static string Den_gekurzten_erhaelt_man = "Den gekürzten Bruch erhählt man indem man den Zähler und den Nenner durch den größten gemeinsamen Teiler teilt.";
	
	public static string Berechne_ = "Berechne ";
	
	public static string Auf_gleichen_Nenner_bringen = "Wir multiplizieren den ersten Bruch mit dem Nenner des zweiten Bruchs und den zweiten Bruch mit dem Nenner des ersten Bruchs.";
	public static string Addiere_nun_Zaehler = "Wir addieren nun die beiden Zähler. Anschließend kann man das Ergebnis noch kürzen.";
	public static string Subtrahiere_nun_Zaehler = "Wir berechnen nun die Differenz der beiden Zähler. Anschließend kann man das Ergebnis noch kürzen.";
	
	public static string Mult_Zaehler_und_Nenner = "Wir multiplizieren die beiden Zähler miteinander und die beiden Nenner. Anschließend kann man den Bruch noch kürzen.";
	
	public static string Vertausche_Zaehler_und_Nenner = "Wir vertauschen beim zweiten Bruch Zähler und Nenner und multiplizieren dann beide Brüche.";
	
	public static string wandle_in_bruch = "Wandle die folgende Dezimalzahl\nin einen Bruch um:";
	public static string anzahl_stellen_hinter_komma = "Die Anzahl der Stellen\nhinter dem Komma sind:";
	public static string zaehle_stellen_hinter_komma = "Wir müssen die Anzahl der Stellen hinter dem Komma zählen. Das heißt, wir müssen zählen wie viele Ziffern bei unserer Zahl hinter dem Komma stehen.";
	public static string Der_bruch_ist = "Das Ergebnis ist der Bruch";
	public static string als_zaehler_nehmen_wir = "Jetzt können wir den Bruch hinschreiben. In den Zähler schreiben wir unsere Dezimalzahl ohne Komma und in den Nenner eine 1 mit so vielen Nullen hinten dran wie die Zahl Stellen hinter dem Komma hat.";
	
	public static string wandle_in_dezimal = "Wandle den folgenden Bruch\nin eine Dezimalzahl um:";
	public static string bruch_zu_zehnerpotenz = "Wir müssen den Bruch so erweitern, dass wir eine Zehnerpotenz im Nenner stehen haben, also z.B. 10, 100, oder 1000. Dazu lösen wir diese Gleichung.";
	public static string Loese = "Löse";
	public static string nach_x_aufloesen = "Wir lösen nach x auf.";
	public static string jetzt_bruch_erweitern = "Jetzt können wir den Bruch erweitern.";
	public static string dezimalzahl_fertig = "Unsere Dezimalzahl ist die Zahl, die im Zähler steht. Wir müssen aber noch das Komma setzen. Wir zählen von hinten so viele Ziffern wie unser Nenner Nullen hat und setzen dort das Komma hin.";
	public static string die_dezimalzahl_ist = "Die Dezimalzahl ist";
	
	/// <summary>
	/// Every factory method constructs its solver before it reads any text field, so the language
	/// switch in SetSprache is already in effect when the strings are used.
	/// </summary>
	public BruchSolver ()
	{
		SetSprache();
		tafeltext = new List<string>();
		lehrertext = new List<string>();
	}
	/// <summary>
	/// Converts the first factor to a fraction over a power of ten, e.g. 0.25 becomes 25/100; the
	/// result is not reduced.
	/// </summary>
	public static BruchSolver DezimalZuBruch(Sammelobjekt sammel){
		Faktor zahl = sammel.faktoren[0];
		float zahlAlsFloat = (float)zahl.toDezimal();
		
		BruchSolver solver = new BruchSolver ();
		
		// The invariant culture guarantees '.' as separator, which IndexOf relies on: "0.25" gives
		// index 1, so 4 - 1 - 1 = 2 digits after the point; without a point the count is 0.
		string z = zahlAlsFloat.ToString(System.Globalization.CultureInfo.InvariantCulture);
		int index = z.IndexOf('.');
		int anzahlHinterKomma = index < 0 ? 0 : z.Length - index - 1;
		
		// Dropping the point leaves the digits as the numerator: "0.25" becomes "025", which
		// parses to 25.
		z = z.Replace(".", "");
		
		int zaehler = (int)double.Parse(z);
		
		solver.lehrertext.Add (BruchSolver.zaehle_stellen_hinter_komma);
		solver.tafeltext.Add (BruchSolver.wandle_in_bruch+"\n\n"+zahlAlsFloat +"\n\n"+BruchSolver.anzahl_stellen_hinter_komma +"\n\n"+anzahlHinterKomma);
		
		solver.lehrertext.Add(als_zaehler_nehmen_wir);
		// The denominator is 10 raised to the digit count, so two digits give 100 and the board
		// shows \frac{25}{100}.
		solver.tafeltext.Add("\n" + Der_bruch_ist +"\n\n\\frac{"+zaehler+"}{"+((int)Mathf.Pow(10, anzahlHinterKomma))+"}");
		
		return solver;
    }
	/// <summary>
	/// Reads numerator z[0] and denominator z[1] and expands the fraction so its denominator
	/// becomes 10 to the number of characters in the denominator.
	/// </summary>
	public static BruchSolver BruchZuDezimal(Sammelobjekt sammel){
		int zaehler = sammel.z [0];
		int nenner = sammel.z [1];
		
		BruchSolver solver = new BruchSolver ();
		
		string z = "" + nenner;
		
		// E.g. denominator 8 gives "8", length 1, so 10; denominator 40 gives 100.
		int zehnerpotenz = (int)Mathf.Pow(10, z.Length);
		
		solver.tafeltext.Add (BruchSolver.wandle_in_dezimal + "\n\n" + printBruch(zaehler, nenner) + "\n\n" + BruchSolver.Loese + "\n" + nenner + " \\cdot x = " + zehnerpotenz);
		solver.lehrertext.Add(bruch_zu_zehnerpotenz);
		solver.lehrertext.Add(nach_x_aufloesen);
		// Solves nenner · x = 10^k with float division: 10 / 8 = 1.25; non-terminating quotients
		// such as 10 / 3 are shown rounded to six places.
		float erweitereBruchX = ((float)zehnerpotenz) / ((float)nenner);
		solver.tafeltext.Add("\n" + nenner+" \\cdot x = " + zehnerpotenz +" \\vert :" + nenner + "\n\n\\Leftrightarrow x = " + printBruch(zehnerpotenz, nenner) + "\n\n\\Leftrightarrow x = "+ System.Math.Round(erweitereBruchX, 6));
		
		
		
		solver.lehrertext.Add(jetzt_bruch_erweitern);
		// With numerator 3 the expanded numerator is 3 · 1.25 = 3.75, not necessarily whole, which
		// is why the float overload of printBruch is used for \frac{3.75}{10}.
		float erweitereBruchY = zaehler * erweitereBruchX;
		solver.tafeltext.Add("\n" + printBruch(zaehler, nenner) + " = " + printBruch(zaehler, nenner) + " \\cdot " + printBruch(erweitereBruchX, erweitereBruchX) + " = " + printBruch(erweitereBruchY, (float)zehnerpotenz));
		
		solver.lehrertext.Add(dezimalzahl_fertig);
		
		// The decimal is the expanded numerator over the power of ten, e.g. 3.75 / 10 = 0.375,
		// printed with default float formatting.
		solver.tafeltext.Add(printBruch(erweitereBruchY, (float)zehnerpotenz) + "\n\n" + die_dezimalzahl_ist + "\n\n" + erweitereBruchY/zehnerpotenz);
		
		return solver;
    }
	/// <summary>
	/// Finds the greatest common divisor by repeated trial division, recording each common factor;
	/// the result is the product of the recorded factors.
	/// </summary>
	public static BruchSolver GgtBerechnen(Sammelobjekt sammel){
		int zaehler = sammel.z[0];
		int nenner = sammel.z[1];
		
		// Zero inputs are replaced by 1, so e.g. (0, 5) is treated as (1, 5) and ends with a
		// greatest common divisor of 1.
		if(zaehler == 0) {
			zaehler = 1;
		}
		if(nenner == 0) {
			nenner = 1;
		}
		
		BruchSolver solver = new BruchSolver();
		int zwischenspeicher = 0;
		
		// Swaps so the larger number comes first; the board labels that one z_1.
		if(zaehler < nenner){
			zwischenspeicher = zaehler;
			zaehler = nenner;
			nenner = zwischenspeicher;
		}
		solver.lehrertext.Add(Wir_teilen);
		solver.tafeltext.Add(Berechne_Ggt + "\nz_1 = " + zaehler + ", z_2 = " + nenner);
		
		List<int> teiler = new List<int>();
		
		// The bound is re-evaluated after every division, so it shrinks with the numbers. Trace
		// for 18 and 12: 2 divides both giving 9 and 6, 3 divides both giving 3 and 2, then 2 does
		// not divide 3 and the loop ends with factors 2 and 3.
		for(int i = 2; i <= System.Math.Min(System.Math.Abs(zaehler), System.Math.Abs(nenner)); i ++){
			if(zaehler%i == 0 && nenner%i == 0){
				teiler.Add(i);
				
				// The sentence embeds the divisor, so it is built here per step instead of coming
				// from a static field, with its own language check.
				string sprache = "Unsere beiden Zahlen sind beide durch "+i+" teilbar. Wir teilen unsere beiden Zahlen durch "+i+" und merken uns "+i+".";
				if(!Application.systemLanguage.ToString().Equals("German")) {
					sprache = "Our two numbers are both divisible by "+i+". We divide our two numbers by " + i + " and keep " + i + " in mind.";
				}
				
				solver.tafeltext.Add(zaehler +" : "+i+" = "+zaehler/i +"\n\n"+nenner+" : "+i+" = "+nenner/i);
				solver.lehrertext.Add(sprache);
				
				zaehler = zaehler/i;
				nenner = nenner/i;
				
				// Setting i to 1 lets the loop increment restart the search at 2, so a repeated
				// factor such as 2 in 8 and 4 is found again.
				i = 1;
				continue;
			}
		}
		
		
		
		// The list starts with one introductory line, so more than one entry means at least one
		// common factor was recorded.
		if(solver.lehrertext.Count > 1){
			int ergebnis = 1;
			
			string z = Der_ggT_ist_ + "\n";
			
			// Multiplies the recorded factors and writes them as a product, e.g. "2 \cdot 3 = 6"
			// for 18 and 12.
			for(int i = 0; i < teiler.Count; i++){
				ergebnis *= teiler[i];
				z += teiler[i];
				if(i < teiler.Count-1){
					z+=" \\cdot ";
				}
				// Inserts a line break after the factor at index 10, 20 and so on, keeping long
				// products on the board readable.
				if(i%10 == 0 && i > 0){
					z+="\n";
				}
			}
			z += " = " + ergebnis;
			
			
			solver.tafeltext.Add(z);
			
			solver.lehrertext.Add(Nun_keine_Zahlen_mehr);
		}else{
			solver.lehrertext.Add(Einzige_gemeinsame_Teiler);
			solver.tafeltext.Add(ggT_ist_1);
			
		}
		
		return solver;
		
    }
	/// <summary>
	/// Computes the least common multiple as z_1 · z_2 / ggT, showing the divisor derivation from
	/// GgtBerechnen in between.
	/// </summary>
	public static BruchSolver KgvBerechnen (Sammelobjekt sammel){
		
		int zaehler = sammel.z[0];
		int nenner = sammel.z[1];
		
		BruchSolver solver = new BruchSolver();
		int zwischenspeicher = 0;
		
		if(zaehler < nenner){
			zwischenspeicher = zaehler;
			zaehler = nenner;
			nenner = zwischenspeicher;
		}
		
		solver.tafeltext.Add(Berechne_Kgv + "\nz_1 = " + zaehler + ", z_2 = " + nenner);
		
		solver.lehrertext.Add(Berechne_zuerst_ggT);
		
		// The number used in the formula comes from Faktor.ggT; the GgtBerechnen call below only
		// supplies the explanation steps.
		int ggt = Faktor.ggT(zaehler, nenner);
		// Passes the original Sammelobjekt, so GgtBerechnen applies its own ordering and zero
		// replacement to the same two numbers.
		BruchSolver dieser = GgtBerechnen(sammel);
		
		solver.lehrertext.AddRange(dieser.lehrertext);
		solver.tafeltext.AddRange(dieser.tafeltext);
		
		
		// E.g. 6 and 4 with divisor 2: 6 · 4 / 2 = 12.
		int kgv = (zaehler*nenner)/ggt;
		
		solver.tafeltext.Add(Das_Kgv_ist + "\n\n\\frac{"+zaehler+" \\cdot "+nenner+"}{"+ggt+"} = "+kgv);
		solver.lehrertext.Add(Mit_dem_Ggt);
		
		return solver;
    }
	/// <summary>
	/// Reduces a fraction, preferring a step-by-step explanation by trial division and falling back
	/// to dividing by the greatest common divisor when the steps do not reach the same result.
	/// </summary>
	public static BruchSolver Kuerzen (Sammelobjekt sammel){
		int zaehler = sammel.z[0];
		int nenner = sammel.z[1];
		
		BruchSolver solver = new BruchSolver();
		
		// Absolute values are passed, so the sign stays with numerator and denominator in the
		// quotients below.
		int ggt = Faktor.ggT(System.Math.Abs(zaehler), System.Math.Abs(nenner));
		
		int gewZaehler = zaehler / ggt;
		int gewNenner = nenner / ggt;
		
		solver.tafeltext.Add(Kuerze_den_Bruch + "\n\n" + printBruch(zaehler, nenner));
		
		solver.lehrertext.Add(Finde_Zahlen);
		
		int zaehlerBackup = zaehler;
		int nennerBackup = nenner;
		
		// At most ten passes; a pass that divided anything is followed by another, so the result
		// check runs only after a pass finds no common divisor.
		for(int e = 0; e < 10; e++){
		
			bool geteilt = false;
			// Same restart-at-2 search as in GgtBerechnen. Trace for 12/18: 2 gives 6/9, 3 gives
			// 2/3, then nothing divides both.
			for(int i = 2; i <= System.Math.Min(System.Math.Abs(zaehler), System.Math.Abs(nenner)); i ++){
				if(zaehler%i == 0 && nenner%i == 0){
					
					
					
					solver.tafeltext.Add(printBruch(zaehler, nenner) + " = \\frac{" + zaehler +" : " + i + "}{" + nenner + " : " + i + "} = " 
						+ printBruch(zaehler/i, nenner/i));
					
					solver.lehrertext.Add(Teile_zaehler_und_nenner_durch_ + i+".");
					
					
					zaehler = zaehler/i;
					nenner = nenner/i;
					
					geteilt = true;
					
					i = 1;
					continue;
				}
			}
			
			if(geteilt){
				continue;
			}
			
			// The step result must match division by ggT; for 12/18 both give 2/3, so the steps
			// are kept.
			if(zaehler == gewZaehler && nenner == gewNenner) {
				
				// A fraction with both parts negative is shown with both positive, e.g. -1/-2 as
				// 1/2; this runs after the comparison, so it does not affect it.
				if(zaehler < 0 && nenner < 0){
					zaehler = -1 * zaehler;
					nenner = -1 * nenner;
				}
				solver.tafeltext.Add(Der_gekuerzte_Bruch_ist + "\n" + printBruch(zaehler, nenner));
				
				// The list starts with Finde_Zahlen, so more than one entry means at least one
				// division step was explained; otherwise the fraction was already reduced.
				if(solver.lehrertext.Count > 1){
					solver.lehrertext.Add(Nun_ist_gekuerzt);
				
				}else{
					solver.lehrertext.Add(ist_schon_gekuerzt);
				}
				
				return solver;
			}else{
				// Discards the steps so the explanation restarts along the ggT route below.
				solver.lehrertext.Clear();
				solver.tafeltext.Clear();
				break;
			}

		}
		
		
		// Uses the current values of zaehler and nenner for the restarted explanation.
		solver.tafeltext.Add(Kuerze_den_Bruch + "\n\n" + printBruch(zaehler, nenner));
		
		solver.lehrertext.Add(Berechne_zuerst_ggt_von_nenner_und_zaehler);
		
		Sammelobjekt ggtSammel = new Sammelobjekt();
		ggtSammel.z[0] = System.Math.Abs(zaehler);
		ggtSammel.z[1] = System.Math.Abs(nenner);
		
		// Absolute values are passed so the divisor explanation works on non-negative numbers.
		BruchSolver dieser = GgtBerechnen(ggtSammel);
		
		solver.lehrertext.AddRange(dieser.lehrertext);
		solver.tafeltext.AddRange(dieser.tafeltext);
		
		solver.tafeltext.Add(Der_gekuerzte_Bruch_ist + "\n\n\\frac{" + zaehler +" : " + ggt + "}{" 
			+ nenner + " : " + ggt + "} = " 
			+ printBruch(zaehler/ggt, nenner/ggt));
		
		solver.lehrertext.Add(Den_gekurzten_erhaelt_man);
		
		return solver;
	}
	/// <summary>
	/// Adds a/b + c/d by cross-multiplying to (a·d + c·b)/(b·d), then appends the Kuerzen
	/// explanation.
	/// </summary>
	public static BruchSolver Addieren (Sammelobjekt sammel){
		
		int zaehler = sammel.z[0];
		int nenner = sammel.z[1];
		int zaehler2 = sammel.z[2];
		int nenner2 = sammel.z[3];
		
		BruchSolver solver = new BruchSolver();
		
		// E.g. 1/2 + 1/3: first 1·3 over 2·3 gives 3/6, then 1·2 over 3·2 gives 2/6.
		solver.tafeltext.Add(Berechne_ + printBruch(zaehler, nenner) + " + " + printBruch(zaehler2, nenner2) + ":\n\n" + 
					"\\frac{"+zaehler+" \\cdot "+nenner2+"}{"+nenner+" \\cdot "+nenner2+"} = " 
					+ printBruch(zaehler*nenner2, nenner*nenner2)
					+ "\n\n" + "\\frac{"+zaehler2+" \\cdot "+nenner+"}{"+nenner2+" \\cdot "+nenner+"} = " 
					+ printBruch(zaehler2*nenner, nenner2*nenner));
		
		solver.lehrertext.Add(Auf_gleichen_Nenner_bringen);
		
		solver.tafeltext.Add("\n\n" + printBruch(zaehler, nenner) + " + " + printBruch(zaehler2, nenner2) + " = " + printBruch(zaehler*nenner2, nenner*nenner2) + " + " + printBruch(zaehler2*nenner, nenner2*nenner) + " = " + printBruch(zaehler*nenner2+zaehler2*nenner, nenner2*nenner));
		
		solver.lehrertext.Add(Addiere_nun_Zaehler);
		
		// The unreduced sum, 5/6 in the example, is handed to Kuerzen, whose lines follow on the
		// board.
		Sammelobjekt kuerzung = new Sammelobjekt();
		kuerzung.z[0] = zaehler*nenner2+zaehler2*nenner;
		kuerzung.z[1] = nenner2*nenner;
		
		BruchSolver dieser = Kuerzen(kuerzung);
		
		solver.tafeltext.AddRange(dieser.tafeltext);
		solver.lehrertext.AddRange(dieser.lehrertext);
		
		
		return solver;
    }
	/// <summary>
	/// Same scheme as Addieren with a difference of numerators: 1/2 - 1/3 becomes 3/6 - 2/6 = 1/6
	/// before reduction.
	/// </summary>
	public static BruchSolver Subtrahieren (Sammelobjekt sammel){
		
		int zaehler = sammel.z[0];
		int nenner = sammel.z[1];
		int zaehler2 = sammel.z[2];
		int nenner2 = sammel.z[3];
		
		BruchSolver solver = new BruchSolver();
		
		solver.tafeltext.Add(Berechne_ + printBruch(zaehler, nenner) + " - " + printBruch(zaehler2, nenner2) + ":\n\n" + 
					"\\frac{"+zaehler+" \\cdot "+nenner2+"}{"+nenner+" \\cdot "+nenner2+"} = " 
					+ printBruch(zaehler*nenner2, nenner*nenner2)
					+ "\n\n" + "\\frac{"+zaehler2+" \\cdot "+nenner+"}{"+nenner2+" \\cdot "+nenner+"} = " 
					+ printBruch(zaehler2*nenner, nenner2*nenner));
		
		solver.lehrertext.Add(Auf_gleichen_Nenner_bringen);
		
		solver.tafeltext.Add("\n\n" + printBruch(zaehler, nenner) + " - " + printBruch(zaehler2, nenner2) + " = " + printBruch(zaehler*nenner2, nenner*nenner2) + " - " + printBruch(zaehler2*nenner, nenner2*nenner) + " = " + printBruch(zaehler*nenner2-zaehler2*nenner, nenner2*nenner));
		
		solver.lehrertext.Add(Subtrahiere_nun_Zaehler);
		
		Sammelobjekt kuerzung = new Sammelobjekt();
		kuerzung.z[0] = zaehler*nenner2-zaehler2*nenner;
		kuerzung.z[1] = nenner2*nenner;
		
		BruchSolver dieser = Kuerzen(kuerzung);
		
		solver.tafeltext.AddRange(dieser.tafeltext);
		solver.lehrertext.AddRange(dieser.lehrertext);
		
		
		return solver;
		
		}
	/// <summary>
	/// Multiplies numerators and denominators and lets Kuerzen reduce the product: 2/3 · 3/4 =
	/// 6/12, reduced to 1/2.
	/// </summary>
	public static BruchSolver Multiplizieren (Sammelobjekt sammel){
		
		int zaehler = sammel.z[0];
		int nenner = sammel.z[1];
		int zaehler2 = sammel.z[2];
		int nenner2 = sammel.z[3];
		
		BruchSolver solver = new BruchSolver();
		
		solver.tafeltext.Add(Berechne_ + printBruch(zaehler, nenner) + " \\cdot " + printBruch(zaehler2, nenner2) + ":\n\n" +
			printBruch(zaehler, nenner) + " \\cdot " + printBruch(zaehler2, nenner2) + " = " +
			"\\frac{"+zaehler+" \\cdot "+zaehler2+"}{"+nenner+" \\cdot "+nenner2+"} = " +
			printBruch(zaehler * zaehler2, nenner * nenner2));
		
		solver.lehrertext.Add(Mult_Zaehler_und_Nenner);
		
		Sammelobjekt kuerzung = new Sammelobjekt();
		kuerzung.z[0] = zaehler*zaehler2;
		kuerzung.z[1] = nenner*nenner2;
		
		BruchSolver dieser = Kuerzen(kuerzung);
		
		solver.lehrertext.AddRange(dieser.lehrertext);
		solver.tafeltext.AddRange(dieser.tafeltext);
		
		return solver;
    }
	/// <summary>
	/// Rewrites division as multiplication by the reciprocal and hands the swapped second fraction
	/// to Multiplizieren: 1/2 : 3/4 becomes 1/2 · 4/3 = 4/6, reduced to 2/3.
	/// </summary>
	public static BruchSolver Dividieren (Sammelobjekt sammel){
		
		int zaehler = sammel.z[0];
		int nenner = sammel.z[1];
		int zaehler2 = sammel.z[2];
		int nenner2 = sammel.z[3];
		
		BruchSolver solver = new BruchSolver();
		
		solver.tafeltext.Add(Berechne_ + printBruch(zaehler, nenner) + " : " + printBruch(zaehler2, nenner2) + ":\n\n" +
			printBruch(zaehler, nenner) + " : " + printBruch(zaehler2, nenner2) + " = " +
			printBruch(zaehler, nenner) + " \\cdot " + printBruch(nenner2, zaehler2));
		
		solver.lehrertext.Add(Vertausche_Zaehler_und_Nenner);
		
		Sammelobjekt mult = new Sammelobjekt();
		mult.z[0] = zaehler;
		mult.z[1] = nenner;
		mult.z[2] = nenner2;
		mult.z[3] = zaehler2;
		
		// Multiplizieren adds its own heading line, so the board shows the multiplication again
		// after the rewrite.
		BruchSolver dieser = Multiplizieren(mult);
		
		solver.lehrertext.AddRange(dieser.lehrertext);
		solver.tafeltext.AddRange(dieser.tafeltext);
		
		return solver;
    }
	/// <summary>
	/// Formats a fraction as LaTeX \frac markup for the board.
	/// </summary>
	private static string printBruch(int a, int b){
		return "\\frac{"+a+"}{"+b+"}";
	}
	/// <summary>
	/// Float overload for the non-integer numerators and denominators produced in BruchZuDezimal.
	/// </summary>
	private static string printBruch(float a, float b){
		return "\\frac{"+a+"}{"+b+"}";
	}
	
	/// <summary>
	/// Compares the name of Unity's system language enum value with "German"; any other language
	/// switches the texts to English.
	/// </summary>
	private static void SetSprache(){
		if(!Application.systemLanguage.ToString().Equals("German")){
			SetEnglisch();
		}
		
	}
	
	/// <summary>
	/// Overwrites every static text field that has an English counterpart; the per-step divisor
	/// sentence in GgtBerechnen is translated separately.
	/// </summary>
	private static void SetEnglisch(){
		Berechne_Ggt = "Calculate the greatest\ncommon divisor of";
		Wir_teilen = "We will look for numbers that are divisible by our two numbers and keep these in mind.";
		Der_ggT_ist_ = "The greatest common\ndivisor is ";
		Nun_keine_Zahlen_mehr = "Now there are no more numbers that can be divided by our two numbers. The greatest common divisor is then the product of our recorded figures.";
		Einzige_gemeinsame_Teiler = "The only common divisor of our two numbers is 1, so this is the greatest common divisor.";
		ggT_ist_1 = "The greatest common\ndivisor is 1.";
		
		Berechne_Kgv = "Calculate the smallest\ncommon multiple of";
		Berechne_zuerst_ggT = "We first calculate the greatest common divisor of these two numbers.";
		Das_Kgv_ist = "The smallest common\nmultiple is";
		Mit_dem_Ggt = "The smallest common multiple can be easily calculated with the greatest common divisor.";
		
		
		Kuerze_den_Bruch = "Shorten the fracture";
		Finde_Zahlen = "We find numbers that are divisible by the numerator and by the denominator and divide the fraction by these numbers.";
		Teile_zaehler_und_nenner_durch_ = "Divide the numerator and denominator by ";
		Berechne_zuerst_ggt_von_nenner_und_zaehler = "We first calculate the greatest common divisor of denominator and numerator.";
		Der_gekuerzte_Bruch_ist = "The shortened fracture is";
		Nun_ist_gekuerzt = "Now the fracture is shortened.";
		ist_schon_gekuerzt = "The fracture has already been shortened.";
		Den_gekurzten_erhaelt_man = "The shortened fracture is gained by dividing the numerator and denominator by the greatest common divisor.";
		
		Berechne_ = "Calculate ";
		
		Auf_gleichen_Nenner_bringen = "We multiply the first fraction by the denominator of the second fraction and the second fraction by the denominator of the first fraction.";
		Addiere_nun_Zaehler = "We now add the two numerators together. Afterwards you may shorten the result.";
		Subtrahiere_nun_Zaehler = "We now calculate the difference between the two numerators. Afterwards you may shorten the result.";
		
		Mult_Zaehler_und_Nenner = "We multiply the two numerators with each other and the two denominators. Afterwards, the fracture may be shortened.";
		
		Vertausche_Zaehler_und_Nenner = "We swap the numerator and denominator of the second fraction and then multiply both fractions.";
		
		
		wandle_in_bruch = "Transform the following\ndecimal into a fraction:";
		anzahl_stellen_hinter_komma = "The number of digits after\nthe decimal point are:";
		zaehle_stellen_hinter_komma = "We must count the number of digits after the decimal point.";
		Der_bruch_ist = "The result is the fraction";
		als_zaehler_nehmen_wir = "Now we can write the fraction down. In the numerator we write our decimal number without decimal point and in the denominator we write a 1 with as many zeros behind it as the number has digits behind the decimal point.";
		
		wandle_in_dezimal = "Transform the following\nfraction into a decimal:";
		bruch_zu_zehnerpotenz = "We have to expand the fraction so that we have a decimal power in the denominator, e. g. 10,100, or 1000. Therefore we solve this equation.";
		Loese = "Solve";
		nach_x_aufloesen = "We resolve to x.";
		jetzt_bruch_erweitern = "Now we can expand the fraction.";
		dezimalzahl_fertig = "Our decimal number is the number in the numerator. But we still have to put the decimal point. We count from behind as many digits as our denominator has zeros and place the decimal point there.";
		die_dezimalzahl_ist = "The decimal number is";
	}
	
	
	
}
