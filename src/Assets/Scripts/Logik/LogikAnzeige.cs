/*
 * Steps through a Solver's board and teacher texts. ZeigeLoesung starts at step 0, weiter, back
 * and Anzeigen move the index, and ZeigeSchritt shows both texts of that step.
 */
using UnityEngine;
using UnityEngine.UI;

using UnityEngine.SceneManagement;

public class LogikAnzeige : MonoBehaviour {

	public TEXDraw tafel;//Tafeltext des Schritts
	public Text lehrer;//Lehrertext des Schritts
	public Werbung werbung;
	public CanManager can;

	private Solver loesung;
	private int schritt;

	//Beginnt beim ersten Schritt der Lösung
	public void ZeigeLoesung(Solver s) {
		loesung = s;
		schritt = 0;
		ZeigeSchritt();
	}

	public void weiter() {
		if (schritt < AnzahlSchritte() - 1) {
			schritt++;
			ZeigeSchritt();
		}
		werbung.ShowWerbung();
	}

	public void back() {
		if (schritt > 0) {
			schritt--;
			ZeigeSchritt();
		}
	}

	//Zeigt den letzten Schritt mit dem Ergebnis
	public void Anzeigen() {
		schritt = AnzahlSchritte() - 1;
		ZeigeSchritt();
	}

	private int AnzahlSchritte() {
		return System.Math.Max(loesung.tafeltext.Count, loesung.lehrertext.Count);
	}

	private void ZeigeSchritt() {
		// The two lists may differ in length, and the shorter one keeps showing its last entry:
		// with 3 board texts and 5 teacher texts, steps 2 to 4 all show board text 2.
		tafel.text = loesung.tafeltext[System.Math.Min(schritt, loesung.tafeltext.Count - 1)];
		lehrer.text = loesung.lehrertext[System.Math.Min(schritt, loesung.lehrertext.Count - 1)];
	}

	//Zurück ins Menü
	public void Beenden() {
		Screen.orientation = ScreenOrientation.Portrait;
		Bestellung.bestellstring = string.Empty;
		can.ResetSammel();
		Bestellung.showBewertung = true;
		SceneManager.LoadScene(0);
	}
}
