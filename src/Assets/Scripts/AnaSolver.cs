/*
 * Builds step-by-step worked solutions for polynomial calculus and quadratic-function tasks. Each
 * public static method reads its inputs from a Sammelobjekt (polynomials in polys, numbers in
 * faktoren), computes with Polynom and Faktor, and returns a fresh AnaSolver. Its tafeltext
 * receives LaTeX lines for display and its lehrertext receives explanatory sentences, both
 * appended in step order. Scheitelpunkt and NullstellenQuadErgaenzung merge in the lists of a
 * completing-the-square method, and FlaecheZweiGraphen delegates to FlaecheXachse. All wording
 * sits in public static string fields that start out German; the constructor switches them to
 * English through SetSprache when the system language is not German.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Derives from Solver, which supplies the tafeltext and lehrertext lists every method here fills;
/// nothing in this class reads them back except the merging methods, which copy another result's
/// lists with AddRange.
/// </summary>
public class AnaSolver : Solver
{
    /// <summary>
    /// Runs the language check before creating the lists. Because the text fields are static, a
    /// switch to English made by any instance stays in effect for every later instance, and no path
    /// here sets the German text back. Both lists start empty, so callers can Add or AddRange at
    /// once.
    /// </summary>
    public AnaSolver()
    {
        SetSprache();
        tafeltext = new List<string>();
        lehrertext = new List<string>();
    }

    /// <summary>
    /// Shows the antiderivative of sammel.polys[0] by working only the leading monomial by hand,
    /// then printing P.integral() for the whole result. For 3x^2 + 1 the worked step reads 3x^2
    /// becomes \frac{3}{3}x^3 = (3 divided by 3)x^3, where the quotient comes from divReturn(grad +
    /// 1).
    /// </summary>
    public static AnaSolver PolynomIntegrieren(Sammelobjekt sammel)
    {
        Polynom P = sammel.polys[0];
        AnaSolver Ausgabe = new AnaSolver();
        // A degree-5 input is rejected by throwing a plain Exception before any text is produced,
        // so callers must catch it or keep such inputs away from this method.
        if (P.grad() == 5) { throw new Exception(); }
        // A constant has no monomial to raise, so the single board line shows f and F together and
        // the method returns without the monomial walkthrough.
        if (P.grad() == 0)
        {
            Ausgabe.tafeltext.Add(Integriere + "\nf(x) = " + P.printLatex() + "\n\nF(x) = " + P.integral().printLatex());
            Ausgabe.lehrertext.Add(konstante_Funktionen_integrieren);
            return Ausgabe;
        }
        // koeff[grad()] is the leading coefficient; the board names it as the first monomial to
        // look at, with the exponent printed as a plain number after x^.
        Ausgabe.tafeltext.Add(Integriere + "\nf(x) = " + P.printLatex() + "\n\n" + Betrachte_zuerst + "\n" + P.koeff[P.grad()].printLatex() + "x^" + P.grad());
        Ausgabe.lehrertext.Add(Betrachte_das_Monom);
        Ausgabe.lehrertext.Add(erhoehe_Expo_von_Monom);
        // Writes the rule for the leading term: the exponent goes up by one and the coefficient is
        // divided by the new exponent. For 4x^3 this prints \frac{4}{4}x^4 followed by the
        // quotient from divReturn(4) times x^4.
        Ausgabe.tafeltext.Add(P.koeff[P.grad()].printLatex() + "x^" + P.grad() + _wird_zu + " \\frac{" + P.koeff[P.grad()].printLatex() + "}{" + (P.grad() + 1) + "}x^" + (P.grad() + 1) + " = " + (P.koeff[P.grad()]).divReturn(P.grad() + 1).printLatex() + "x^" + (P.grad() + 1));
        Ausgabe.lehrertext.Add(Wiederhole_fuer_andere_Monome);
        // The remaining monomials are not worked one by one; the final line prints f beside the
        // full P.integral(), so the shown result never depends on the walkthrough above.
        Ausgabe.tafeltext.Add("f(x) = " + P.printLatex() + "\n\nF(x) = " + P.integral().printLatex());
        return Ausgabe;
    }
    /// <summary>
    /// Classifies sammel.polys[0] as axis symmetric, point symmetric or neither by testing which
    /// coefficients are zero, returning at the first rule that matches. It reads koeff up to index
    /// 5, so the coefficient array must reach that index.
    /// </summary>
    public static AnaSolver Achsensymmetrie(Sammelobjekt sammel)
    {
        AnaSolver Ausgabe = new AnaSolver();
        Polynom P = sammel.polys[0];
        Ausgabe.tafeltext.Add(Bestimme_Symmetrie_von + "\nf(x) = " + P.printLatex());
        Ausgabe.lehrertext.Add(Betrachte_die_Exponenten);
        // Degree 0 is handled first: the zero polynomial gets the text that it is both point and
        // axis symmetric, and any other constant gets the axis-symmetric text.
        if (P.grad() == 0)
        {
            if (P.koeff[0].gleichNull())
            {
                Ausgabe.tafeltext.Add("f(x) = 0");
                Ausgabe.lehrertext.Add(null_Funktion_Symmetrie);
            }
            else
            {
                Ausgabe.tafeltext.Add("f(x) = " + P.printLatex());
                Ausgabe.lehrertext.Add(konstante_Funktion_Symmetrie);
            }
            return Ausgabe;
        }
        // A nonzero constant term together with any nonzero odd coefficient (x^1, x^3, x^5) means
        // no symmetry. x^2 + 1 skips this rule because all its odd coefficients are zero.
        if (!P.koeff[0].gleichNull() && !(P.koeff[5].gleichNull() && P.koeff[3].gleichNull() && P.koeff[1].gleichNull()))
        {
            Ausgabe.tafeltext.Add("f(x) = " + P.printLatex());
            Ausgabe.lehrertext.Add(nicht_symmetrisch_koeff0);
            return Ausgabe;
        }
        // All odd coefficients zero means only even powers remain, giving axis symmetry. x^2 + 1
        // ends here.
        if (P.koeff[5].gleichNull() && P.koeff[3].gleichNull() && P.koeff[1].gleichNull())
        {
            Ausgabe.tafeltext.Add("f(x) = " + P.printLatex());
            Ausgabe.lehrertext.Add(Funktion_achsensymmetrisch);
            return Ausgabe;
        }
        // Reaching this test means the constant term is zero, because a nonzero constant would
        // already have returned at one of the two checks above. So zero x^4 and x^2 coefficients
        // leave only odd powers. x^3 + x ends here as point symmetric.
        if (P.koeff[4].gleichNull() && P.koeff[2].gleichNull())
        {
            Ausgabe.tafeltext.Add("f(x) = " + P.printLatex());
            Ausgabe.lehrertext.Add(Funktion_punktsymmetrisch);
            return Ausgabe;
        }
        // Anything left mixes even and odd powers, such as x^3 + x^2, and is reported as not
        // symmetric.
        Ausgabe.tafeltext.Add("f(x) = " + P.printLatex());
        Ausgabe.lehrertext.Add(nicht_symmetrisch_Expo);
        return Ausgabe;
    }

    /// <summary>
    /// Computes the angle of the tangent to sammel.polys[0] at x = sammel.faktoren[0] as arctan of
    /// the slope f'(x), shown in degrees with two decimals.
    /// </summary>
    public static AnaSolver Tangentenwinkel(Sammelobjekt sammel)
    {
        Polynom P = sammel.polys[0];
        Faktor x = sammel.faktoren[0];
        AnaSolver Ausgabetext = new AnaSolver();
        // A constant polynomial gets only the degree sentence and no angle, and the method returns
        // before any derivative is taken.
        if (P.grad() < 1)
        {
            Ausgabetext.tafeltext.Add(Berechne_Tangentenwinkel + "\n" + "f(x) = " + P.printLatex() + "\n" + an_der_Stelle + " x = " + x.printLatex());
            Ausgabetext.lehrertext.Add(f_hat_den_Grad_ + P.grad() + kein_Winkel_zur_Achse);
            return Ausgabetext;
        }
        Polynom P2 = P.ableitung();
        Ausgabetext.lehrertext.Add(Berechne_erste_Ableitung);
        Ausgabetext.tafeltext.Add(Berechne_Tangentenwinkel + "\nf(x) = " + P.printLatex() + "\n" + an_der_Stelle + " x = " + x.printLatex() + "\n\n" + Ableitung + "\nf^{\\ \\prime}(x) = " + P2.printLatex());
        Ausgabetext.lehrertext.Add(setze_x_in_fStrich_ein);
        // The slope m is evaluated exactly on the first derivative through auswertenAn; only the
        // arctan step switches to a double through toDezimal.
        Faktor m = P2.auswertenAn(x);
        Ausgabetext.tafeltext.Add("m = f^{\\ \\prime}(" + x.printLatex() + ") = " + m.printLatex());
        Ausgabetext.lehrertext.Add(der_Winkel_ist);
        double alpha = RadianToDegree(Math.Atan(m.toDezimal()));
        // Multiplying by 100 and casting to int truncates toward zero, which keeps two decimals. m
        // = 1 gives alpha = 45 and 4500, so 45. m = -0.5 gives alpha ≈ -26.5651, then -2656.51,
        // then -2656, so -26.56.
        int alphaMal100 = (int)(alpha * 100);
        float winkel = alphaMal100 / 100f;
        Ausgabetext.tafeltext.Add("\\alpha = " + "\\arctan(m) = " + winkel + "^\\circ");
        // The sign test uses the untruncated alpha, while the shown sum uses the truncated winkel.
        // For m = -0.5 the board adds -26.56 + 180 ≈ 153.44. Nonnegative angles get no extra line.
        if (alpha < 0)
        {
            Ausgabetext.lehrertext.Add(addiere_180_Grad);
            float winkelPlus180 = winkel + 180;
            Ausgabetext.tafeltext.Add("\\alpha = " + winkel + "^\\circ" + " + 180^\\circ = " + winkelPlus180 + "^\\circ");
        }
        return Ausgabetext;
    }

    /// <summary>
    /// Converts radians to degrees by multiplying with 180/π; Math.Atan(1) = π/4 becomes 45.
    /// </summary>
    static double RadianToDegree(double angle)
    {
        return angle * (180.0 / Math.PI);
    }


    /// <summary>
    /// Builds the tangent y = m·x + b of sammel.polys[0] at x = sammel.faktoren[0]. It takes y =
    /// f(x) and m = f'(x), then solves Ey = M·x + B for B. For f = x^2 at x = 1: Ey = 1, M = 2, B1
    /// = 2 and B = 1 - 2 = -1.
    /// </summary>
    public static AnaSolver Tangentengleichung(Sammelobjekt sammel)
    {
        Polynom P = sammel.polys[0];
        Faktor x = sammel.faktoren[0];
        AnaSolver Ausgabetext = new AnaSolver();
        // A constant polynomial gets only the degree sentence and no tangent steps.
        if (P.grad() < 1)
        {
            Ausgabetext.tafeltext.Add(Berechne_Tangentengleichung + "\nf(x) = " + P.printLatex() + "\n" + an_der_Stelle + " x = " + x.printLatex());
            Ausgabetext.lehrertext.Add(f_hat_den_Grad_ + P.grad() + _Polynome_von_diesem_Grad_haben_keine_Tangenten);
            return Ausgabetext;
        }
        Polynom P2 = P.ableitung();
        Ausgabetext.lehrertext.Add(Berechne_erste_Ableitung);
        Ausgabetext.tafeltext.Add(Berechne_Tangentengleichung + "\nf(x) = " + P.printLatex() + "\n" + an_der_Stelle + " x = " + x.printLatex() + "\n\n" + Ableitung + "\nf^{\\ \\prime}(x) = " + P2.printLatex());
        Ausgabetext.lehrertext.Add(erhalte_Steigung);
        // Unlike the angle method, y and m are computed in double precision through
        // auswertenAnDouble and then wrapped with new Faktor(value, 1) before printing.
        double EyDezimal = P.auswertenAnDouble(x.toDezimal());
        Faktor Ey = new Faktor(EyDezimal, 1);
        double MDezimal = P2.auswertenAnDouble(x.toDezimal());
        Faktor M = new Faktor(MDezimal, 1);
        Ausgabetext.tafeltext.Add("y = f(" + x.printLatex() + ") = " + Ey.printLatex() + "\nm = f^{\\ \\prime}(" + x.printLatex() + ") = " + M.printLatex());
        Ausgabetext.lehrertext.Add(setze_Werte_in_Tangentenformel_ein);
        Ausgabetext.tafeltext.Add(Formel + " y = m\\cdot x+b\ny = " + Ey.printLatex() + "\nm = " + M.printLatex() + "\nx = " + x.printLatex() + "\n\\Rightarrow " + Ey.printLatex() + " = " + M.printLatex() + " \\cdot " + x.printLatex() + " + b");
        Ausgabetext.lehrertext.Add(subtrahiere_mit_mx);
        // B1 = M·x is the product that is moved across the equals sign. The board's annotation
        // after the vertical bar prints B1 times -1 as the operation applied to both sides.
        Faktor B1 = M.mulReturn(x);
        string tafel = "y = m\\cdot x+b";
        tafel = tafel + "\n\\Leftrightarrow" + Ey.printLatex() + " = " + M.printLatex() + " \\cdot " + x.printLatex() + " + b";
        tafel = tafel + "\n\\Leftrightarrow" + Ey.printLatex() + " = " + B1.printLatex() + " + b | " + B1.mulReturn(-1).printLatex();
        // B = Ey - B1. In the x^2 example this is 1 - 2 = -1, shown as the last line of the
        // equivalence chain.
        Faktor B = Ey.subReturn(B1);
        tafel = tafel + "\n\\Leftrightarrow" + B.printLatex() + " = " + "b";
        Ausgabetext.tafeltext.Add(tafel);
        Ausgabetext.lehrertext.Add(Tangentengleichung_fertig);
        string ergebnis = tangentengleichung + "\n" + "y = " + M.printLatex() + " \\cdot x ";
        // When B is below zero, no plus sign is inserted and B's own text follows directly.
        // Otherwise "+ " is written before it, so the x^2 example ends as y = 2·x followed by B's
        // text.
        if (B.kleinerNull()) ergebnis = ergebnis + B.printLatex();
        else ergebnis = ergebnis + "+ " + B.printLatex();
        Ausgabetext.tafeltext.Add(ergebnis);
        return Ausgabetext;
    }

    /// <summary>
    /// Finds saddle points of sammel.polys[0]. P2, P3 and P4 are the first, second and third
    /// derivatives. Roots of P3 are candidates; a candidate with nonzero P4, or with a sign change
    /// of P3 around it, is kept. A kept point is a saddle point only if P2 is zero there. For x^3:
    /// P3 = 6x has root 0, P4 = 6, P2(0) = 0, so the saddle point is (0, 0). For x^3 + x, P2(0) =
    /// 1, so there is none.
    /// </summary>
    public static AnaSolver Sattelpunkte(Sammelobjekt sammel)
    {
        Polynom P = sammel.polys[0];
        AnaSolver Ausgabetext = new AnaSolver();
        Polynom P2 = P.ableitung();
        Polynom P3 = P2.ableitung();
        Polynom P4 = P3.ableitung();
        // The derivatives are already built, but polynomials below degree 3 only get the degree
        // sentence and return.
        if (P.grad() < 3)
        {
            Ausgabetext.tafeltext.Add("f(x) = " + P.printLatex());
            Ausgabetext.lehrertext.Add(f_hat_den_Grad_ + P.grad() + _Polynome_von_diesem_Grad_haben_keine_Sattelpunkte);
            return Ausgabetext;
        }
        List<Faktor> nst3 = P3.getNullstellen();
        Ausgabetext.tafeltext.Add(Berechne_die_Sattelpunkte_von + "\nf(x) = " + P.printLatex() + "\n\n" + Ableitungen + "\nf^{\\ \\prime}(x) = " + P2.printLatex() + "\nf^{\\ \\prime \\prime}(x) = " + P3.printLatex() + "\nf^{\\ \\prime \\prime \\prime}(x) = " + P4.printLatex());
        Ausgabetext.lehrertext.Add(Berechne_erste_zweite_und_dritte_Ableitung);
        Ausgabetext.lehrertext.Add(Berechne_Nst_zweite_Ableitung);
        // Without roots of the second derivative there are no candidates, so the method stops
        // after the derivative block with the no-zeros sentence.
        if (nst3.Count == 0)
        {
            Ausgabetext.tafeltext.Add(fStrichStrich_keine_Nst_Sattel);
            return Ausgabetext;
        }
        // Numbers the roots x_1, x_2, …: the loop writes each root followed by the next label, and
        // the last root is appended after the loop so no empty label trails. Roots r1, r2 give
        // "x_1 = r1", newline, "x_2 = r2".
        string tafel = fStrichStrich_gleich_null_gilt_fuer + "\nx_1 = ";
        for (int i = 0; i < nst3.Count - 1; i++)
        {
            tafel = tafel + nst3[i].printLatex() + "\n" + "x_" + (i + 2) + " = ";
        }
        tafel = tafel + nst3[nst3.Count - 1].printLatex();
        tafel = entferneZeilenUmbruch(tafel);
        Ausgabetext.tafeltext.Add(tafel);
        Ausgabetext.lehrertext.Add(Setze_Nst_von_fStrichStrich_ein);
        tafel = "";
        List<Faktor> nullstellen = new List<Faktor>();
        List<Faktor> sattelstellen = new List<Faktor>();
        // Each root of the second derivative is put into the third derivative and tested with
        // groesserNull, kleinerNull and gleichNull in turn. Either nonzero sign marks a possible
        // saddle point, and a zero third derivative defers the root to the sign test below.
        for (int i = 0; i < nst3.Count; i++)
        {
            Faktor c = P4.auswertenAn(nst3[i]);
            tafel = tafel + "f^{\\ \\prime \\prime \\prime}(" + nst3[i].printLatex() + ") = " + c.printLatex();
            if (c.groesserNull())
            {
                tafel = tafel + " > 0\n\\Rightarrow " + moeglicher_Sattelpunkt_an_dieser_Stelle + "\n\n";
                sattelstellen.Add(nst3[i]);
            }
            if (c.kleinerNull())
            {
                tafel = tafel + " < 0\n\\Rightarrow " + moeglicher_Sattelpunkt_an_dieser_Stelle + "\n\n";
                sattelstellen.Add(nst3[i]);
            }
            if (c.gleichNull())
            {
                tafel = tafel + "\n\\Rightarrow " + keine_Aussage + "\n\n";
                nullstellen.Add(nst3[i]);
            }
        }
        tafel = entferneZeilenUmbruch(tafel);
        Ausgabetext.tafeltext.Add(tafel);
        // The hint names the deferred roots. One root gets the singular sentence; several are
        // joined with the literal " und ", which SetEnglisch does not replace. The sentence from
        // vorzeichenwechsel_fStrichStrich begins with a line break of its own.
        if (nullstellen.Count > 0)
        {
            string hinweis = string.Empty;
            if (nullstellen.Count == 1)
            {
                hinweis = betrachteDieStelle + " x = " +
                    nullstellen[0].printLatex() + "." + vorzeichenwechsel_fStrichStrich;
            }
            else
            {
                hinweis = betrachteDieStellen;
                for (int i = 0; i < nullstellen.Count - 1; i++)
                {
                    hinweis = hinweis + "x = " +
                        nullstellen[i].printLatex() + " und ";
                }
                hinweis = hinweis + "x = " + nullstellen[nullstellen.Count - 1].printLatex();
                hinweis = hinweis + vorzeichenwechsel_fStrichStrich;
            }
            hinweis = entferneZeilenUmbruch(hinweis);
            Ausgabetext.lehrertext.Add(hinweis);
            string vorzeichenTafel = string.Empty;
            for (int i = 0; i < nullstellen.Count; i++)
            {
                // The sign test evaluates the second derivative in doubles at 0.0001 left and
                // right of the root. The four branches cover the cases where both sides are
                // nonzero; if either side comes out exactly zero, no branch matches and nothing is
                // written or kept for that root.
                double wertLinks = P3.auswertenAnDouble(nullstellen[i].toDezimal() - 0.0001);
                double wertRechts = P3.auswertenAnDouble(nullstellen[i].toDezimal() + 0.0001);

                // A sign change in either direction keeps the root as a candidate; continue skips
                // the remaining branches.
                if (wertLinks < 0 && wertRechts > 0)
                {
                    vorzeichenTafel = vorzeichenTafel + "\n" + "f^{\\ \\prime \\prime}(" + nullstellen[i].printLatex() + " - 0.001) < 0\nf^{\\ \\prime \\prime}(" + nullstellen[i].printLatex() + " + 0.001) > 0\n\\Rightarrow " + moeglicher_Sattelpunkt_an_dieser_Stelle + "\n\n";
                    sattelstellen.Add(nullstellen[i]);
                    continue;
                }
                if (wertLinks > 0 && wertRechts < 0)
                {
                    vorzeichenTafel = vorzeichenTafel + "\n" + "f^{\\ \\prime \\prime}(" + nullstellen[i].printLatex() + " - 0.001) > 0\nf^{\\ \\prime \\prime}(" + nullstellen[i].printLatex() + " + 0.001) < 0\n\\Rightarrow " + moeglicher_Sattelpunkt_an_dieser_Stelle + "\n\n";
                    sattelstellen.Add(nullstellen[i]);
                    continue;
                }
                // The same sign on both sides means no inflection, so the root is reported as no
                // saddle point and is not kept.
                if (wertLinks < 0 && wertRechts < 0)
                {
                    vorzeichenTafel = vorzeichenTafel + "\n" + "f^{\\ \\prime \\prime}(" + nullstellen[i].printLatex() + " - 0.001) < 0\nf^{\\ \\prime \\prime}(" + nullstellen[i].printLatex() + " + 0.001) < 0\n\\Rightarrow " + Kein_Sattelpunkt_an_dieser_Stelle + "\n\n";
                    continue;
                }
                if (wertLinks > 0 && wertRechts > 0)
                {
                    vorzeichenTafel = vorzeichenTafel + "\n" + "f^{\\ \\prime \\prime}(" + nullstellen[i].printLatex() + " - 0.001) > 0\nf^{\\ \\prime \\prime}(" + nullstellen[i].printLatex() + " + 0.001) > 0\n \\Rightarrow " + Kein_Sattelpunkt_an_dieser_Stelle + "\n\n";
                    continue;
                }
            }
            vorzeichenTafel = entferneZeilenUmbruch(vorzeichenTafel);
            Ausgabetext.tafeltext.Add(vorzeichenTafel);
        }
        // With no kept candidates the summary says f has no saddle points, and the
        // first-derivative check is skipped.
        if (sattelstellen.Count == 0)
        {
            Ausgabetext.lehrertext.Add(Kandidat_fuer_Sattelstellen);
            Ausgabetext.tafeltext.Add(insgesamt_erhalten_wir + "\n\n" + f_hat_keine_Sattelpunkte);
            return Ausgabetext;
        }
        string einsetzTafel = string.Empty;
        string ergebnis = insgesamt_erhalten_wir;
        Ausgabetext.lehrertext.Add(moegliche_Sattelpunkte_einsetzen);
        for (int i = 0; i < sattelstellen.Count; i++)
        {
            // The first derivative at each kept candidate decides: zero gives a saddle point with
            // y = f(x) added to ergebnis, while any other value is shown as not equal to 0.
            Faktor g = P2.auswertenAn(sattelstellen[i]);
            einsetzTafel = einsetzTafel + "f^{\\ \\prime}(" + sattelstellen[i].printLatex() + ") = " + g.printLatex();
            if (g.gleichNull())
            {
                einsetzTafel = einsetzTafel + "\n\\Rightarrow " + Sattelpunkt_an_dieser_Stelle + "\n\n";
                Faktor a = P.auswertenAn(sattelstellen[i]);
                ergebnis = ergebnis + "\n\n" + Sattelpunkt_bei + "\n(" + sattelstellen[i].printLatex() + ", " + "f(" + sattelstellen[i].printLatex() + ")) = (" + sattelstellen[i].printLatex() + ", " + a.printLatex() + ")";
            }
            else
            {
                einsetzTafel = einsetzTafel + " \\not {=} 0\n\\Rightarrow " + Kein_Sattelpunkt_an_dieser_Stelle + "\n\n";
            }
        }
        einsetzTafel = entferneZeilenUmbruch(einsetzTafel);
        Ausgabetext.tafeltext.Add(einsetzTafel);
        // ergebnis differs from its heading only if at least one saddle point was appended.
        // Otherwise the same no-saddle-points ending as above is written.
        if (!ergebnis.Equals(insgesamt_erhalten_wir))
        {
            Ausgabetext.lehrertext.Add(Setze_Sattelstellen_ein);
            ergebnis = entferneZeilenUmbruch(ergebnis);
            Ausgabetext.tafeltext.Add(ergebnis);
            return Ausgabetext;
        }
        Ausgabetext.lehrertext.Add(Kandidat_fuer_Sattelstellen);
        Ausgabetext.tafeltext.Add(insgesamt_erhalten_wir + "\n\n" + f_hat_keine_Sattelpunkte);
        return Ausgabetext;
    }

    /// <summary>
    /// Finds inflection points of sammel.polys[0], with P2, P3 and P4 as the first three
    /// derivatives. A root of P3 with nonzero P4 is an inflection point right away; a root with
    /// zero P4 needs a sign change of P3. For x^3 - 3x^2: P3 = 6x - 6 has root 1, P4 = 6 &gt; 0, so
    /// the point is (1, f(1)) = (1, -2).
    /// </summary>
    public static AnaSolver Wendepunkte(Sammelobjekt sammel)
    {
        Polynom P = sammel.polys[0];
        AnaSolver Ausgabetext = new AnaSolver();
        Polynom P2 = P.ableitung();
        Polynom P3 = P2.ableitung();
        Polynom P4 = P3.ableitung();
        if (P.grad() < 3)
        {
            Ausgabetext.tafeltext.Add("f(x) = " + P.printLatex());
            Ausgabetext.lehrertext.Add(f_hat_den_Grad_ + P.grad() + _Polynome_von_diesem_Grad_haben_keine_Wendepunkte);
            return Ausgabetext;
        }
        List<Faktor> nst3 = P3.getNullstellen();
        Ausgabetext.tafeltext.Add(Berechne_die_Wendepunkte_von + "\nf(x) = " + P.printLatex() + "\n\n" + Ableitungen + "\nf^{\\ \\prime}(x) = " + P2.printLatex() + "\nf^{\\ \\prime \\prime}(x) = " + P3.printLatex() + "\nf^{\\ \\prime \\prime \\prime}(x) = " + P4.printLatex());
        Ausgabetext.lehrertext.Add(Berechne_erste_zweite_und_dritte_Ableitung);
        Ausgabetext.lehrertext.Add(Berechne_Nst_zweite_Ableitung);
        // No roots of the second derivative ends the solution after the derivative block; no
        // summary line is added.
        if (nst3.Count == 0)
        {
            Ausgabetext.tafeltext.Add(fStrichStrich_keine_Nst);
            return Ausgabetext;
        }
        string tafel = fStrichStrich_gleich_null_gilt_fuer + "\nx_1 = ";
        for (int i = 0; i < nst3.Count - 1; i++)
        {
            tafel = tafel + nst3[i].printLatex() + "\n" + "x_" + (i + 2) + " = ";
        }
        tafel = tafel + nst3[nst3.Count - 1].printLatex();
        tafel = entferneZeilenUmbruch(tafel);
        Ausgabetext.tafeltext.Add(tafel);
        Ausgabetext.lehrertext.Add(Setze_Nst_von_fStrichStrich_ein);
        // ergebnis starts as the bare heading and grows by one point line per inflection point
        // found, either below or in the sign test. The final comparison against the heading
        // detects whether any were found.
        string ergebnis = insgesamt_erhalten_wir;
        tafel = "";
        List<Faktor> nullstellen = new List<Faktor>();
        for (int i = 0; i < nst3.Count; i++)
        {
            Faktor c = P4.auswertenAn(nst3[i]);
            tafel = tafel + "f^{\\ \\prime \\prime \\prime}(" + nst3[i].printLatex() + ") = " + c.printLatex();
            // Both signs of the third derivative lead to the same recorded point; only the ">" or
            // "<" shown on the board differs.
            if (c.groesserNull())
            {
                tafel = tafel + " > 0\n\\Rightarrow " + Wendepunkt_an_dieser_Stelle + "\n\n";
                Faktor a = P.auswertenAn(nst3[i]);
                ergebnis = ergebnis + "\n\n" + Wendepunkt_bei + "\n(" + nst3[i].printLatex() + ", " + "f(" + nst3[i].printLatex() + ")) = (" + nst3[i].printLatex() + ", " + a.printLatex() + ")";
            }
            if (c.kleinerNull())
            {
                tafel = tafel + " < 0\n\\Rightarrow " + Wendepunkt_an_dieser_Stelle + "\n\n";
                Faktor a = P.auswertenAn(nst3[i]);
                ergebnis = ergebnis + "\n\n" + Wendepunkt_bei + "\n(" + nst3[i].printLatex() + ", " + "f(" + nst3[i].printLatex() + ")) = (" + nst3[i].printLatex() + ", " + a.printLatex() + ")";
            }
            // A zero third derivative gives no conclusion. For x^4, P3 = 12x^2 has root 0 and P4 =
            // 24x is 0 there, so 0 goes to the sign test.
            if (c.gleichNull())
            {
                tafel = tafel + "\n\\Rightarrow " + keine_Aussage + "\n\n";
                nullstellen.Add(nst3[i]);
            }
        }
        tafel = entferneZeilenUmbruch(tafel);
        Ausgabetext.tafeltext.Add(tafel);

        if (nullstellen.Count > 0)
        {
            string hinweis = string.Empty;
            if (nullstellen.Count == 1)
            {
                hinweis = betrachteDieStelle + " x = " +
                    nullstellen[0].printLatex() + "." + vorzeichenwechsel_fStrichStrich;
            }
            else
            {
                hinweis = betrachteDieStellen;
                for (int i = 0; i < nullstellen.Count - 1; i++)
                {
                    hinweis = hinweis + "x = " +
                        nullstellen[i].printLatex() + " und ";
                }
                hinweis = hinweis + "x = " + nullstellen[nullstellen.Count - 1].printLatex();
                hinweis = hinweis + vorzeichenwechsel_fStrichStrich;
            }
            hinweis = entferneZeilenUmbruch(hinweis);
            Ausgabetext.lehrertext.Add(hinweis);
            string vorzeichenTafel = string.Empty;

            for (int i = 0; i < nullstellen.Count; i++)
            {
                // Second-derivative values 0.0001 left and right of the root decide. For x^4 both
                // sides are positive, so no inflection point is reported. Exactly zero values
                // match no branch and leave the root unmentioned.
                double wertLinks = P3.auswertenAnDouble(nullstellen[i].toDezimal() - 0.0001);
                double wertRechts = P3.auswertenAnDouble(nullstellen[i].toDezimal() + 0.0001);

                // A sign change records the inflection point with y = f(x) directly into ergebnis
                // and skips the other branches.
                if (wertLinks < 0 && wertRechts > 0)
                {
                    vorzeichenTafel = vorzeichenTafel + "\n" + "f^{\\ \\prime \\prime}(" + nullstellen[i].printLatex() + " - 0.001) < 0\nf^{\\ \\prime \\prime}(" + nullstellen[i].printLatex() + " + 0.001) > 0\n\\Rightarrow " + Wendepunkt_an_dieser_Stelle + "\n";
                    Faktor a = P.auswertenAn(nullstellen[i]);
                    ergebnis = ergebnis + "\n\n" + Wendepunkt_bei + "\n(" + nullstellen[i].printLatex() + ", " + "f(" + nullstellen[i].printLatex() + ")) = (" + nullstellen[i].printLatex() + ", " + a.printLatex() + ")";
                    continue;
                }
                if (wertLinks > 0 && wertRechts < 0)
                {
                    vorzeichenTafel = vorzeichenTafel + "\n" + "f^{\\ \\prime \\prime}(" + nullstellen[i].printLatex() + " - 0.001) > 0\nf^{\\ \\prime \\prime}(" + nullstellen[i].printLatex() + " + 0.001) < 0\n\\Rightarrow " + Wendepunkt_an_dieser_Stelle + "\n";
                    Faktor a = P.auswertenAn(nullstellen[i]);
                    ergebnis = ergebnis + "\n\n" + Wendepunkt_bei + "\n(" + nullstellen[i].printLatex() + ", " + "f(" + nullstellen[i].printLatex() + ")) = (" + nullstellen[i].printLatex() + ", " + a.printLatex() + ")";
                    continue;
                }
                if (wertLinks < 0 && wertRechts < 0)
                {
                    vorzeichenTafel = vorzeichenTafel + "\n" + "f^{\\ \\prime \\prime}(" + nullstellen[i].printLatex() + " - 0.001) < 0\nf^{\\ \\prime \\prime}(" + nullstellen[i].printLatex() + " + 0.001) < 0\n\\Rightarrow " + Kein_Wendepunkt_an_dieser_Stelle + "\n";
                    continue;
                }
                if (wertLinks > 0 && wertRechts > 0)
                {
                    vorzeichenTafel = vorzeichenTafel + "\n" + "f^{\\ \\prime \\prime}(" + nullstellen[i].printLatex() + " - 0.001) > 0\nf^{\\ \\prime \\prime}(" + nullstellen[i].printLatex() + " + 0.001) > 0\n \\Rightarrow " + Kein_Wendepunkt_an_dieser_Stelle + "\n";
                    continue;
                }
            }
            vorzeichenTafel = entferneZeilenUmbruch(vorzeichenTafel);
            Ausgabetext.tafeltext.Add(vorzeichenTafel);
        }
        // If any point was appended, the summary is trimmed and shown. Otherwise the ending states
        // that f has no inflection points.
        if (!ergebnis.Equals(insgesamt_erhalten_wir))
        {
            Ausgabetext.lehrertext.Add(Setze_Wendestellen_ein);
            ergebnis = entferneZeilenUmbruch(ergebnis);
            Ausgabetext.tafeltext.Add(ergebnis);
            return Ausgabetext;
        }
        Ausgabetext.lehrertext.Add(Kandidat_fuer_Wendestellen);
        Ausgabetext.tafeltext.Add(insgesamt_erhalten_wir + "\n\n" + f_hat_keine_Wendepunkte);
        return Ausgabetext;
    }

    /// <summary>
    /// Finds extreme points of sammel.polys[0] with P2 = f' and P3 = f''. Roots of f' are tested
    /// with f'' (positive gives a low point, negative a high point); a zero f'' falls back to a
    /// sign test of f'. For x^2 - 4x: f' = 2x - 4 has root 2, f'' = 2 &gt; 0, so the low point is
    /// (2, -4).
    /// </summary>
    public static AnaSolver Extrempunkte(Sammelobjekt sammel)
    {
        Polynom P = sammel.polys[0];
        AnaSolver Ausgabetext = new AnaSolver();
        Polynom P2 = P.ableitung();
        Polynom P3 = P2.ableitung();
        // Constants and linear polynomials only get the degree sentence and return.
        if (P.grad() < 2)
        {
            Ausgabetext.tafeltext.Add("f(x) = " + P.printLatex());
            Ausgabetext.lehrertext.Add(f_hat_den_Grad_ + P.grad() + _Polynome_von_diesem_Grad_haben_keine_Extrempunkte);
            return Ausgabetext;
        }
        List<Faktor> nst2 = P2.getNullstellen();
        Ausgabetext.tafeltext.Add(Berechne_die_Extrempunkte_von + "\nf(x) = " + P.printLatex() + "\n\n" + Ableitungen + "\nf^{\\ \\prime}(x) = " + P2.printLatex() + "\nf^{\\ \\prime\\prime}(x) = " + P3.printLatex());
        Ausgabetext.lehrertext.Add(Berechne_erste_und_zweite_Ableitung);
        Ausgabetext.lehrertext.Add(Berechne_Nst_erste_Ableitung);
        // f' without roots ends the solution with the no-extremes sentence and no summary.
        if (nst2.Count == 0)
        {
            Ausgabetext.tafeltext.Add(fStrich_keine_Nst);
            return Ausgabetext;
        }
        string tafel = fStrich_gleich_null_gilt_fuer + "\nx_1 = ";
        for (int i = 0; i < nst2.Count - 1; i++)
        {
            tafel = tafel + nst2[i].printLatex() + "\n" + "x_" + (i + 2) + " = ";
        }
        tafel = tafel + nst2[nst2.Count - 1].printLatex();
        tafel = entferneZeilenUmbruch(tafel);
        Ausgabetext.tafeltext.Add(tafel);
        Ausgabetext.lehrertext.Add(Setze_Nst_ein);
        string ergebnis = insgesamt_erhalten_wir;
        tafel = "";
        List<Faktor> nullstellen = new List<Faktor>();
        // Each root of f' is put into f''. Point lines in ergebnis end with an extra line break,
        // which is trimmed from the end before display.
        for (int i = 0; i < nst2.Count; i++)
        {
            Faktor f = P3.auswertenAn(nst2[i]);
            tafel = tafel + "f^{\\ \\prime\\prime}(" + nst2[i].printLatex() + ") = " + f.printLatex();
            if (f.groesserNull())
            {
                tafel = tafel + " > 0\n\\Rightarrow " + Tiefpunkt_an_dieser_Stelle + "\n\n";
                Faktor a = P.auswertenAn(nst2[i]);
                ergebnis = ergebnis + "\n\n" + Tiefpunkt_bei + "\n(" + nst2[i].printLatex() + ", " + "f(" + nst2[i].printLatex() + ")) = (" + nst2[i].printLatex() + ", " + a.printLatex() + ")\n";
            }
            if (f.kleinerNull())
            {
                tafel = tafel + " < 0\n\\Rightarrow " + Hochpunkt_an_dieser_Stelle + "\n\n";
                Faktor a = P.auswertenAn(nst2[i]);
                ergebnis = ergebnis + "\n\n" + Hochpunkt_bei + "\n(" + nst2[i].printLatex() + ", " + "f(" + nst2[i].printLatex() + ")) = (" + nst2[i].printLatex() + ", " + a.printLatex() + ")\n";
            }
            if (f.gleichNull())
            {
                tafel = tafel + "\n\\Rightarrow " + keine_Aussage + "\n\n";
                nullstellen.Add(nst2[i]);
            }
        }
        tafel = entferneZeilenUmbruch(tafel);
        Ausgabetext.tafeltext.Add(tafel);

        // Roots with f'' = 0 need the sign test. Here several roots are joined with " und" and a
        // line break and closed with a period, and the hint is added without passing through
        // entferneZeilenUmbruch.
        if (nullstellen.Count > 0)
        {
            string hinweis = string.Empty;
            if (nullstellen.Count == 1)
            {
                hinweis = betrachteDieStelle + " x = " +
                    nullstellen[0].printLatex() + "." + vorzeichenwechsel_fStrich;
            }
            else
            {
                hinweis = betrachteDieStellen;
                for (int i = 0; i < nullstellen.Count - 1; i++)
                {
                    hinweis = hinweis + "x = " +
                        nullstellen[i].printLatex() + " und\n";
                }
                hinweis = hinweis + "x = " + nullstellen[nullstellen.Count - 1].printLatex() + ".";
                hinweis = hinweis + vorzeichenwechsel_fStrich;
            }
            Ausgabetext.lehrertext.Add(hinweis);
            string vorzeichenTafel = string.Empty;

            for (int i = 0; i < nullstellen.Count; i++)
            {
                // f' is evaluated in doubles 0.0001 left and right of the root. For x^4, f' = 4x^3
                // is negative left and positive right of 0, giving the low point (0, 0).
                double wertLinks = P2.auswertenAnDouble(nullstellen[i].toDezimal() - 0.0001);
                double wertRechts = P2.auswertenAnDouble(nullstellen[i].toDezimal() + 0.0001);

                if (wertLinks < 0 && wertRechts > 0)
                {
                    vorzeichenTafel = vorzeichenTafel + "\n" + "f^{\\ \\prime}(" + nullstellen[i].printLatex() + " - 0.0001) < 0\nf^{\\ \\prime}(" + nullstellen[i].printLatex() + " + 0.0001) > 0\n\\Rightarrow " + Tiefpunkt_an_dieser_Stelle + "\n\n";
                    Faktor a = P.auswertenAn(nullstellen[i]);
                    ergebnis = ergebnis + "\n\n" + Tiefpunkt_bei + "\n(" + nullstellen[i].printLatex() + ", " + "f(" + nullstellen[i].printLatex() + ")) = (" + nullstellen[i].printLatex() + ", " + a.printLatex() + ")\n";
                    continue;
                }
                if (wertLinks > 0 && wertRechts < 0)
                {
                    vorzeichenTafel = vorzeichenTafel + "\n" + "f^{\\ \\prime}(" + nullstellen[i].printLatex() + " - 0.0001) > 0\nf^{\\ \\prime}(" + nullstellen[i].printLatex() + " + 0.0001) < 0\n\\Rightarrow  " + Hochpunkt_an_dieser_Stelle + "\n\n";
                    Faktor a = P.auswertenAn(nullstellen[i]);
                    ergebnis = ergebnis + "\n\n" + Hochpunkt_bei + "\n(" + nullstellen[i].printLatex() + ", " + "f(" + nullstellen[i].printLatex() + ")) = (" + nullstellen[i].printLatex() + ", " + a.printLatex() + ")\n";

                    continue;
                }
                // The same sign on both sides, as for x^3 where f' = 3x^2 is positive on both
                // sides of 0, is labelled a saddle point and is not added to the summary.
                if (wertLinks < 0 && wertRechts < 0)
                {
                    vorzeichenTafel = vorzeichenTafel + "\n" + "f^{\\ \\prime}(" + nullstellen[i].printLatex() + " - 0.0001) < 0\nf^{\\ \\prime}(" + nullstellen[i].printLatex() + " + 0.0001) < 0\n\\Rightarrow  " + Sattelpunkt_an_dieser_Stelle + "\n\n";
                    continue;
                }
                if (wertLinks > 0 && wertRechts > 0)
                {
                    vorzeichenTafel = vorzeichenTafel + "\n" + "f^{\\ \\prime}(" + nullstellen[i].printLatex() + " - 0.001) > 0\nf^{\\ \\prime}(" + nullstellen[i].printLatex() + " + 0.001) > 0\n\\Rightarrow  " + Sattelpunkt_an_dieser_Stelle + "\n\n";
                    continue;
                }
            }
            vorzeichenTafel = entferneZeilenUmbruch(vorzeichenTafel);
            Ausgabetext.tafeltext.Add(vorzeichenTafel);
        }
        // At least one appended point shows the summary. Otherwise the no-extremes ending follows,
        // which also covers roots whose sign test matched no branch.
        if (!ergebnis.Equals(insgesamt_erhalten_wir))
        {
            Ausgabetext.lehrertext.Add(Setze_Extremstellen_ein);
            ergebnis = entferneZeilenUmbruch(ergebnis);
            Ausgabetext.tafeltext.Add(ergebnis);
            return Ausgabetext;
        }
        Ausgabetext.lehrertext.Add(Kandidat_fuer_Extremstellen);
        Ausgabetext.tafeltext.Add(insgesamt_erhalten_wir + "\n\n" + f_hat_keine_Extrempunkte);
        return Ausgabetext;
    }
    /// <summary>
    /// Computes the slope through (x1|f1) and (x2|f2), read from faktoren[0..3] in that order, as
    /// (f2 - f1)/(x2 - x1). For (1|2) and (3|8): 6/2 = 3.
    /// </summary>
    public static AnaSolver SekantensteigungBerechnen(Sammelobjekt sammel)
    {
        Faktor x1 = sammel.faktoren[0];
        Faktor f1 = sammel.faktoren[1];
        Faktor x2 = sammel.faktoren[2];
        Faktor f2 = sammel.faktoren[3];
        AnaSolver Ausgabetext = new AnaSolver();
        string s = Berechne_Sekantensteigung + "\n" + "(x_1|y_1) = (" + x1.printLatex() + "|" + f1.printLatex() + "), (x_2|y_2) = (" + x2.printLatex() + "|" + f2.printLatex() + ")";
        s = s + "\n\n" + Die_Sekantensteigung_ist + "\nm = " + "\\frac{y_2-y_1}{x_2-x_1} = \\frac{" + f2.printLatex() + "-" + f1.printLatex() + "}{" + x2.printLatex() + "-" + x1.printLatex() + "} = ";
        // m starts as the difference f2 - f1 and is divided in place by x2 - x1. x1 and x2 are not
        // compared first, so equal x values hand a zero divisor straight to Faktor.div.
        Faktor m = (f2.subReturn(f1));
        m.div(x2.subReturn(x1));
        // The two differences are recomputed for the middle fraction, so the board shows the
        // substituted fraction, then the reduced differences, then m.
        s = s + "\\frac{" + f2.subReturn(f1).printLatex() + "}{" + x2.subReturn(x1).printLatex() + "} = " + m.printLatex();
        Ausgabetext.tafeltext.Add(s);
        Ausgabetext.lehrertext.Add(Sekantensteigung_mit_Formel);
        return Ausgabetext;
    }
    /// <summary>
    /// Builds the secant y = m·x + b through (x1|f1) and (x2|f2) from faktoren[0..3]. m comes from
    /// the slope formula and b from putting the first point into the line. For (1|2) and (3|8): m =
    /// 3 and b = 2 - 3·1 = -1.
    /// </summary>
    public static AnaSolver SekantengleichungBerechnen(Sammelobjekt sammel)
    {
        Faktor x1 = sammel.faktoren[0];
        Faktor f1 = sammel.faktoren[1];
        Faktor x2 = sammel.faktoren[2];
        Faktor f2 = sammel.faktoren[3];
        AnaSolver Ausgabetext = new AnaSolver();
        string s = Berechne_Sekante + "\n" + "(x_1|y_1) = (" + x1.printLatex() + "|" + f1.printLatex() + "), (x_2|y_2) = (" + x2.printLatex() + "|" + f2.printLatex() + ")";
        s = s + "\n\n" + Gesucht + "\ny = m \\cdot x + b " + mit + "\ny_1 = m \\cdot x_1 + b\ny_2 = m \\cdot x_2 + b";
        Ausgabetext.tafeltext.Add(s);
        Ausgabetext.lehrertext.Add(Schreibe_zunaechst_allgemeine_Form_auf);
        Ausgabetext.lehrertext.Add(m_erhaelt_man);
        Faktor m = (f2.subReturn(f1));
        m.div(x2.subReturn(x1));
        string tafel = "\nm = " + "\\frac{y_2-y_1}{x_2-x_1} = \\frac{" + f2.printLatex() + "-" + f1.printLatex() + "}{" + x2.printLatex() + "-" + x1.printLatex() + "} = ";
        tafel = tafel + "\\frac{" + f2.subReturn(f1).printLatex() + "}{" + x2.subReturn(x1).printLatex() + "} = " + m.printLatex();
        Ausgabetext.tafeltext.Add(tafel);
        Ausgabetext.lehrertext.Add(Setze_ersten_Punkt_ein);
        tafel = "y = m \\cdot x + b\n\\Rightarrow y_1 = m \\cdot x_1 + b\n\\Leftrightarrow " + f1.printLatex() + " = " + m.printLatex() + " \\cdot " + x1.printLatex() + " + b";
        tafel = tafel + "\n\\Leftrightarrow " + f1.printLatex() + " = " + m.mulReturn(x1).printLatex() + " + b \\vert -" + m.mulReturn(x1).printLatex() + "\n";
        // b = f1 - m·x1. Only the first point is used; the second enters only through m.
        Faktor b = f1.subReturn(m.mulReturn(x1));
        tafel = tafel + "\\Leftrightarrow " + b.printLatex() + " = b";
        Ausgabetext.tafeltext.Add(tafel);
        Ausgabetext.lehrertext.Add(Nun_haben_wir_alles);
        // The final line always writes " + " before b's text, whatever its sign.
        Ausgabetext.tafeltext.Add(Die_gesuchte_Sekante_ist + "\n" + " y = " + m.printLatex() + " \\cdot x + " + b.printLatex());
        return Ausgabetext;
    }

    /// <summary>
    /// Solves a·x^2 + b·x + c = 0 with the quadratic formula, reading a, b and c from koeff[2],
    /// koeff[1] and koeff[0] as copies. For x^2 - 5x + 6: d = 25 - 24 = 1, x1 = (5 + 1)/2 = 3 and
    /// x2 = (5 - 1)/2 = 2.
    /// </summary>
    public static AnaSolver ABCFormel(Sammelobjekt sammel)
    {
        AnaSolver Ausgabetext = new AnaSolver();
        Polynom P = sammel.polys[0];
        string tafel = Bestimme_NST_von + "\nf(x) = " + P.printLatex() + "\n\n" + Formel_lautet + "\nx_{1,2} = \\frac{-b\\pm\\sqrt{b^2-4ac}}{2a}";
        Ausgabetext.tafeltext.Add(tafel);
        Ausgabetext.lehrertext.Add(Betrachte_Formel);
        Faktor a = (P.koeff[2].copy());
        Faktor b = (P.koeff[1].copy());
        Faktor c = (P.koeff[0].copy());

        // The expanded form joins the coefficients with "+" and with x^2 and x, whatever their
        // signs.
        string s = "\nf(x) = " + P.koeff[2].printLatex() + "x^2 + " + P.koeff[1].printLatex() + "x + " + P.koeff[0].printLatex() + "\n";
        s = s + "\na = " + a.printLatex() + "\n\nb = " + b.printLatex() + "\n\nc = " + c.printLatex();
        Ausgabetext.tafeltext.Add(s);
        Ausgabetext.lehrertext.Add(a_b_c_sind);
        Ausgabetext.lehrertext.Add(Wir_setzen_abc_ein);
        s = "\na = " + a.printLatex() + "\n\nb = " + b.printLatex() + "\n\nc = " + c.printLatex() + "\n\nx_{1,2}" + " = " + "\\frac{-" + b.printLatex() + "\\pm\\sqrt{" + "(" + b.printLatex() + ")^2-4 \\cdot " + a.printLatex() + " \\cdot " + c.printLatex() + "}}{2 \\cdot " + a.printLatex() + "}";
        Faktor minusB = (b.mulReturn(-1));
        Faktor bQuadrat = b.mulReturn(b);
        // The discriminant d = b·b - 4·a·c decides the three endings: two roots, one root or none.
        Faktor d = bQuadrat.subReturn(a.mulReturn(4).mulReturn(c));
        s = s + " = " + "\\frac{" + minusB.printLatex() + " \\pm " + "\\sqrt{" + d.printLatex() + "}}{2 \\cdot " + a.printLatex() + "}";
        Ausgabetext.tafeltext.Add(s);
        if (d.groesserNull())
        {
            // The numerators -b ± √d are formed first, and the fraction over 2a is printed before
            // x1z and x2z are divided in place. The board therefore shows the unreduced fraction
            // followed by the quotient.
            Faktor x1z = (minusB.addReturn(d.getWurzel()));
            Faktor x2z = (minusB.subReturn(d.getWurzel()));
            string nstTafel = "x_1 = \\frac{" + minusB.printLatex() + " + " + "\\sqrt{" + d.printLatex() + "}}{2 \\cdot " + a.printLatex() + "} = \\frac{" + x1z.printLatex() + "}{" + a.mulReturn(2).printLatex() + "}";
            x1z.div(a.mulReturn(2));
            nstTafel = nstTafel + " = " + x1z.printLatex();

            Ausgabetext.lehrertext.Add(Wir_machen_ein_Plus);
            Ausgabetext.tafeltext.Add(nstTafel);
            nstTafel = "x_2 = \\frac{" + minusB.printLatex() + " - " + "\\sqrt{" + d.printLatex() + "}}{2 \\cdot " + a.printLatex() + "} = \\frac{" + x2z.printLatex() + "}{" + a.mulReturn(2).printLatex() + "}";
            x2z.div(a.mulReturn(2));
            nstTafel = nstTafel + " = " + x2z.printLatex();
            Ausgabetext.lehrertext.Add(Wir_machen_ein_Minus);
            Ausgabetext.tafeltext.Add(nstTafel);
            Ausgabetext.lehrertext.Add(nun_haben_wir_alle_nst);
            Ausgabetext.tafeltext.Add("\n" + die_nst_sind + "\n\nx_1 = " + x1z.printLatex() + "\n\nx_2 = " + x2z.printLatex());
            x2z.div(a.mulReturn(2));
            return Ausgabetext;
        }
        // A zero discriminant gives the single root -b/(2a). For x^2 - 4x + 4: 4/2 = 2. The line
        // also writes the ± with √0 to show why only one value remains.
        if (d.gleichNull())
        {
            Ausgabetext.lehrertext.Add(nur_eine_nst);
            Faktor x = minusB.copy();
            x.div(a.mulReturn(2));
            Ausgabetext.tafeltext.Add(einzige_nst_ist + "\n\nx" + " = " + "\\frac{" + minusB.printLatex() + "}{2 \\cdot " + a.printLatex() + "}" + " \\pm" + "\\frac{\\sqrt{" + "0" + "}}{2 \\cdot " + a.printLatex() + "}" + " = " + "\\frac{" + minusB.printLatex() + "}{2 \\cdot " + a.printLatex() + "}" + " = " + x.printLatex());
            return Ausgabetext;
        }
        // A negative discriminant ends with the no-roots sentences, and no square root is taken.
        Ausgabetext.lehrertext.Add(keine_nst_da_kleiner_null);
        Ausgabetext.tafeltext.Add("\n" + keine_nst);
        return Ausgabetext;
    }
    /// <summary>
    /// Solves the quadratic with the p-q formula. It divides koeff[1] and koeff[0] by koeff[2] to
    /// get p and q, so the input is expected to be quadratic. For x^2 - 5x + 6: p = -5, q = 6, -p/2
    /// = 2.5, d = 6.25 - 6 = 0.25, and the roots are 2.5 ± 0.5, that is 3 and 2.
    /// </summary>
    public static AnaSolver PQFormel(Sammelobjekt sammel)
    {
        AnaSolver Ausgabetext = new AnaSolver();
        Polynom P = sammel.polys[0];
        string tafel = Bestimme_NST_von + "\nf(x) = " + P.printLatex() + "\n\n" + pqFormel_lautet + "\nx_{1,2} = -\\frac{p}{2}\\pm\\sqrt{\\(\\frac{p}{2}\\)^2-q}";
        Ausgabetext.tafeltext.Add(tafel);
        Ausgabetext.lehrertext.Add(Betrachte_pq);
        Faktor p = (P.koeff[1].copy());
        Faktor q = (P.koeff[0].copy());

        p.div(P.koeff[2]);
        q.div(P.koeff[2]);
        string s = "\nf(x) = " + P.koeff[2].printLatex() + "x^2 + " + P.koeff[1].printLatex() + "x + " + P.koeff[0].printLatex() + "\n\np = \\frac{" + P.koeff[1].printLatex() + "}{" + P.koeff[2].printLatex() + "} = " + p.printLatex() + "\n\nq = \\frac{" + P.koeff[0].printLatex() + "}{" + P.koeff[2].printLatex() + "} = " + q.printLatex();
        Ausgabetext.tafeltext.Add(s);
        Ausgabetext.lehrertext.Add(Unser_p_ist);
        s = "\np = " + p.printLatex() + "\n\nq = " + q.printLatex() + "\n\nx_{1,2} = -\\frac{" + p.printLatex() + "}{2} \\pm\\sqrt{\\(\\frac{" + p.printLatex() + "}{2}\\)^2 - " + q.printLatex() + "}";
        // Dividing p by -2 gives -p/2 directly. Its square equals (p/2)^2, so d = (p/2)^2 - q
        // needs no separate half of p.
        Faktor minusPHalbe = (p.divReturn(-2));
        Faktor pHalbeQuadrat = minusPHalbe.mulReturn(minusPHalbe);
        Faktor d = pHalbeQuadrat.subReturn(q);
        s = s + " = " + minusPHalbe.printLatex() + " \\pm" + "\\sqrt{" + d.printLatex() + "}";
        Ausgabetext.tafeltext.Add(s);
        Ausgabetext.lehrertext.Add(Wir_setzen_p_und_q_ein);
        if (d.groesserNull())
        {
            // x1 holds -p/2 minus the root and x2 holds -p/2 plus it. The board labels the plus
            // result x_1 and the minus result x_2, so the displayed order is the reverse of the
            // variable names.
            Faktor x1 = minusPHalbe.subReturn(d.getWurzel());
            Faktor x2 = minusPHalbe.addReturn(d.getWurzel());
            Ausgabetext.lehrertext.Add(Wir_machen_ein_Plus);
            Ausgabetext.tafeltext.Add("x_1 = " + minusPHalbe.printLatex() + " +\\sqrt{" + d.printLatex() + "} = " + x2.printLatex());
            Ausgabetext.lehrertext.Add(Wir_machen_ein_Minus);
            Ausgabetext.tafeltext.Add("x_2 = " + minusPHalbe.printLatex() + " -\\sqrt{" + d.printLatex() + "} = " + x1.printLatex());
            Ausgabetext.lehrertext.Add(nun_haben_wir_alle_nst);
            Ausgabetext.tafeltext.Add("\n" + die_nst_sind + "\n\nx_1 = " + x2.printLatex() + "\n\nx_2 = " + x1.printLatex());
            return Ausgabetext;
        }
        // With d = 0 the only root is -p/2, printed with ±√0 beside it.
        if (d.gleichNull())
        {
            Ausgabetext.lehrertext.Add(nur_eine_nst);
            Ausgabetext.tafeltext.Add(einzige_nst_ist + "\n\nx" + " = " + minusPHalbe.printLatex() + " \\pm" + "\\sqrt{0} = " + minusPHalbe.printLatex());
            return Ausgabetext;
        }
        Ausgabetext.lehrertext.Add(keine_nst_da_kleiner_null);
        Ausgabetext.tafeltext.Add("\n" + keine_nst);
        return Ausgabetext;
    }
    /// <summary>
    /// Finds the vertex of a quadratic. It first merges the full Scheitelpunktform walkthrough,
    /// then recomputes the completed square to read off the vertex. For 2x^2 + 8x + 6: normalised
    /// coefficients 4 and 3 give x = 2 and y = (3 - 4)·2 = -2, so the vertex is (-2 | -2).
    /// </summary>
    public static AnaSolver Scheitelpunkt(Sammelobjekt sammel)
    {
        AnaSolver Ausgabetext = new AnaSolver();
        Polynom P = sammel.polys[0];
        Ausgabetext.tafeltext.Add(Berechne_Scheitelpunkt + "\nf(x) = " + P.printLatex());
        Ausgabetext.lehrertext.Add(als_erstes_scheitelpunktform);
        // Checking koeff[2] here, before calling Scheitelpunktform, means a non-quadratic input
        // shows only the no-vertex text and not also the no-vertex-form text.
        if (P.koeff[2].gleichNull())
        {
            Ausgabetext.lehrertext.Add(keinen_scheitelpunkt_da);
            Ausgabetext.tafeltext.Add(keinen_scheitelpunkt);
            return Ausgabetext;
        }
        AnaSolver ScheitelpunktformInText = Scheitelpunktform(sammel);

        Ausgabetext.tafeltext.AddRange(ScheitelpunktformInText.tafeltext);
        Ausgabetext.lehrertext.AddRange(ScheitelpunktformInText.lehrertext);

        // Works on a copy with leading coefficient 1 and the other coefficients divided by
        // koeff[2]. x is half the normalised linear coefficient, and y = (normalised constant -
        // x^2) · koeff[2].
        Polynom a = P.copy();
        a.koeff[2] = new Faktor(1);
        a.koeff[1].div(P.koeff[2]);
        a.koeff[0].div(P.koeff[2]);
        Faktor x = a.koeff[1].divReturn(2);
        Faktor y = x.mulReturn(x);
        y.mul(-1);
        y.addieren(a.koeff[0]);
        y.mul(P.koeff[2]);
        // Prints the form koeff[2]·(x + x)^2 + y, then the vertex as (-x | y). The sign of the
        // term in the bracket is flipped for the x-coordinate.
        Ausgabetext.tafeltext.Add("f(x) = " + P.koeff[2].printLatex() + " \\cdot " + "(x + " + x.printLatex() + "\\)^2 + " + y.printLatex() + "\n\n" + Der_scheitelpunkt_ist + "\n(" + x.mulReturn(-1).printLatex() + " | " + y.printLatex() + ")");
        Ausgabetext.lehrertext.Add(x_koord_des_Scheitelpunkts);
        return Ausgabetext;
    }
    /// <summary>
    /// Rewrites a quadratic into vertex form by factoring out koeff[2] and completing the square on
    /// the bracket. For 2x^2 + 8x + 6: the bracket is x^2 + 4x + 3, q = 2, q^2 = 4, and the
    /// constant becomes 3 - 4 = -1. The result is 2·(x + 2)^2 + 2·(-1), then with the product -2.
    /// </summary>
    public static AnaSolver Scheitelpunktform(Sammelobjekt sammel)
    {
        AnaSolver Ausgabetext = new AnaSolver();
        Polynom P = sammel.polys[0];
        if (P.koeff[2].gleichNull())
        {
            Ausgabetext.tafeltext.Add(keine_scheitelpunktform);
            Ausgabetext.lehrertext.Add(keine_scheitelpunktform_da);
            return Ausgabetext;
        }
        // Px2 is the copy normalised to leading coefficient 1; the original P stays in use for
        // koeff[2] in the printed factor and the final product.
        Polynom Px2 = P.copy();
        Px2.koeff[2] = new Faktor(1);
        Px2.koeff[1].div(P.koeff[2]);
        Px2.koeff[0].div(P.koeff[2]);
        Ausgabetext.tafeltext.Add(Bringe_in_Scheitelpunktform + "\nf(x) = " + P.printLatex() + "\n\nf(x) = " + P.koeff[2].printLatex() + " \\cdot (" + Px2.printLatex() + "\\)");
        Ausgabetext.lehrertext.Add(Klammer_Faktor_aus);
        Ausgabetext.lehrertext.Add(Betrachte_Term_in_Klammer);
        // Here q holds half the normalised linear coefficient. The board's "q" is its square c2,
        // computed from it as (4/2)^2 = 4 in the example.
        Faktor q = Px2.koeff[1].divReturn(2);
        Faktor c2 = q.mulReturn(q);
        Ausgabetext.tafeltext.Add(Term_in_klammer + "\n" + Px2.printLatex() + "\n\nq = (\\frac{" + Px2.koeff[1].printLatex() + "}{2}\\)^2 = " + c2.printLatex());
        Ausgabetext.lehrertext.Add(Jetzt_quad_Ergaenzung);

        string tafel = "\n" + Px2.printLatex();
        // The constant is saved before its zaehler is set to 0, so Px2 then prints as just x^2 +
        // b·x for the completing-the-square lines, with the saved constant written after "+ q -
        // q".
        Faktor konstante = Px2.koeff[0].copy();
        Px2.koeff[0].zaehler = 0;
        tafel = tafel + "\n= " + Px2.printLatex() + " + q - q + " + konstante.printLatex();
        tafel = tafel + "\n= " + Px2.printLatex() + " + (\\frac{" + Px2.koeff[1].printLatex() + "}{2})^2 - (\\frac{" + Px2.koeff[1].printLatex() + "}{2})^2 + " + konstante.printLatex();
        Ausgabetext.tafeltext.Add(tafel);
        Ausgabetext.lehrertext.Add(mithilfe_binomische_formel);
        tafel = erste_binomische_formel + "\na^2+2ab+b^2 = (a+b)^2\n\n" + es_folgt + "\n" + Px2.printLatex() + " + q - q + " + konstante.printLatex();
        tafel = tafel + "\n= " + Px2.printLatex() + " + (" + q.printLatex() + "\\)^2 - (" + q.printLatex() + "\\)^2 + " + konstante.printLatex();
        tafel = tafel + "\n= (x + " + q.printLatex() + "\\)^2 - (" + q.printLatex() + "\\)^2 + " + konstante.printLatex();
        // c2 becomes konstante - q^2 in place: 3 - 4 = -1 in the example, the constant inside the
        // vertex form.
        c2.mul(-1);
        c2.addieren(konstante);
        tafel = tafel + "\n= (x + " + q.printLatex() + "\\)^2 + " + c2.printLatex();
        Ausgabetext.tafeltext.Add(tafel);
        Ausgabetext.lehrertext.Add(wir_erhalten_scheitelpunktform);
        // The last block shows koeff[2]·c2 first as a product and then evaluated with mulReturn:
        // 2·(-1) = -2.
        tafel = die_scheitelpunktform_ist + "\n\nf(x) = " + P.koeff[2].printLatex() + " \\cdot (x + " + q.printLatex() + "\\)^2 + " + P.koeff[2].printLatex() + " \\cdot " + c2.printLatex();
        tafel = tafel + "\n= " + P.koeff[2].printLatex() + " \\cdot (x + " + q.printLatex() + "\\)^2 + " + (P.koeff[2].mulReturn(c2)).printLatex();
        Ausgabetext.tafeltext.Add(tafel);
        return Ausgabetext;
    }
    /// <summary>
    /// Performs completing the square with the same arithmetic as Scheitelpunktform but with its
    /// own wording. For x^2 - 6x + 5: b = -6, q = -3, q^2 = 9 and the constant becomes 5 - 9 = -4,
    /// giving (x + (-3))^2 - 4.
    /// </summary>
    public static AnaSolver QuadratischeErgaenzung(Sammelobjekt sammel)
    {
        AnaSolver Ausgabetext = new AnaSolver();
        Polynom P = sammel.polys[0];
        if (P.koeff[2].gleichNull())
        {
            Ausgabetext.tafeltext.Add(keine_quad_ergaenzung);
            Ausgabetext.lehrertext.Add(keine_quad_ergaenzung_da);
            return Ausgabetext;
        }
        Polynom Px2 = P.copy();
        Px2.koeff[0].div(P.koeff[2]);
        Px2.koeff[1].div(P.koeff[2]);
        Px2.koeff[2] = new Faktor(1);
        Ausgabetext.tafeltext.Add(Wende_quad_ergaenzung_an + "\nf(x) = " + P.printLatex() + "\n\nf(x) = " + P.koeff[2].printLatex() + " \\cdot " + "(" + Px2.printLatex() + "\\)");
        Ausgabetext.lehrertext.Add(Klammer_Faktor_aus);
        Ausgabetext.lehrertext.Add(Betrachte_Term_in_Klammer);
        // The normalised linear coefficient is copied into b before halving, so the printed
        // fraction shows b over 2 while q and c2 are derived from it.
        Faktor b = Px2.koeff[1].copy();
        Faktor q = b.divReturn(2);
        Faktor c2 = q.mulReturn(q);
        Ausgabetext.tafeltext.Add(Term_in_klammer + "\n" + Px2.printLatex() + "\n\nq = (\\frac{" + b.printLatex() + "}{2}\\)^2 = " + c2.printLatex());
        Ausgabetext.lehrertext.Add(Beginnen_quad_Ergaenzung);

        string tafel = "\n" + Px2.printLatex();
        Faktor konstante = Px2.koeff[0].copy();
        // As in Scheitelpunktform, the saved constant is hidden by zeroing its zaehler so the
        // first two terms print alone before the binomial step.
        Px2.koeff[0].zaehler = 0;
        tafel = tafel + "\n= " + Px2.printLatex() + " + q - q + " + konstante.printLatex();
        tafel = tafel + "\n= " + Px2.printLatex() + " + (\\frac" + "{" + b.printLatex() + "}{2})^2 - (\\frac" + "{" + b.printLatex() + "}{2})^2 + " + konstante.printLatex();
        Ausgabetext.tafeltext.Add(tafel);
        Ausgabetext.lehrertext.Add(mithilfe_binomische_formel);
        tafel = erste_binomische_formel + "\na^2+2ab+b^2 = (a+b)^2\n\n" + es_folgt + "\n" + Px2.printLatex() + " + q - q + " + konstante.printLatex();
        tafel = tafel + "\n= " + Px2.printLatex() + " + (" + q.printLatex() + "\\)^2 - (" + q.printLatex() + "\\)^2 + " + konstante.printLatex();
        tafel = tafel + "\n= (x + " + q.printLatex() + "\\)^2 - (" + q.printLatex() + "\\)^2 + " + konstante.printLatex();
        c2.mul(-1);
        c2.addieren(konstante);
        tafel = tafel + "\n= (x + " + q.printLatex() + "\\)^2 + " + c2.printLatex();
        Ausgabetext.tafeltext.Add(tafel);
        Ausgabetext.lehrertext.Add(quad_ergaenzung_abgeschlossen);
        tafel = ergebnis_quad_ergaenzung + "\n\nf(x) = " + P.koeff[2].printLatex() + " \\cdot (x + " + q.printLatex() + "\\)^2 + " + P.koeff[2].printLatex() + " \\cdot " + c2.printLatex();
        tafel = tafel + "\n= " + P.koeff[2].printLatex() + " \\cdot (x + " + q.printLatex() + "\\)^2 + " + (P.koeff[2].mulReturn(c2)).printLatex();
        Ausgabetext.tafeltext.Add(tafel);
        return Ausgabetext;
    }
    /// <summary>
    /// Finds the roots of a quadratic by completing the square and solving koeff[2]·(x + x)^2 + y =
    /// 0. For 2x^2 + 8x + 6: x = 2, y = -2, y2 = 2/2 = 1, so the roots are -2 + 1 = -1 and -2 - 1 =
    /// -3.
    /// </summary>
    public static AnaSolver NullstellenQuadErgaenzung(Sammelobjekt sammel)
    {
        AnaSolver Ausgabetext = new AnaSolver();
        Polynom P = sammel.polys[0];
        Ausgabetext.tafeltext.Add(Bestimme_NST_von + "\n\nf(x) = " + P.printLatex());
        Ausgabetext.lehrertext.Add(zunaechst_quad_ergaenzung);
        // A zero x^2 coefficient ends with the no-completing-the-square sentences; the merged
        // walkthrough below is not run.
        if (P.koeff[2].gleichNull())
        {
            Ausgabetext.tafeltext.Add(keine_quad_ergaenzung);
            Ausgabetext.lehrertext.Add(keine_quad_ergaenzung_da);
            return Ausgabetext;
        }
        // Merges the full QuadratischeErgaenzung solution, then recomputes x and y on its own
        // copy, the same way Scheitelpunkt does.
        AnaSolver quadergaenzungsonst = QuadratischeErgaenzung(sammel);
        Ausgabetext.tafeltext.AddRange(quadergaenzungsonst.tafeltext);
        Ausgabetext.lehrertext.AddRange(quadergaenzungsonst.lehrertext);
        Polynom P2 = P.copy();
        P2.koeff[2] = new Faktor(1);
        P2.koeff[1].div(P.koeff[2]);
        P2.koeff[0].div(P.koeff[2]);
        Faktor x = P2.koeff[1].divReturn(2);
        Faktor y = x.mulReturn(x);
        y.mul(-1);
        y.addieren(P2.koeff[0]);
        y.mul(P.koeff[2]);
        Ausgabetext.tafeltext.Add("\n" + Loese + "\n" + P.koeff[2].printLatex() + " \\cdot (x + " + x.printLatex() + "\\)^2 + " + y.printLatex() + " = 0");
        Ausgabetext.lehrertext.Add(nun_folgende_gleichung_loesen);
        Ausgabetext.lehrertext.Add(bringe_alles_rechte_seite);
        // y2 = -y / koeff[2] is the right-hand side once the square stands alone: 2/2 = 1 in the
        // example.
        Faktor y2 = y.mulReturn(-1);
        y2.div(P.koeff[2]);
        string tafel = "\n" + P.koeff[2].printLatex() + " \\cdot (x + " + x.printLatex() + "\\)^2 + " + y.printLatex() + " = 0";
        tafel = tafel + "\n\\Leftrightarrow (x + " + x.printLatex() + "\\)^2 = \\frac{" + y.mulReturn(-1).printLatex() + "}{" + P.koeff[2].printLatex() + "}";
        tafel = tafel + "\n\\Leftrightarrow (x + " + x.printLatex() + "\\)^2 = " + y2.printLatex();
        Ausgabetext.tafeltext.Add(tafel);
        Ausgabetext.lehrertext.Add(Jetzt_wurzel_ziehen);
        tafel = "\n(x + " + x.printLatex() + "\\)^2 = " + y2.printLatex();
        tafel = tafel + "\n\\Leftrightarrow x + " + x.printLatex() + " = " + "\\pm\\sqrt{" + y2.printLatex() + "}";
        Ausgabetext.tafeltext.Add(tafel);
        // The ± square-root line is already on the board, so a negative y2 ends after it with the
        // no-roots sentences.
        if (y2.kleinerNull())
        {
            Ausgabetext.tafeltext.Add(keine_nst);
            Ausgabetext.lehrertext.Add(keine_nst_da_kleiner_null);
            return Ausgabetext;
        }
        Ausgabetext.lehrertext.Add(Jetzt_nach_x_aufloesen);
        Ausgabetext.tafeltext.Add("\nx + " + x.printLatex() + " = \\pm\\sqrt{" + y2.printLatex() + "}\n\\Leftrightarrow x  = \\pm\\sqrt{" + y2.printLatex() + "} - " + x.printLatex());
        // y2 = 0 gives the single root -x, printed after the ±√ expression.
        if (y2.gleichNull())
        {
            Ausgabetext.lehrertext.Add(nur_eine_nst);
            Ausgabetext.tafeltext.Add(einzige_nst_ist + "\nx = \\pm\\sqrt{" + y2.printLatex() + "} - " + x.printLatex() + " = " + x.mulReturn(-1).printLatex());
            return Ausgabetext;
        }
        Ausgabetext.lehrertext.Add(Jetzt_nst_ausrechnen);
        // The roots are -x plus and minus the square root of y2: -2 + 1 = -1 and -2 - 1 = -3 in
        // the example.
        Faktor x1 = (x.mulReturn(-1)).addReturn(y2.getWurzel());
        Faktor x2 = (x.mulReturn(-1)).addReturn(y2.getWurzel().mulReturn(-1));
        tafel = die_nst_sind + "\n\nx_1 = +\\sqrt{" + y2.printLatex() + "} - " + x.printLatex() + " = " + x1.printLatex();
        tafel = tafel + "\n\nx_2 = -\\sqrt{" + y2.printLatex() + "} - " + x.printLatex() + " = " + x2.printLatex();
        Ausgabetext.tafeltext.Add(tafel);
        return Ausgabetext;
    }
    /// <summary>
    /// Shows differentiation term by term from the highest power down. For 3x^2 + 2x + 1 the steps
    /// show 6x+..., then 6x + 2 +..., then the constant being dropped. The last line prints
    /// Funk.ableitung() as the result.
    /// </summary>
    public static AnaSolver Ableiten(Sammelobjekt sammel)
    {
        Polynom Funk = sammel.polys[0];
        AnaSolver Ausgabetext = new AnaSolver();
        string s = Leite_das_Polynom_ab + "\nf(x) = " + Funk.printLatex();
        Ausgabetext.lehrertext.Add(Beim_Ableiten_sind_die_Ableitungsregeln_zu_beachten);
        Ausgabetext.tafeltext.Add(s);
        // final collects the derivative built so far and is used only for the intermediate lines;
        // the closing line does not read it.
        Polynom final = new Polynom();
        for (int i = Funk.grad(); i >= 0; i--)
        {
            // Zero coefficients produce no step, so x^3 + 1 shows only the x^3 and constant steps.
            if (Funk.koeff[i].gleichNull()) continue;
            s = "f(x) = " + Funk.printLatex() + "\n\n" + Betrachte_den_Summanden_ + Funk.koeff[i].printLatex();
            if (i > 0)
            {
                s = s + "\\cdot x";
                // The coefficient of x^(i-1) is set to i·a_i before the text is written, so the
                // partial derivative shown already includes the current term.
                final.koeff[i - 1] = Funk.koeff[i].mulReturn(i);
            }
            // For exponents above 1, "+..." is always appended, even when every lower coefficient
            // is zero.
            if (i > 1)
            {
                s = s + "^" + i;
                Ausgabetext.lehrertext.Add(Multipliziere_den_Exponenten);
                Ausgabetext.tafeltext.Add(s + "\n\nf^{\\ \\prime}(x) = " + final.printLatex() + "+...");
                continue;
            }
            // For the linear term, "+..." appears only if a nonzero constant step still follows.
            if (i == 1)
            {
                Ausgabetext.lehrertext.Add(Entferne_das_x);
                string tafel = "\n\nf^{\\ \\prime}(x) = " + final.printLatex();
                if (!Funk.koeff[0].gleichNull())
                {
                    tafel = tafel + "+...";
                }
                Ausgabetext.tafeltext.Add(s + tafel);
                continue;
            }
            Ausgabetext.lehrertext.Add(Der_konstante_Summand);
            Ausgabetext.tafeltext.Add(s + "\n\nf^{\\ \\prime}(x) = " + final.printLatex());
        }
        Ausgabetext.lehrertext.Add(Nun_haben_wir_berechnet);
        Ausgabetext.tafeltext.Add("f(x) = " + Funk.printLatex() + "\n\nf^{\\ \\prime}(x) = " + Funk.ableitung().printLatex());
        return Ausgabetext;
    }
    /// <summary>
    /// Computes the area between sammel.polys[0] and the x-axis over [faktoren[0], faktoren[1]].
    /// Roots strictly inside the interval split the integral, and the absolute values of the pieces
    /// of the antiderivative F are added. For x^2 - 1 on [-2, 2]: roots -1 and 1, F = x^3/3 - x,
    /// and the three pieces are each 4/3, so A = 4.
    /// </summary>
    public static AnaSolver FlaecheXachse(Sammelobjekt sammel)
    {
        Polynom P = sammel.polys[0];
        Faktor startf, endf;
        // Orders the limits so startf ≤ endf; equal limits keep their given order.
        if (sammel.faktoren[0].groesser(sammel.faktoren[1]))
        {
            startf = sammel.faktoren[1];
            endf = sammel.faktoren[0];
        }
        else
        {
            startf = sammel.faktoren[0];
            endf = sammel.faktoren[1];
        }
        AnaSolver Ausgabetext = new AnaSolver();

        string s = Berechne_Flaeche_xAchse + "\n" + "f(x) = " + P.printLatex() + "\n" + im_Intervall + " [" + startf.printLatex() + ", " + endf.printLatex() + "]";
        Ausgabetext.lehrertext.Add(Bestimme_nst_von_f);
        List<Faktor> nst = P.getNullstellen();
        List<double> nststellen = new List<double>();
        if (nst.Count == 0)
        {
            Ausgabetext.tafeltext.Add(s + "\n\n" + f_hat_keine_Nst);
        }
        else
        {
            s = s + "\n\n" + f_gleich_null_gilt_fuer + "\nx_1 = ";
            for (int i = 0; i < nst.Count - 1; i++)
            {
                s = s + nst[i].printLatex() + "\n" + "x_" + (i + 2) + " = ";
            }
            s = s + nst[nst.Count - 1].printLatex();
            s = entferneZeilenUmbruch(s);
            Ausgabetext.tafeltext.Add(s);
            Ausgabetext.lehrertext.Add(Betrachte_nur_nst_in_Intervall);
            string intervallTafel = string.Empty;
            for (int i = 0; i < nst.Count; i++)
            {
                intervallTafel = intervallTafel + startf.printLatex();
                // Each root is compared strictly with both limits. A root equal to a limit is
                // shown with \geq, is not used, and so does not split the integral.
                if (nst[i].groesser(startf))
                {
                    intervallTafel = intervallTafel + " < " + nst[i].printLatex();
                }
                else
                {
                    intervallTafel = intervallTafel + " \\geq " + nst[i].printLatex();
                }
                if (nst[i].kleiner(endf))
                {
                    intervallTafel = intervallTafel + " < " + endf.printLatex();
                }
                else
                {
                    intervallTafel = intervallTafel + " \\geq " + endf.printLatex();
                }
                if (nst[i].groesser(startf) && nst[i].kleiner(endf))
                {
                    intervallTafel = intervallTafel + " " + "\n\\Rightarrow x_" + (i + 1) + " = " + nst[i].printLatex() + " " + muss_beachtet_werden + "\n\n";
                    // Used roots are kept as doubles so they can be sorted. The listing above
                    // keeps getNullstellen's order and numbering, while the split points below
                    // follow the sorted order.
                    nststellen.Add(nst[i].toDezimal());
                    continue;
                }
                intervallTafel = intervallTafel + " \n\\Rightarrow x_" + (i + 1) + " = " + nst[i].printLatex() + " " + muss_nicht_beachtet_werden + "\n\n";
            }
            intervallTafel = entferneZeilenUmbruch(intervallTafel);
            Ausgabetext.tafeltext.Add(intervallTafel);
        }
        Ausgabetext.lehrertext.Add(nun_muss_f_integriert_werden);
        Polynom P2 = P.integral();
        Ausgabetext.tafeltext.Add("f(x) = " + P.printLatex() + "\n\nF(x) = " + P2.printLatex());
        if (nststellen.Count > 0)
        {
            Ausgabetext.lehrertext.Add(um_A_auszurechnen);
            nststellen.Sort();
            List<Faktor> nst2 = new List<Faktor>();
            for (int i = 0; i < nststellen.Count; i++)
            {
                // Sorted roots are turned back into Faktor values with new Faktor(value, 1) for
                // printing and evaluation.
                nst2.Add(new Faktor(nststellen[i], 1));
            }
            s = integral_muss_aufgeteilt_werden + "\n";
            for (int i = 0; i < nst2.Count - 1; i++)
            {
                s = s + "x = " + nst2[i].printLatex() + ", ";
            }
            s = s + "x = " + nst2[nst2.Count - 1].printLatex() + "\n" + "\n" + "A = \\vert " + "\\int_{" + startf.printLatex() + "}^{" + nst2[0].printLatex() + "}" + "f(x)dx \\vert";
            // Layout only: with three or more split points, a line break follows the first inner
            // integral and the next term starts without a leading space, so the sum wraps on the
            // board.
            for (int i = 0; i < nst2.Count - 1; i++)
            {
                if (i != 1)
                {
                    s = s + " ";
                }
                s = s + "+ \\vert " + "\\int_{" + nst2[i].printLatex() + "}^{" + nst2[i + 1].printLatex() + "}" + "f(x)dx \\vert";
                if (i == 0)
                {
                    s = s + "\n";
                }
            }
            s = s + " + \\vert " + "\\int_{" + nst2[nst2.Count - 1].printLatex() + "}^{" + endf.printLatex() + "}" + "f(x)dx \\vert";
            Ausgabetext.tafeltext.Add(s);
            // The area adds |F(n1) - F(start)|, then each |F(n_{i+1}) - F(n_i)|, then |F(end) -
            // F(n_last)|, evaluated in doubles through auswertenAnDouble.
            double flaechenSumme = Math.Abs(P2.auswertenAnDouble(nst2[0].toDezimal()) - P2.auswertenAnDouble(startf.toDezimal()));
            string flaechenTafel = "A = \\vert " + "F(" + nst2[0].printLatex() + ")-F(" + startf.printLatex() + ") \\vert";
            for (int i = 0; i < nst2.Count - 1; i++)
            {
                // Line breaks follow the first and third inner terms. The terms after them skip
                // their leading space, and the check after the loop adds a space before the last
                // term unless the text ends in a line break.
                if (i != 1 && i != 3)
                {
                    flaechenTafel = flaechenTafel + " ";
                }
                flaechenSumme += Math.Abs(P2.auswertenAnDouble(nst2[i + 1].toDezimal()) - P2.auswertenAnDouble(nst2[i].toDezimal()));
                flaechenTafel = flaechenTafel + "+ \\vert " + "F(" + nst2[i + 1].printLatex() + ")-F(" + nst2[i].printLatex() + ") \\vert";
                if (i == 0 || i == 2)
                {
                    flaechenTafel = flaechenTafel + "\n";
                }
            }
            if (flaechenTafel[flaechenTafel.Length - 1] != '\n')
            {
                flaechenTafel = flaechenTafel + " ";
            }
            flaechenTafel = flaechenTafel + "+ \\vert " + "F(" + endf.printLatex() + ")-F(" + nst2[nst2.Count - 1].printLatex() + ") \\vert";
            flaechenSumme += Math.Abs(P2.auswertenAnDouble(endf.toDezimal()) - P2.auswertenAnDouble(nst2[nst2.Count - 1].toDezimal()));
            Faktor flaeche = new Faktor(flaechenSumme, 1);
            flaechenTafel = flaechenTafel + " = " + flaeche.printLatex();
            Ausgabetext.tafeltext.Add(flaechenTafel);
            Ausgabetext.lehrertext.Add(mithilfe_unserer_Stammfunktion);
            return Ausgabetext;
        }
        // Without split points, including when f has no roots at all, A = |F(end) - F(start)|. For
        // f = x on [0, 2] this is |2 - 0| = 2.
        double flaecheDezimal = Math.Abs(P2.auswertenAnDouble(endf.toDezimal()) - P2.auswertenAnDouble(startf.toDezimal()));
        Faktor flaecheGesamt = new Faktor(flaecheDezimal, 1);
        Ausgabetext.lehrertext.Add(da_keine_Nst_beachtet);
        Ausgabetext.tafeltext.Add("A = \\vert " + "\\int_{" + startf.printLatex() + "}^{" + endf.printLatex() + "}" + "f(x)dx \\vert\n" + "= \\vert F(" + endf.printLatex() + ")" + " - F(" + startf.printLatex() + ") \\vert = " + flaecheGesamt.printLatex());
        return Ausgabetext;
    }
    /// <summary>
    /// Computes the area between two graphs by forming the difference of the two polynomials and
    /// reusing FlaecheXachse on it with the already ordered limits. Both board and teacher lines of
    /// that result are appended after the heading.
    /// </summary>
    public static AnaSolver FlaecheZweiGraphen(Sammelobjekt sammel)
    {
        Polynom P = sammel.polys[0];
        Polynom P2 = sammel.polys[1];
        Faktor startf, endf;
        if (sammel.faktoren[0].groesser(sammel.faktoren[1]))
        {
            startf = sammel.faktoren[1];
            endf = sammel.faktoren[0];
        }
        else
        {
            startf = sammel.faktoren[0];
            endf = sammel.faktoren[1];
        }
        // The heading and the explanation are literal German text and are not switched by
        // SetEnglisch.
        string s = "Berechne die Fläche zwischen den\nbeiden Graphen der Funktionen";
        string erklaerung = "Die Fläche zwischen den Graphen der Funktionen g und h erhält man, indem man\nf(x) = g(x) - h(x) berechnet und die Fläche zwischen den Graphen der Funktion f und der x-Achse berechnet.";
        AnaSolver Ausgabetext = new AnaSolver();
        string a = s + "\n" + "g(x) = " + P.printLatex() + "\n" + "h(x) = " + P2.printLatex() + "\n" + im_Intervall + " [" + startf.printLatex() + ", " + endf.printLatex() + "]";
        // After subtrahieren, P2 holds polys[1] - polys[0], matching the board label f(x) = h(x) -
        // g(x). The area is unaffected by which order is used, since FlaecheXachse sums absolute
        // values.
        P2.subtrahieren(P);
        a = a + "\n\n" + "f(x) = h(x) - g(x) = " + P2.printLatex();
        Ausgabetext.tafeltext.Add(a);
        Ausgabetext.lehrertext.Add(erklaerung);
        // A new Sammelobjekt carries the difference polynomial at polys[0] and the ordered limits
        // at faktoren[0] and faktoren[1], which are the slots FlaecheXachse reads.
        Sammelobjekt sammeldasxachse = new Sammelobjekt();
        sammeldasxachse.polys[0] = P2;
        sammeldasxachse.faktoren[0] = startf;
        sammeldasxachse.faktoren[1] = endf;
        AnaSolver flaeche = FlaecheXachse(sammeldasxachse);
        Ausgabetext.tafeltext.AddRange(flaeche.tafeltext);
        Ausgabetext.lehrertext.AddRange(flaeche.lehrertext);
        return Ausgabetext;
    }

    /// <summary>
    /// Strips line breaks from both ends of a board block, repeating until neither end changes.
    /// "\n\nabc\n" becomes "abc", while inner line breaks stay.
    /// </summary>
    private static string entferneZeilenUmbruch(string s)
    {
        bool haveWeChangedIt = true;
        while (haveWeChangedIt)
        {
            haveWeChangedIt = false;
            // The leading check needs at least two characters, so a string of one line break is
            // left to the trailing check.
            if (s.Length > 1 && s[0].Equals('\n'))
            {
                s = Faktor.mySubstring(s, 1, s.Length);
                haveWeChangedIt = true;
            }
            if (s.EndsWith("\n"))
            {
                s = Faktor.mySubstring(s, 0, s.Length - 1);
                haveWeChangedIt = true;
            }
        }
        return s;
    }

    /// <summary>
    /// Compares the enum name of Application.systemLanguage with "German"; any other language,
    /// including unknown ones, switches the texts to English.
    /// </summary>
    private static void SetSprache()
    {
        if (!Application.systemLanguage.ToString().Equals("German"))
        {
            SetEnglisch();
        }
    }

    /// <summary>
    /// Each assignment overwrites the German initializer of the same static field. Strings that
    /// contain LaTeX keep the same markup, and line breaks sit in the same places as in the German
    /// text.
    /// </summary>
    private static void SetEnglisch()
    {
        f_hat_den_Grad_ = "f is of the degree ";
        _Polynome_von_diesem_Grad_haben_keine_Extrempunkte = ". Polynomials of this degree have no extreme points.";
        Berechne_die_Extrempunkte_von = "Calculate the extreme points of";
        Ableitungen = "Derivatives:";
        Berechne_erste_und_zweite_Ableitung = "First, the first and second derivation are calculated.";

        Berechne_Nst_erste_Ableitung = "The zeros of the first derivation are calculated.";
        fStrich_keine_Nst = "f^{\\ \\prime} has no zeros.\nSo f has no extremes.";
        fStrich_gleich_null_gilt_fuer = "f^{\\ \\prime} (x) = 0 is valid for";
        f_gleich_null_gilt_fuer = "f (x) = 0 is valid for";

        Setze_Nst_ein = "The zeros of f' are inserted in f''.";
        insgesamt_erhalten_wir = "All in all, we receive:";
        Tiefpunkt_bei = "Low point at";
        Hochpunkt_bei = "High point at";
        Tiefpunkt_an_dieser_Stelle = "Low point at this location";
        Hochpunkt_an_dieser_Stelle = "High point at this location";
        Sattelpunkt_an_dieser_Stelle = "saddle point at this point";
        keine_Aussage = "no message";
        betrachteDieStelle = "Consider again the location";
        betrachteDieStellen = "View again the locations\n";
        vorzeichenwechsel_fStrich = "\nHere we now have to investigate the sign change of f'.";

        Setze_Extremstellen_ein = "The extreme locations are inserted in f and thus we get the extreme points.";
        Kandidat_fuer_Extremstellen = "There are no other candidates for extreme locations.";
        f_hat_keine_Extrempunkte = "f has no extremes.";

        _Polynome_von_diesem_Grad_haben_keine_Wendepunkte = ". Polynomials of this grade have no inflection points.";
        Berechne_die_Wendepunkte_von = "Calculate the inflection points of";
        Berechne_erste_zweite_und_dritte_Ableitung = "First the first, second and third derivation are calculated.";

        Berechne_Nst_zweite_Ableitung = "The zeros of the second derivation are calculated.";
        fStrichStrich_keine_Nst = "f^{\\ \\prime \\prime} has no zeros.\nSo f has no inflection points.";
        fStrichStrich_gleich_null_gilt_fuer = "f^{\\ \\prime \\prime} (x) = 0 is valid for";

        Setze_Nst_von_fStrichStrich_ein = "The zeros of f'' are inserted in f''''.";
        Wendepunkt_bei = "inflection point at";
        Wendepunkt_an_dieser_Stelle = "inflection point at this location";
        Kein_Wendepunkt_an_dieser_Stelle = "No inflection point at this location";
        vorzeichenwechsel_fStrichStrich = "\nHere we have to examine the sign change of f''.";

        Setze_Wendestellen_ein = "The inflection point locations are inserted in f and thus we get the inflection points.";
        Kandidat_fuer_Wendestellen = "There are no other candidates for inflection points.";
        f_hat_keine_Wendepunkte = "f has no inflection points.";

        _Polynome_von_diesem_Grad_haben_keine_Sattelpunkte = ". Polynomials of this grade have no saddle points.";
        Berechne_die_Sattelpunkte_von = "Calculate the saddle points of";
        fStrichStrich_keine_Nst_Sattel = "f^{\\ \\prime \\prime} has no zeros.\nSo f has no saddle points.";
        moeglicher_Sattelpunkt_an_dieser_Stelle = "Possible saddle point at this location";
        Sattelpunkt_bei = "Saddle point at";
        f_hat_keine_Sattelpunkte = "f has no saddle points";
        Kein_Sattelpunkt_an_dieser_Stelle = "No saddle point at this location";
        Setze_Sattelstellen_ein = "The saddle point locations are inserted in f and so we get the saddle points.";
        moegliche_Sattelpunkte_einsetzen = "The possible saddle points are inserted into the first derivative.";
        Kandidat_fuer_Sattelstellen = "There are no other candidates for saddle positions.";

        Berechne_Tangentengleichung = "Calculate the tangent equation of";
        _Polynome_von_diesem_Grad_haben_keine_Tangenten = ". Polynomials of this degree have no tangents.";
        an_der_Stelle = "in the spot";
        Berechne_erste_Ableitung = "We first calculate the first derivation.";
        Ableitung = "Derivation:";
        erhalte_Steigung = "We put x in f and f' and get y and the gradient m.";
        setze_Werte_in_Tangentenformel_ein = "We insert these values in the general tangential formula\ny = mx+b and resolve to b.";
        Formel = "Formula:";
        subtrahiere_mit_mx = "We subtract on both sides with mx and get b.";
        Tangentengleichung_fertig = "We now have all the values to establish the tangent equation.";
        tangentengleichung = "Tangent equation:";

        Berechne_Tangentenwinkel = "Calculate the angle of the tangent of";
        kein_Winkel_zur_Achse = ". Therefore, there is no tangent for f that cuts the x-axis.";
        setze_x_in_fStrich_ein = "We insert x in f' and get the gradient m.";
        der_Winkel_ist = "The desired angle is arctan (m).";
        addiere_180_Grad = "We add 180 to get a positive angle.";

        Bestimme_Symmetrie_von = "Determine the symmetry of";
        Betrachte_die_Exponenten = "We look at the exponents that occur in f";
        null_Funktion_Symmetrie = "The 0-function is point-symmetrical and axis-symmetrical.";
        konstante_Funktion_Symmetrie = "Constant functions are axis-symmetrical.";
        nicht_symmetrisch_koeff0 = "The function is not symmetrical, since the constant term is not 0.";
        Funktion_achsensymmetrisch = "The function is axis symmetric, since all exponents are straight.";
        Funktion_punktsymmetrisch = "The function is point-symmetrical, since all exponents are odd.";
        nicht_symmetrisch_Expo = "The function is not symmetrical, since it has even and odd exponents.";

        Integriere = "Integrate";
        Betrachte_zuerst = "Consider first";
        Betrachte_das_Monom = "First of all, we consider the monomial with the highest exponent.";
        konstante_Funktionen_integrieren = "With constant functions, only an x has to be added to it for integration.";
        erhoehe_Expo_von_Monom = "We increase the exponent of the monom by 1 and divide the factor by the increased exponent.";
        _wird_zu = " becomes";
        Wiederhole_fuer_andere_Monome = "We'll repeat that for all the other monoms.";

        Berechne_Flaeche_xAchse = "Calculate the area between the x-axis\nand the graph of the function";
        Bestimme_nst_von_f = "We first determine the zero points of f.";
        im_Intervall = "in the interval";
        f_hat_keine_Nst = "f has no zeros.";
        Betrachte_nur_nst_in_Intervall = "We only consider the zeros within the interval limits.";
        muss_beachtet_werden = "must be considered";
        muss_nicht_beachtet_werden = "does not have to be considered";
        nun_muss_f_integriert_werden = "Now f must be integrated.";
        um_A_auszurechnen = "To calculate the searched area A, the integral must be divided. The zeros are inserted into the interval limits.";
        integral_muss_aufgeteilt_werden = "The integral must be\nsplit at these zeros:";
        mithilfe_unserer_Stammfunktion = "With the help of our antiderivative, we can simplify the integrals and easily calculate the required area.";
        da_keine_Nst_beachtet = "Since no zero points have to be taken into account, the searched area A can easily be calculated.";

        Leite_das_Polynom_ab = "Calculate the derivation of";
        Beim_Ableiten_sind_die_Ableitungsregeln_zu_beachten = "When derivating, you must observe the derivation rules.";
        Betrachte_den_Summanden_ = "Consider the summands ";
        Multipliziere_den_Exponenten = "We multiply the factor of x by the exponent of x and reduce the exponent by 1, then we look at the next summand.";
        Entferne_das_x = "With this summand, only the x has to be removed.";
        Der_konstante_Summand = "The constant summand is simply omitted.";
        Nun_haben_wir_berechnet = "Now we have calculated the derivation.";
        Berechne_Sekantensteigung = "Calculate the gradient of the secant on which\nlie the following points:";
        Sekantensteigung_mit_Formel = "The secant gradient can always be calculated with this formula.";
        Die_Sekantensteigung_ist = "The secant gradient is";

        Berechne_Sekante = "Calculate the secant on which\nhave the following points:";
        Gesucht = "Wanted:";
        mit = "with";
        Schreibe_zunaechst_allgemeine_Form_auf = "The searched secant is a linear function. Therefore, we first write down the general form of linear functions.";
        m_erhaelt_man = "The value of m can always be calculated with this formula.";
        Setze_ersten_Punkt_ein = "We insert the first given point and the just calculated m into the general form y=mx+b and dissolve to b.";
        Die_gesuchte_Sekante_ist = "The secant you are looking for is";
        Nun_haben_wir_alles = "Now we have calculated all the values and can set up the secant equation.";

        Bestimme_NST_von = "Determine the roots of the function";
        pqFormel_lautet = "The PQ formula is";
        Betrachte_pq = "Let us first look at the PQ formula.";
        Unser_p_ist = "Our p is the number in our function that precedes the x and our q is the number that comes at the back of our function. We also divide p and q by the number that comes first.";
        Wir_setzen_p_und_q_ein = "We now put our p and q in the PQ formula.";
        Wir_machen_ein_Plus = "We make the sign in front of the square root to a + and can then calculate the first root.";
        Wir_machen_ein_Minus = "We make the sign in front of the square root to a - and can then calculate the second root.";
        nur_eine_nst = "Since the number in the square root is 0, we only have one root.";
        einzige_nst_ist = "The only root is";
        keine_nst_da_kleiner_null = "Since the number in the square root is less than 0, there is no root.";
        keine_nst = "There is no root.";
        nun_haben_wir_alle_nst = "Now we habe found all roots.";
        die_nst_sind = "The roots are";

        Bringe_in_Scheitelpunktform = "Bring the following function\nin vertex form:";
        keine_scheitelpunktform = "The function has no vertex form.";
        keine_scheitelpunktform_da = "The function has no vertex form, since it is not a quadratic function.";
        Klammer_Faktor_aus = "We exclude the factor before x to the power of 2.";
        Betrachte_Term_in_Klammer = "We're just looking at the term in brackets now. Now we take the number before the x, divide it by 2, square it and name it q.";
        Jetzt_quad_Ergaenzung = "Now we are completing the square by adding +q and -q to the term.";
        mithilfe_binomische_formel = "Using the first binomial formula, we can bracket the first 3 summands.";
        erste_binomische_formel = "First binomial formula:";
        es_folgt = "It follows";
        wir_erhalten_scheitelpunktform = "We get the vertex form by multiplying the term by the number that we excluded in the beginning.";
        die_scheitelpunktform_ist = "The vertex form is";
        Term_in_klammer = "The term in brackets is";

        Wende_quad_ergaenzung_an = "Apply completing the square\nat the following function";
        keine_quad_ergaenzung = "Completing the square is not possible.";
        keine_quad_ergaenzung_da = "Completing the square is not possible, since it is not a quadratic function.";
        Beginnen_quad_Ergaenzung = "Wir begin completing the square by adding +q and -q to the term.";
        quad_ergaenzung_abgeschlossen = "We finish completing the square by multiplying the term by the number that we excluded in the beginning.";
        ergebnis_quad_ergaenzung = "The result of\ncompleting the square is";

        zunaechst_quad_ergaenzung = "We start with completing the square.";
        Loese = "Solve";
        nun_folgende_gleichung_loesen = "Now we have to solve this equation to get the roots.";
        bringe_alles_rechte_seite = "We'll put everything to the right side except the bracket.";
        Jetzt_wurzel_ziehen = "Now we apply the square root. Note that you can get two results by applying the square root. Therefore, we write a plus or minus before the square root.";
        Jetzt_nach_x_aufloesen = "Now we resolve to x.";
        Jetzt_nst_ausrechnen = "Now we can calculate the roots.";

        Berechne_Scheitelpunkt = "Berechne den Scheitelpunkt\nder Funktion";
        als_erstes_scheitelpunktform = "First we determine the vertex form of the function.";
        keinen_scheitelpunkt = "The function has no vertex.";
        keinen_scheitelpunkt_da = "The function has no vertex, since it is not a quadratic function.";
        Der_scheitelpunkt_ist = "The vertex is";
        x_koord_des_Scheitelpunkts = "The x-coordinate of the vertex is the number in brackets with inverted sign and the y-coordinate is the number at the very end.";
        Formel_lautet = "The quadratic formula is:";
        a_b_c_sind = "a is the number that comes first in the function, b is the number that precedes the x and c is the number that comes at the very end.";
        Wir_setzen_abc_ein = "We now put our a, b and c in the formula.";
        Betrachte_Formel = "We first look at the formula for calculating the roots.";
    }


    /// <summary>
    /// German defaults for all user-visible text. The fields are public and static, so they are
    /// shared by every instance and are replaced in place by SetEnglisch. Several strings start
    /// with a period, such as the degree sentences, because they are appended right after
    /// f_hat_den_Grad_ and the degree: "f hat den Grad 1" followed by ". Polynome …".
    /// </summary>
    public static string f_hat_den_Grad_ = "f hat den Grad ";
    public static string _Polynome_von_diesem_Grad_haben_keine_Extrempunkte = ". Polynome von diesem Grad haben keine Extrempunkte.";
    public static string Berechne_die_Extrempunkte_von = "Berechne die Extrempunkte von";
    public static string Ableitungen = "Ableitungen:";
    public static string Berechne_erste_und_zweite_Ableitung = "Zunächst werden die erste und zweite Ableitung berechnet.";

    public static string Berechne_Nst_erste_Ableitung = "Die Nullstellen der ersten Ableitung werden berechnet.";
    /// <summary>
    /// Strings ending a solution contain their own line break, so the two sentences show as
    /// separate board lines.
    /// </summary>
    public static string fStrich_keine_Nst = "f^{\\ \\prime} hat keine Nullstellen.\nAlso hat f keine Extremstellen.";
    public static string fStrich_gleich_null_gilt_fuer = "f^{\\ \\prime}(x) = 0 gilt für";
    public static string f_gleich_null_gilt_fuer = "f(x) = 0 gilt für";

    public static string Setze_Nst_ein = "Die Nullstellen von f' werden in f'' eingesetzt.";
    public static string insgesamt_erhalten_wir = "Insgesamt erhalten wir:";
    public static string Tiefpunkt_bei = "Tiefpunkt bei";
    public static string Hochpunkt_bei = "Hochpunkt bei";
    public static string Tiefpunkt_an_dieser_Stelle = "Tiefpunkt an dieser Stelle";
    public static string Hochpunkt_an_dieser_Stelle = "Hochpunkt an dieser Stelle";
    public static string Sattelpunkt_an_dieser_Stelle = "Sattelpunkt an dieser Stelle";
    public static string keine_Aussage = "keine Aussage";

    public static string betrachteDieStelle = "Betrachte erneut die Stelle";
    /// <summary>
    /// The plural form ends with a line break so the first listed location starts on a new line.
    /// The singular form is followed by " x = " and the value instead.
    /// </summary>
    public static string betrachteDieStellen = "Betrachte erneut die Stellen\n";
    /// <summary>
    /// Starts with a line break because it is appended directly after the location and its period
    /// in the hint sentence.
    /// </summary>
    public static string vorzeichenwechsel_fStrich = "\nHier müssen wir nun den Vorzeichenwechsel von f' untersuchen.";

    public static string Setze_Extremstellen_ein = "Die Extremstellen werden in f eingesetzt und so erhalten wir die Extrempunkte.";
    public static string Kandidat_fuer_Extremstellen = "Es gibt keine weiteren Kandidaten für Extremstellen.";
    public static string f_hat_keine_Extrempunkte = "f hat keine Extrempunkte.";

    /// <summary>
    /// Begins with ". " for the same reason as the extreme-point sentence: it completes the degree
    /// sentence.
    /// </summary>
    public static string _Polynome_von_diesem_Grad_haben_keine_Wendepunkte = ". Polynome von diesem Grad haben keine Wendepunkte.";
    public static string Berechne_die_Wendepunkte_von = "Berechne die Wendepunkte von";
    public static string Berechne_erste_zweite_und_dritte_Ableitung = "Zunächst werden die erste, zweite und dritte Ableitung berechnet.";

    public static string Berechne_Nst_zweite_Ableitung = "Die Nullstellen der zweiten Ableitung werden berechnet.";
    public static string fStrichStrich_keine_Nst = "f^{\\ \\prime \\prime} hat keine Nullstellen.\nAlso hat f keine Wendestellen.";
    public static string fStrichStrich_gleich_null_gilt_fuer = "f^{\\ \\prime \\prime}(x) = 0 gilt für";

    public static string Setze_Nst_von_fStrichStrich_ein = "Die Nullstellen von f'' werden in f''' eingesetzt.";
    public static string Wendepunkt_bei = "Wendepunkt bei";
    public static string Wendepunkt_an_dieser_Stelle = "Wendepunkt an dieser Stelle";
    public static string Kein_Wendepunkt_an_dieser_Stelle = "Kein Wendepunkt an dieser Stelle";
    public static string vorzeichenwechsel_fStrichStrich = "\nHier müssen wir nun den Vorzeichenwechsel von f'' untersuchen.";

    public static string Setze_Wendestellen_ein = "Die Wendestellen werden in f eingesetzt und so erhalten wir die Wendepunkte.";
    public static string Kandidat_fuer_Wendestellen = "Es gibt keine weiteren Kandidaten für Wendestellen.";
    public static string f_hat_keine_Wendepunkte = "f hat keine Wendepunkte.";

    public static string _Polynome_von_diesem_Grad_haben_keine_Sattelpunkte = ". Polynome von diesem Grad haben keine Sattelpunkte.";
    public static string Berechne_die_Sattelpunkte_von = "Berechne die Sattelpunkte von";
    public static string fStrichStrich_keine_Nst_Sattel = "f^{\\ \\prime \\prime} hat keine Nullstellen.\nAlso hat f keine Sattelpunkte.";
    public static string moeglicher_Sattelpunkt_an_dieser_Stelle = "Möglicher Sattelpunkt an dieser Stelle";
    public static string Sattelpunkt_bei = "Sattelpunkt bei";
    public static string f_hat_keine_Sattelpunkte = "f hat keine Sattelpunkte";
    public static string Kein_Sattelpunkt_an_dieser_Stelle = "Kein Sattelpunkt an dieser Stelle";
    public static string Setze_Sattelstellen_ein = "Die Sattelstellen werden in f eingesetzt und so erhalten wir die Sattelpunkte.";
    public static string moegliche_Sattelpunkte_einsetzen = "Die möglichen Sattelpunkte werden in die erste Ableitung eingesetzt.";
    public static string Kandidat_fuer_Sattelstellen = "Es gibt keine weiteren Kandidaten für Sattelstellen.";

    /// <summary>
    /// Tangent and angle texts; an_der_Stelle is followed by " x = " and the point in both tangent
    /// methods.
    /// </summary>
    public static string Berechne_Tangentengleichung = "Berechne die Tangentengleichung von";
    public static string _Polynome_von_diesem_Grad_haben_keine_Tangenten = ". Polynome von diesem Grad haben keine Tangenten.";
    public static string an_der_Stelle = "an der Stelle";
    public static string Berechne_erste_Ableitung = "Wir berechnen zunächst die erste Ableitung.";
    public static string Ableitung = "Ableitung:";
    public static string erhalte_Steigung = "Wir setzen x in f und f' ein und erhalten y und die Steigung m.";
    public static string setze_Werte_in_Tangentenformel_ein = "Wir setzen diese Werte in die allgemeine Tangentenformel\ny = mx+b ein und lösen nach b auf.";
    public static string Formel = "Formel:";
    public static string subtrahiere_mit_mx = "Wir subtrahieren auf beiden Seiten mit mx und erhalten b.";
    public static string Tangentengleichung_fertig = "Wir haben nun alle Werte um die Tangentengleichung aufstellen zu können.";
    public static string tangentengleichung = "Tangentengleichung:";

    public static string Berechne_Tangentenwinkel = "Berechne den Winkel der Tangente von";
    /// <summary>
    /// Completes the degree sentence for constant polynomials in the angle method.
    /// </summary>
    public static string kein_Winkel_zur_Achse = ". Daher gibt es für f keine Tangente, die die x-Achse schneidet.";
    public static string setze_x_in_fStrich_ein = "Wir setzen x in f' ein und erhalten die Steigung m.";
    public static string der_Winkel_ist = "Der gesuchte Winkel ist arctan(m).";
    public static string addiere_180_Grad = "Wir addieren 180 um einen positiven Winkel zu erhalten.";

    /// <summary>
    /// Texts for the symmetry check; each conclusion is picked by the order of tests in
    /// Achsensymmetrie.
    /// </summary>
    public static string Bestimme_Symmetrie_von = "Bestimme die Symmetrie von";
    public static string Betrachte_die_Exponenten = "Wir betrachten die in f auftretenden Exponenten";
    public static string null_Funktion_Symmetrie = "Die 0-Funktion ist punktsymmetrisch und achsensymmetrisch.";
    public static string konstante_Funktion_Symmetrie = "Konstante Funktionen sind achsensymmetrisch.";
    public static string nicht_symmetrisch_koeff0 = "Die Funktion ist nicht symmetrisch, da der konstante Term nicht 0 ist.";
    public static string Funktion_achsensymmetrisch = "Die Funktion ist achsensymmetrisch, da alle Exponenten gerade sind.";
    public static string Funktion_punktsymmetrisch = "Die Funktion ist punktsymmetrisch, da alle Exponenten ungerade sind.";
    public static string nicht_symmetrisch_Expo = "Die Funktion ist nicht symmetrisch, da sie gerade und ungerade Exponenten hat.";

    /// <summary>
    /// Integration texts. _wird_zu starts with a space because it follows a LaTeX monomial
    /// directly.
    /// </summary>
    public static string Integriere = "Integriere";
    public static string Betrachte_zuerst = "Betrachte zuerst";
    public static string Betrachte_das_Monom = "Wir betrachten als erstes das Monom mit dem höchsten Exponenten.";
    public static string konstante_Funktionen_integrieren = "Bei konstanten Funktionen muss zum Integrieren nur ein x drangehängt werden.";
    public static string erhoehe_Expo_von_Monom = "Wir erhöhen den Exponenten des Monoms um 1 und teilen den Faktor durch den erhöhten Exponenten.";
    public static string _wird_zu = " wird zu";
    public static string Wiederhole_fuer_andere_Monome = "Wir wiederholen das für alle anderen Monome.";

    /// <summary>
    /// Texts for the area methods; the heading contains a line break so it spans two board lines.
    /// </summary>
    public static string Berechne_Flaeche_xAchse = "Berechne die Fläche zwischen der x-Achse\nund dem Graphen der Funktion";
    public static string Bestimme_nst_von_f = "Wir bestimmen als erstes die Nullstellen von f.";
    public static string im_Intervall = "im Intervall";
    public static string f_hat_keine_Nst = "f hat keine Nullstellen.";
    public static string Betrachte_nur_nst_in_Intervall = "Wir betrachten nur die Nullstellen, die innerhalb der Intervallgrenzen liegen.";
    public static string muss_beachtet_werden = "muss beachtet werden";
    public static string muss_nicht_beachtet_werden = "muss nicht beachtet werden";
    public static string nun_muss_f_integriert_werden = "Nun muss f integriert werden.";
    public static string um_A_auszurechnen = "Um die gesuchte Fläche A auszurechnen, muss das Integral aufgeteilt werden. Die Nullstellen werden in die Intervallgrenzen eingesetzt.";
    public static string integral_muss_aufgeteilt_werden = "Das Integral muss an diesen\nNullstellen aufgeteilt werden:";
    public static string mithilfe_unserer_Stammfunktion = "Mithilfe unserer Stammfunktion können wir die Integrale vereinfachen und die gesuchte Fläche leicht ausrechnen.";
    public static string da_keine_Nst_beachtet = "Da keine Nullstellen beachtet werden müssen, kann die gesuchte Fläche A leicht ausgerechnet werden.";

    public static string Leite_das_Polynom_ab = "Berechne die Ableitung von";
    public static string Beim_Ableiten_sind_die_Ableitungsregeln_zu_beachten = "Beim Ableiten sind die Ableitungsregeln zu beachten.";
    /// <summary>
    /// Ends with a space because the coefficient of the current term follows directly.
    /// </summary>
    public static string Betrachte_den_Summanden_ = "Betrachte den Summanden ";
    public static string Multipliziere_den_Exponenten = "Wir multiplizieren den Vorfaktor von x mit dem Exponenten von x und verringeren den Exponenten um 1. Wir betrachten dann den nächsten Summanden.";
    public static string Entferne_das_x = "Bei diesem Summanden muss nur das x entfernt werden.";
    public static string Der_konstante_Summand = "Der konstante Summand wird einfach weggelassen.";
    public static string Nun_haben_wir_berechnet = "Nun haben wir die Ableitung berechnet.";
    public static string Berechne_Sekantensteigung = "Berechne die Steigung der Sekante, auf der\nfolgende Punkte liegen:";
    public static string Sekantensteigung_mit_Formel = "Die Sekantensteigung kann man immer mit dieser Formel berechnen.";
    public static string Die_Sekantensteigung_ist = "Die Sekantensteigung ist";

    public static string Berechne_Sekante = "Berechne die Sekante, auf der\nfolgende Punkte liegen:";
    public static string Gesucht = "Gesucht:";
    public static string mit = "mit";
    public static string Schreibe_zunaechst_allgemeine_Form_auf = "Die gesuchte Sekante ist eine lineare Funktion. Wir schreiben daher zunächst die allgemeine Form von linearen Funktionen auf.";
    public static string m_erhaelt_man = "Den Wert von m kann man immer mit dieser Formel berechnen.";
    public static string Setze_ersten_Punkt_ein = "Wir setzen den ersten gegebenen Punkt und das gerade berechnete m in die allgemeine Form y=mx+b ein und lösen nach b auf.";
    public static string Die_gesuchte_Sekante_ist = "Die gesuchte Sekante ist";
    public static string Nun_haben_wir_alles = "Nun haben wir alle Werte berechnet und können die Sekantengleichung aufstellen.";

    /// <summary>
    /// Texts shared by the quadratic-formula, p-q and completing-the-square root methods.
    /// </summary>
    public static string Bestimme_NST_von = "Bestimme die Nullstellen der Funktion";
    public static string pqFormel_lautet = "Die PQ-Formel lautet:";
    public static string Betrachte_pq = "Wir betrachten zunächst die PQ-Formel.";
    public static string Unser_p_ist = "Unser p ist die Zahl in unserer Funktion, die vor dem x steht und unser q ist die Zahl, die ganz hinten in unserer Funktion steht. Wir teilen p und q zudem durch die Zahl, die ganz vorne steht.";
    public static string Wir_setzen_p_und_q_ein = "Wir setzen unser p und unser q nun in die PQ-Formel ein.";
    public static string Wir_machen_ein_Plus = "Wir machen aus dem Zeichen vor der Wurzel ein + und können dann die erste Nullstelle ausrechnen.";
    public static string Wir_machen_ein_Minus = "Wir machen aus dem Zeichen vor der Wurzel ein - und können dann die zweite Nullstelle ausrechnen.";
    public static string nur_eine_nst = "Da die Zahl in der Wurzel 0 ist, haben wir nur eine Nullstelle.";
    public static string einzige_nst_ist = "Die einzige Nullstelle ist";
    public static string keine_nst_da_kleiner_null = "Da die Zahl in der Wurzel kleiner als 0 ist, gibt es keine Nullstelle.";
    public static string keine_nst = "Es gibt keine Nullstelle.";
    public static string nun_haben_wir_alle_nst = "Nun haben wir alle Nullstellen gefunden.";
    public static string die_nst_sind = "Die Nullstellen sind";

    /// <summary>
    /// Texts for the vertex-form and completing-the-square walkthroughs.
    /// </summary>
    public static string Bringe_in_Scheitelpunktform = "Bringe die folgende Funktion\nin die Scheitelpunktform:";
    public static string keine_scheitelpunktform = "Die Funktion hat keine Scheitelpunktform.";
    public static string keine_scheitelpunktform_da = "Die Funktion hat keine Scheitelpunktform, da sie keine quadratische Funktion ist.";
    public static string Klammer_Faktor_aus = "Wir klammern den Faktor vor dem x hoch 2 aus.";
    public static string Betrachte_Term_in_Klammer = "Wir betrachten jetzt nur den Term in der Klammer. Jetzt nehmen wir die Zahl vor dem x, teilen sie durch 2, quadrieren sie und nennen sie q.";
    public static string Jetzt_quad_Ergaenzung = "Jetzt machen wir eine quadratische Ergänzung, indem wir dem Term +q und -q hinzufügen.";
    public static string mithilfe_binomische_formel = "Mithilfe der ersten binomischen Formel können wir die ersten 3 Summanden einklammern.";

    public static string erste_binomische_formel = "Erste binomische Formel:";
    public static string es_folgt = "Es folgt";
    public static string wir_erhalten_scheitelpunktform = "Wir erhalten die Scheitelpunktform, wenn wir den Term mit der am Anfang ausgeklammerten Zahl multiplizieren.";
    public static string die_scheitelpunktform_ist = "Die Scheitelpunktform ist";
    public static string Term_in_klammer = "Der Term in der Klammer ist";

    public static string Wende_quad_ergaenzung_an = "Wende die quadratische Ergänzung\nbei der folgenden Funktion an";
    public static string keine_quad_ergaenzung = "Eine quadratische Ergänzung ist nicht möglich.";
    public static string keine_quad_ergaenzung_da = "Man kann keine quadratische Ergänzung durchführen, da es keine quadratische Funktion ist.";
    public static string Beginnen_quad_Ergaenzung = "Wir beginnen die quadratische Ergänzung, indem wir dem Term +q und -q hinzufügen.";
    public static string quad_ergaenzung_abgeschlossen = "Die quadratische Ergänzung ist abgeschlossen, wenn wir den Term mit der am Anfang ausgeklammerten Zahl multiplizieren.";
    public static string ergebnis_quad_ergaenzung = "Das Ergebnis der\nquadratischen Ergänzung ist";

    public static string zunaechst_quad_ergaenzung = "Zunächst machen wir eine quadratische Ergänzung.";
    public static string Loese = "Löse";
    public static string nun_folgende_gleichung_loesen = "Nun müssen wir diese Gleichung lösen, um die Nullstellen zu erhalten.";
    public static string bringe_alles_rechte_seite = "Wir bringen alles außer der Klammer auf die rechte Seite.";
    public static string Jetzt_wurzel_ziehen = "Jetzt ziehen wir die Wurzel. Beachte, dass man beim Ziehen der Wurzel zwei Ergebnisse erhalten kann. Daher schreiben wir ein Plusminus vor die Wurzel.";
    public static string Jetzt_nach_x_aufloesen = "Jetzt lösen wir nach x auf.";
    public static string Jetzt_nst_ausrechnen = "Jetzt können wir die Nullstellen ausrechnen.";

    /// <summary>
    /// Vertex texts; x_koord_des_Scheitelpunkts describes reading (-x | y) from the printed form.
    /// </summary>
    public static string Berechne_Scheitelpunkt = "Berechne den Scheitelpunkt\nder Funktion";
    public static string als_erstes_scheitelpunktform = "Wir bringen die Funktion zunächst in die Scheitelpunktform.";
    public static string keinen_scheitelpunkt = "Die Funktion hat keinen Scheitelpunkt.";
    public static string keinen_scheitelpunkt_da = "Die Funktion hat keinen Scheitelpunkt, da sie keine quadratische Funktion ist.";
    public static string Der_scheitelpunkt_ist = "Der Scheitelpunkt ist";
    public static string x_koord_des_Scheitelpunkts = "Die x-Koordinate des Scheitelpunkts ist die Zahl in der Klammer mit umgedrehten Vorzeichen und die y-Koordinate ist die Zahl ganz hinten.";
    /// <summary>
    /// Texts for the quadratic formula, used only by ABCFormel.
    /// </summary>
    public static string Formel_lautet = "Die Mitternachtsformel lautet:";
    public static string a_b_c_sind = "a ist die Zahl, die ganz vorne in der Funktion steht, b ist die Zahl, die vor dem x steht und c ist die Zahl, die ganz hinten steht.";
    public static string Wir_setzen_abc_ein = "Wir setzen unser a, b und c nun in die Formel ein.";
    public static string Betrachte_Formel = "Wir betrachten zunächst die Formel für die Berechnung der Nullstellen.";
}
