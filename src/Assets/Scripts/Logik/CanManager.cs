/*
 * Runs the solving flow of the level scene. Start splits Bestellung.bestellstring into entries:
 * each entry names an input to ask for, in order, and the last entry names the exercise. changeCan
 * shows the input screen for the next entry and advances dran. The screens store their values in
 * the shared Sammelobjekt through the Add overloads. After the last input, the exercise name leads
 * by reflection to a static solver method, whose result LogikAnzeige shows. Add(Faktor) and
 * Add(Faktor[]) read bestellung[dran - 1], so they only work after changeCan has opened a screen.
 */
using System.Reflection;
using UnityEngine;

public class CanManager : MonoBehaviour {

	public PolyEingabe poly;
	public FaktorEingabe faktor;
	public MatrixEingabe matrix;
	public GeradeEingabe gerade;
	public GLSEingabe gls;
	public GLSkleinEingabe glsKlein;
	public Dim2Eingabe dim2;
	public LogikAnzeige logik;
	public Werbung werbung;
	public Sammelobjekt sammel;

	private string[] bestellung;//Eingaben der Reihe nach, zuletzt die Aufgabe
	private int dran;//Index der nächsten Eingabe

	void Start () {
		// Entries are split at +: for example, Polynom+Faktor+NullstellenPQ asks for a polynomial,
		// then a factor, and then solves NullstellenPQ.
		bestellung = Bestellung.bestellstring.Split('+');
		dran = 0;
		werbung.RequestInterstitial1();
		changeCan();
	}

	//Die Eingaben landen der Reihe nach im Sammelobjekt
	public void Add(Polynom p) {
		// Each counter is read and then incremented, so inputs fill their array from index 0 in
		// the order they arrive.
		sammel.polys[sammel.bPolys++] = p;
	}

	public void Add(Faktor f) {
		// changeCan has already advanced dran, so dran - 1 is the entry being answered. A Bruch is
		// stored as two ints, numerator first and then denominator.
		if (bestellung[dran - 1].Equals("Bruch")) {
			sammel.z[sammel.bz++] = (int) f.zaehler;
			sammel.z[sammel.bz++] = (int) f.nenner;
		} else {
			sammel.faktoren[sammel.bFaktoren++] = f;
		}
	}

	public void Add(Vector3 v) {
		sammel.p[sammel.bVector3++] = v;
	}

	public void Add(Faktor[] v) {
		// For Addition, each component counts as one more Faktor; any other vector input replaces
		// sammel.vektor.
		if (bestellung[dran - 1].Equals("Addition")) {
			foreach (Faktor f in v) {
				sammel.faktoren[sammel.bFaktoren++] = f;
			}
		} else {
			sammel.vektor = v;
		}
	}

	public void Add(Faktor[][] m) {
		sammel.matrix = m;
	}

	//Zeigt die Eingabe, die dran ist, oder nach der letzten Eingabe die Lösung
	public void changeCan() {
		string aufgabe = bestellung[bestellung.Length - 1];
		// With three entries, the inputs are shown at dran 0 and 1, and the third call, at dran 2,
		// solves.
		if (dran >= bestellung.Length - 1) {
			Solver loesung = Berechne(aufgabe);
			SchalteAlleAus(logik);
			logik.ZeigeLoesung(loesung);
			return;
		}
		string eingabe = bestellung[dran];
		int nr = Nummer(eingabe);
		dran++;

		if (eingabe.Equals("Polynom")) {
			SchalteAlleAus(poly);
			poly.funktionNr = nr;
			poly.ChangeModus(aufgabe);
		} else if (eingabe.Equals("Faktor") || eingabe.Equals("Bruch")) {
			SchalteAlleAus(faktor);
			// A Faktor that is asked for only once gets number 1, not 0.
			faktor.faktorNr = System.Math.Max(nr, 1);
			faktor.ChangeModus(aufgabe);
		} else if (eingabe.Equals("2DimPunkt")) {
			SchalteAlleAus(dim2);
			dim2.punktNr = nr;
			dim2.ChangeModus();
		} else if (eingabe.Equals("Matrix") || eingabe.Equals("Vektor") || eingabe.Equals("Vektor3") || eingabe.Equals("Addition")) {
			SchalteAlleAus(matrix);
			if (eingabe.Equals("Matrix")) {
				matrix.istVektor = 0;
			} else if (eingabe.Equals("Vektor3")) {
				matrix.istVektor = 2;
			} else {
				matrix.istVektor = 1;
			}
			matrix.Vektor3nr = nr;
			matrix.ChangeModus();
			if (eingabe.Equals("Addition")) {
				matrix.headline.text = MatrixEingabe.headlineZahlen;
			}
		} else if (eingabe.Equals("Gerade") || eingabe.Equals("Ebene")) {
			SchalteAlleAus(gerade);
			gerade.istGerade = eingabe.Equals("Gerade");
			gerade.geradenNr = nr;
			gerade.ChangeModus();
		} else if (eingabe.Equals("GLS")) {
			SchalteAlleAus(gls);
		} else if (eingabe.Equals("GLSklein")) {
			SchalteAlleAus(glsKlein);
		}
	}

	//0, falls die Eingabe nur einmal vorkommt, sonst die wievielte sie ist (1, 2, 3)
	private int Nummer(string eingabe) {
		// Counts only over the inputs, not over the exercise name. It is called before dran++, so
		// for Polynom+Polynom+X the first call gives 1 and the second gives 2; an input that
		// appears once gives 0.
		int anzahl = 0, nr = 0;
		for (int i = 0; i < bestellung.Length - 1; i++) {
			if (bestellung[i].Equals(eingabe)) {
				anzahl++;
				if (i <= dran) {
					nr = anzahl;
				}
			}
		}
		return anzahl == 1 ? 0 : nr;
	}

	//Aktiviert zuerst den neuen Canvas, dann werden alle anderen ausgeschaltet
	private void SchalteAlleAus(MonoBehaviour neu) {
		neu.gameObject.SetActive(true);
		MonoBehaviour[] alle = { poly, faktor, matrix, gerade, gls, glsKlein, dim2, logik };
		foreach (MonoBehaviour m in alle) {
			if (m != neu) {
				m.gameObject.SetActive(false);
			}
		}
	}

	//Ruft die Methode der Aufgabe in ihrem Solver auf
	private Solver Berechne(string aufgabe) {
		// Maps exercise names to solver method names; NullstellenABC and NullstellenNormal both
		// map to ABCFormel.
		if (aufgabe.Equals("QuadErgaenzung")) {
			aufgabe = "QuadratischeErgaenzung";
		} else if (aufgabe.Equals("NullstellenABC") || aufgabe.Equals("NullstellenNormal")) {
			aufgabe = "ABCFormel";
		} else if (aufgabe.Equals("NullstellenPQ")) {
			aufgabe = "PQFormel";
		} else if (aufgabe.Equals("DezimalMultiplizieren")) {
			aufgabe = "DezimalMulti";
		} else if (aufgabe.Equals("DezimalDividieren")) {
			aufgabe = "DezimalDivi";
		}
		System.Type[] solver = { typeof(AnaSolver), typeof(AnalySolver), typeof(LASolver), typeof(LGSSolver), typeof(ZinsSolver), typeof(BruchSolver), typeof(DezimalSolver) };
		foreach (System.Type t in solver) {
			// The first class in this order that has a public method of that name taking one
			// Sammelobjekt is used. It is invoked without an instance, so the method must be
			// static.
			MethodInfo methode = t.GetMethod(aufgabe, new System.Type[] { typeof(Sammelobjekt) });
			if (methode != null) {
				return (Solver) methode.Invoke(null, new object[] { sammel });
			}
		}
		// When no solver has the method, this throws with the method name as the message.
		throw new System.ArgumentException(aufgabe);
	}

	//Vergisst die Eingaben und die Bestellung
	public void ResetSammel() {
		// A fresh Sammelobjekt drops every stored input.
		sammel = new Sammelobjekt();
		bestellung = null;
		dran = 0;
	}
}
