/*
 * Drives the start scene's menu and a star rating dialog. Every menu button calls Eingabe with a
 * string, which hides all canvases through SchalteAlleAus and then shows the canvas that string
 * names. A level string instead has its leading number parsed, the graphics quality chosen and
 * scene 1 loaded. A half-second lock (sperre), cleared by a coroutine, makes Eingabe ignore
 * repeated taps. The rating dialog opens from Start when Bestellung.showBewertung is set, or from
 * the "NichtVorhanden" input. The chosen stars are stored under the PlayerPrefs key "Bewertung"
 * and sent as analytics events, and then either the store page or a comment canvas follows.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class manStartCan : MonoBehaviour {

	/// <summary>
	/// UI texts written into the rating and comment canvases each time the dialog is opened.
	/// </summary>
	public static string abschickenString = "abschicken";
	public static string rezensionString = "Rezension";
	public static string wieFindestDu = "Gefällt dir diese App?";
	public static string erinnern = "später erinnern";
	public static string vielenDank = "Vielen Dank!";
	public static string zurueck = "Zurück";
	public static string kommiVerfassen = "Kommentar verfassen";
	public static string placeholderText = "Schreibe hier deine Rezension...";

	public Canvas auswahlstufe,analysis, la, analy, bruch, prozent, glsKlein, sterneCan, kommiCan, schwarzCan, sonstiges, austausch, quadFunktionen, schriftlich, dezimal;
	public Scrollbar laSlider, anaSlider, analySlider, bruchSlider, prozentSlider, glsSlider, quadSlider, schriftlichSlider, dezimalSlider;
	public Camera cam;
	/// <summary>
	/// While true, Eingabe ignores input; it is set on each accepted input and cleared again by
	/// EntferneSperre or cancel.
	/// </summary>
	private bool sperre;

	public RawImage stern1, stern2, stern3, stern4, stern5;
	public Button abschicken, kommiSchreiben;
	public Text headline, kommiHeadline, kommiCancel, hateKommiInhalt, cancelText, kommiSchreibenText, kommiTextbox, abschickenText;
	public InputField hateKommi;
	public Texture sternOn, sternOff;
	/// <summary>
	/// sterne holds the current star count from 0 to 5, set by set0 to set5; kommiSchickCounter
	/// counts comment submissions and is reset by cancel.
	/// </summary>
	private int sterne, kommiSchickCounter;
	/// <summary>
	/// Once true, buttonsFreigeben and set0 to set5 return early, which freezes the stars after a
	/// rating has been sent; cancel clears it.
	/// </summary>
	private bool freigabeSperre;

    private void Start()
    {
        Bestellung.bestellstring = string.Empty;
        sperre = false;
        // Everything is hidden first, so exactly one of the two branches below decides what is
        // visible.
        SchalteAlleAus();
        if (Bestellung.showBewertung == false)
        {
            auswahlstufe.gameObject.SetActive(true);
            sperre = false;
        }

        else
        {
            sterneCan.gameObject.SetActive(true);
            // Cleared so the dialog is shown once; only the "NichtVorhanden" input sets the flag
            // again.
            Bestellung.showBewertung = false;
            headline.text = wieFindestDu;
            cancelText.text = erinnern;
            kommiSchreibenText.text = kommiVerfassen;
            kommiTextbox.text = placeholderText;
            kommiHeadline.text = rezensionString;
            kommiCancel.text = abschickenString;
            abschickenText.text = abschickenString;
            // The send buttons start locked, and SetzeSterne(0) unlocks them at once if an earlier
            // rating is stored.
            buttonsSperren();
            freigabeSperre = false;
            SetzeSterne(0);
            kommiSchickCounter = 0;
            // Keeps Eingabe from reacting while the dialog is open, until cancel releases it.
            sperre = true;
        }
    }

	//kehrt bei Android Back zur Auswahlstufe zurück
	private void Update()
	{
		// Acts only when the menu root is hidden and no rating is pending. GetKey is true on every
		// frame the key is held, but from the second frame on auswahlstufe is already active and
		// nothing happens.
		if (Application.platform == RuntimePlatform.Android && Input.GetKey(KeyCode.Escape) && auswahlstufe.gameObject.active == false && Bestellung.showBewertung == false)
		{
			SchalteAlleAus();
			auswahlstufe.gameObject.SetActive(true);
		}
	}

	//Verteilen der richtigen Informationen an das nächste Canvas
	public void Eingabe(string s)
	{
		// Drops any input that arrives within half a second of the previous accepted one.
		if (sperre)
		{
			return;
		}
		sperre = true;
		StartCoroutine(EntferneSperre());

		SchalteAlleAus();

		// Quitting returns before the scroll views are reset.
		if (s.Equals("Beenden")) {
			Application.Quit();
			return;
		}

		//Auswahlstufe
		if (s.Equals("Analysis")) {
			analysis.gameObject.SetActive(true);
		} else if (s.Equals("LA")) {
			la.gameObject.SetActive(true);
		} else if (s.Equals("Analy")) {
			analy.gameObject.SetActive(true);
		} else if (s.Equals("GLSrechnung")) {
			glsKlein.gameObject.SetActive(true);
		} else if (s.Equals("Prozentrechnung")) {
			prozent.gameObject.SetActive(true);
		} else if (s.Equals("Bruchrechnung")) {
			bruch.gameObject.SetActive(true);
		} else if (s.Equals("Austauschprozesse")) {
			austausch.gameObject.SetActive(true);
		} else if (s.Equals("Sonstiges")) {
			sonstiges.gameObject.SetActive(true);
        }
        else if (s.Equals("AufgabentypBack"))
        {
            auswahlstufe.gameObject.SetActive(true);
        }
        else if (s.Equals("QuadratischeFunktionen"))
        {
            quadFunktionen.gameObject.SetActive(true);
        }
        else if (s.Equals("Schriftlichrechnung"))
        {
            schriftlich.gameObject.SetActive(true);
        }
        else if (s.Equals("Dezimalrechnung"))
        {
            dezimal.gameObject.SetActive(true);
        }

        //Sterne und Kommentar zu schicken
        else if (s.Equals("NichtVorhanden"))
        {
            headline.text = wieFindestDu;
            cancelText.text = erinnern;
            kommiSchreibenText.text = kommiVerfassen;
            kommiTextbox.text = placeholderText;
            kommiHeadline.text = rezensionString;
            kommiCancel.text = abschickenString;
            abschickenText.text = abschickenString;
            // EntferneSperre, started above, still sets sperre back to false after half a second.
            sperre = true;
            // Set so that Update ignores Android Back while the dialog is shown.
            Bestellung.showBewertung = true;
			SchalteAlleAus();
            sterneCan.gameObject.SetActive(true);
            SetzeSterne(0);
        }

        //States für Level
        else {
			SchalteAlleAus();
			schwarzCan.gameObject.SetActive(true);

			// Only the part before the first 'a' is parsed. For example, "12a3" gives teile[0] =
			// "12", which is parsed as 12.0 and cast to 12. A string without a leading number
			// makes double.Parse throw.
			var teile = s.Split('a');

			Bestellung.StarteBestellung((int)double.Parse(teile[0]));
	
			checkHardware();
			Screen.orientation = ScreenOrientation.LandscapeRight;

			// The level scene loads after half a second, and schwarzCan stays on screen until
			// then.
			StartCoroutine(startLevel());
		}
		ScrollHoch();


	}

	//schaltet alle aus
	private void SchalteAlleAus() {

		// Resets every scroll view, so each canvas opens at its start whichever path hid it.
		ScrollHoch();
		quadFunktionen.gameObject.SetActive(false);
		schriftlich.gameObject.SetActive(false);
        dezimal.gameObject.SetActive(false);
        auswahlstufe.gameObject.SetActive(false);
		sonstiges.gameObject.SetActive(false);
		austausch.gameObject.SetActive(false);
		analysis.gameObject.SetActive(false);
		la.gameObject.SetActive(false);
		analy.gameObject.SetActive(false);
		bruch.gameObject.SetActive(false);
		prozent.gameObject.SetActive(false);
		glsKlein.gameObject.SetActive(false);
		sterneCan.gameObject.SetActive(false);
		kommiCan.gameObject.SetActive(false);
		schwarzCan.gameObject.SetActive(false);
	} 

	IEnumerator startLevel() {

		// Waits half a second, then loads the scene with build index 1.
		yield return new WaitForSeconds(0.5f);
		SceneManager.LoadScene(1);
	}

	//Um Sperren zu vermeiden
	IEnumerator EntferneSperre()
	{
		yield return new WaitForSeconds(0.5f);
		sperre = false;
	}

	//Guckt, welches Grafikmodell für die Hardware passend ist
	void checkHardware()
	{
		// Quality level 5 needs at least 1024 MB of graphics memory, a maximum texture size of
		// 8192, a 1800 MHz processor, and a device that is not OpenGL ES 2. For example, 2048 MB,
		// 8192 and 2000 MHz on Vulkan gives level 5; the same values on OpenGL ES 2 fall through
		// to level 1.
		if(SystemInfo.graphicsMemorySize >= 1024 && SystemInfo.maxTextureSize >= 8192 && SystemInfo.processorFrequency >= 1800)
		{
			if(SystemInfo.graphicsDeviceType != UnityEngine.Rendering.GraphicsDeviceType.OpenGLES2){

				QualitySettings.SetQualityLevel(5);
				return;
			}
		}
			QualitySettings.SetQualityLevel(1);
	}
		
	//Scrollt Scrollview wieder hoch
	private void ScrollHoch()
	{
		// Value 1 puts each scrollbar at the end that the comment above calls the top.
		laSlider.value = 1;
		anaSlider.value = 1;
		analySlider.value = 1;
		bruchSlider.value = 1;
		prozentSlider.value = 1;
		glsSlider.value = 1;
		quadSlider.value = 1;
		schriftlichSlider.value = 1;
		dezimalSlider.value = 1;
	}

	//---------------------Bewertung

	//Schickt in den Google Playstore
	public void schickInPlaystore()
	{
		// cancel runs first, so the dialog is closed and the menu restored before the store opens.
		cancel();
		Application.OpenURL("market://details?id=com.programming.progressive.mathhomeworksolver");
	}

	//Abbrechen button
	public void cancel()
	{
		// Restores every rating and comment text and flag, then returns to the menu. It is also
		// the last step of the store path and of a second comment submission.
		headline.text = wieFindestDu;
		cancelText.text = erinnern;
		kommiSchreiben.interactable = true;
		hateKommi.interactable = true;
		hateKommiInhalt.text = string.Empty;
		kommiHeadline.text = rezensionString;
		kommiCancel.text = abschickenString;
		freigabeSperre = false;
		kommiSchickCounter = 0;
		Bestellung.showBewertung = false;
        SchalteAlleAus();
		auswahlstufe.gameObject.SetActive(true);
        sperre = false;
    }

	//Nutzer schickt Nachricht ab, aber erst einmal nur ein Kommi
	public void kommiAbgeschickt()
	{
		var daten = new Dictionary<string, object>();
		// The event is sent on every press, including the second press, which only closes the
		// dialog.
		daten.Add("Hatekommi", hateKommiInhalt.text);
		UnityEngine.Analytics.Analytics.CustomEvent("Hatekommentar", daten);
		// On the first press the input is disabled and a thank-you with a back label is shown. The
		// second press finds the counter at 1 and closes everything through cancel.
		if (kommiSchickCounter == 0)
		{
			hateKommi.interactable = false;
			kommiHeadline.text = vielenDank;
			kommiCancel.text = zurueck;
			kommiSchickCounter++;
		}
		else
		{
			cancel();
		}
	}

	//Nutzer wählt keinen kommentar und behält seine Sterne
	public void ohneKommi()
	{
		// Stored under the same key that SetzeSterne reads, so the stars are shown again next
		// time.
		PlayerPrefs.SetInt("Bewertung", sterne);
		var daten = new Dictionary<string, object>();
		daten.Add("Sterne", sterne);
		UnityEngine.Analytics.Analytics.CustomEvent("Bewertung", daten);

		// Ratings 4 and 5 go to the store page. Ratings 0 to 3 stay in the dialog with a
		// thank-you, and freigabeSperre freezes the stars.
		if (sterne > 3)
		{
			schickInPlaystore();
		}
		else
		{
			buttonsSperren();
			headline.text = vielenDank;
			cancelText.text = zurueck;
			freigabeSperre = true;
		}
	}

	//Nutzer will einlich bewerten und schreibt aber auch nen Hatekommi. Wow
	public void mitKommi()
	{
		PlayerPrefs.SetInt("Bewertung", sterne);
		var daten = new Dictionary<string, object>();
		daten.Add("Sterne", sterne);
		UnityEngine.Analytics.Analytics.CustomEvent("Bewertung", daten);

		if (sterne > 3)
		{
			schickInPlaystore();
		}
		else
		{
			// Freezes the stars and swaps the rating canvas for the comment canvas.
			freigabeSperre = true;
			buttonsSperren();
			sterneCan.gameObject.SetActive(false);
			kommiCan.gameObject.SetActive(true);
		}
	}

	//Öffnet Buttons
	public void buttonsFreigeben()
	{
		// Keeps the buttons locked once a rating has been sent.
		if (freigabeSperre)
		{
			return;
		}
		abschicken.interactable = true;
		kommiSchreiben.interactable = true;
	}

	//SPerrt Buttons
	public void buttonsSperren()
	{
		abschicken.interactable = false;
		kommiSchreiben.interactable = false;
	}

	//Setzt Sterne nach bereits gesetztem Wert
	public void SetzeSterne(int k)
	{
		// A stored rating overrides k, and k is used only when the key holds 0 or is absent. For
		// example, a stored 4 with k = 0 shows four stars, and a stored 0 with k = 2 shows two.
		// Values above 5 match no branch but still unlock the buttons.
		int bewertung = PlayerPrefs.GetInt("Bewertung");
		if(bewertung == 0)
		{
			bewertung = k;
		}
		if (bewertung == 0)
		{
			set0();
		}
		else if (bewertung == 1)
		{
			set1();
		}
		else if (bewertung == 2)
		{
			set2();
		}
		else if(bewertung == 3)
		{
			set3();
		}
		else if(bewertung == 4)
		{
			set4();
		}
		else if(bewertung == 5)
		{
			set5();
		}
		// Any rating above 0 unlocks both send buttons directly, without checking freigabeSperre.
		if (bewertung > 0)
		{
			abschicken.interactable = true;
			kommiSchreiben.interactable = true;
		}
	}

	//passender Button-Schalter
	public void set0()
	{
		// Ignored once a rating has been sent, so the stars shown stay those that were stored.
		if (freigabeSperre)
		{
			return;
		}
		sterne = 0;
		stern1.texture = sternOff;
		stern2.texture = sternOff;
		stern3.texture = sternOff;
		stern4.texture = sternOff;
		stern5.texture = sternOff;
	}

	//passender Button-Schalter
	public void set1()
	{
		if (freigabeSperre)
		{
			return;
		}
		sterne = 1;
		stern1.texture = sternOn;
		stern2.texture = sternOff;
		stern3.texture = sternOff;
		stern4.texture = sternOff;
		stern5.texture = sternOff;
	}

	//passender Button-Schalter
	public void set2()
	{
		if (freigabeSperre)
		{
			return;
		}
		sterne = 2;
		stern1.texture = sternOn;
		stern2.texture = sternOn;
		stern3.texture = sternOff;
		stern4.texture = sternOff;
		stern5.texture = sternOff;
	}

	//passender Button-Schalter
	public void set3()
	{
		if (freigabeSperre)
		{
			return;
		}
		sterne = 3;
		stern1.texture = sternOn;
		stern2.texture = sternOn;
		stern3.texture = sternOn;
		stern4.texture = sternOff;
		stern5.texture = sternOff;
	}

	//passender Button-Schalter
	public void set4()
	{
		if (freigabeSperre)
		{
			return;
		}
		sterne = 4;
		stern1.texture = sternOn;
		stern2.texture = sternOn;
		stern3.texture = sternOn;
		stern4.texture = sternOn;
		stern5.texture = sternOff;
	}

	//passender Button-Schalter
	public void set5()
	{
		if (freigabeSperre)
		{
			return;
		}
		sterne = 5;
		stern1.texture = sternOn;
		stern2.texture = sternOn;
		stern3.texture = sternOn;
		stern4.texture = sternOn;
		stern5.texture = sternOn;
	}
}
