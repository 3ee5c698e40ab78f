/*
 * Builds step-by-step worked solutions for school vector geometry tasks: length, dot and cross
 * product, distances, the position of lines and planes to each other, point tests, and setting up
 * a line or plane through given points. Each public static method reads its input vectors from
 * sammel.p, creates a fresh AnalySolver and adds one formula string to tafeltext and one
 * explanation to lehrertext for each step. Composite tasks call simpler ones, or LASolver, and
 * splice their lists in with AddRange. LageVonZweiGeraden reads a sub-result back by searching the
 * last board line for \not{=}. All wording comes from public static strings that start in German
 * and are overwritten with English by SetEnglisch when the system language is not German.
 */
using System.Collections.Generic;
using UnityEngine;

public class AnalySolver : Solver
{
    /// <summary>
    /// Every task method constructs its solver before it reads any localized string, and SetSprache
    /// runs here, so the English texts are already in place when they are concatenated. Both lists
    /// start empty and are filled by Add and AddRange.
    /// </summary>
    public AnalySolver()
    {
        SetSprache();
        tafeltext = new List<string>();
        lehrertext = new List<string>();
    }

    /// <summary>
    /// Length of sammel.p[0] as one paired step, computed as the root of the sum of squares.
    /// Example: P = (1, 2, 2) gives sqrt(1 + 4 + 4) = 3. The board line always writes \approx, even
    /// when the result is exact.
    /// </summary>
    public static AnalySolver LaengeEinesVektors(Sammelobjekt sammel)//Wird aufgerufen und erstellt einen Solver ien in welchn man die Länge eines gegebenen Vektors bekommt
    {
        Vector3 P = sammel.p[0];

        AnalySolver solver = new AnalySolver();

        //Ausrechnen der länge  von P
        float ergebnis = Mathf.Sqrt(P.x * P.x + P.y * P.y + P.z * P.z);

        solver.lehrertext.Add(Quadriere_Eintraege);
        solver.tafeltext.Add(Berechne_Laenge + "\nP\\vec = " + printVektor(P) + ("\n\n" +Die_Laenge_ist + "\n\n\\sqrt{" + P.x + "^2 + " + P.y + "^2 + " + P.z + "^2} \\approx ") + ergebnis);

        return solver;
    }

    /// <summary>
    /// Dot product of sammel.p[0] and sammel.p[1] in three paired steps: the x product with the
    /// header, then the y and z products, then their sum. For P = (1, 2, 3) and Q = (4, 5, 6) the
    /// board shows 4, 10 and 18 and ends with 4 + 10 + 18 = 32.
    /// </summary>
    public static AnalySolver Skalarprodukt(Sammelobjekt sammel)
    {
        Vector3 P = sammel.p[0];
        Vector3 Q = sammel.p[1];

        AnalySolver solver = new AnalySolver();

        //Ausrechnen des Skalarprodukts von P und Q

        solver.tafeltext.Add(Berechne_Skalarprodukt + "\nP\\vec = " + printVektor(P) + ", Q\\vec = " + printVektor(Q) + ("\n\n" + P.x + " \\cdot ") + Q.x + " = " + P.x * Q.x);
        // Two explanations are queued before the next board line so that explanation i still
        // matches board line i. The first covers the x product already on the board, the second
        // the y and z products that follow.
        solver.lehrertext.Add(Multipliziere_ersten_Eintrag_mit_ersten_Eintrag);
        solver.lehrertext.Add(Multipliziere_zweiten_Eintrag_mit_zweiten_Eintrag);
        solver.tafeltext.Add(P.y + " \\cdot " + Q.y + " = " + P.y * Q.y + "\n\n" + P.z + " \\cdot " + Q.z + " = " + P.z * Q.z);
        solver.lehrertext.Add(Summiere_die_berechneten_Werte);
        // The final value comes from Vector3.Dot rather than from the three displayed products, so
        // it is the same sum evaluated a second time in float arithmetic.
        solver.tafeltext.Add(Das_Ergebnis_ist + "\n\n" + P.x * Q.x + " + " + P.y * Q.y + " + " + P.z * Q.z + " = " + Vector3.Dot(P, Q));

        return solver;
    }

    /// <summary>
    /// Cross product of sammel.p[0] and sammel.p[1], split into three pairs of partial products
    /// a_1/a_2, b_1/b_2 and c_1/c_2, whose differences are the x, y and z components. For P = (1,
    /// 0, 0) and Q = (0, 1, 0) every partial is 0 except c_1 = 1, giving (0, 0, 1).
    /// </summary>
    public static AnalySolver Kreuzprodukt(Sammelobjekt sammel)
    {
        Vector3 P = sammel.p[0];
        Vector3 Q = sammel.p[1];

        AnalySolver solver = new AnalySolver();

        //Ausrechnen des Kreuzprodukts von P und Q

        float r1 = P.y * Q.z;
        // r1 - r2 = Py·Qz - Pz·Qy is the x component. Both products are kept separately so each
        // can be printed before the subtraction.
        float r2 = P.z * Q.y;
        solver.tafeltext.Add(Berechne_Kreuzprodukt + "\nP\\vec = " + printVektor(P) + ", Q\\vec = " + printVektor(Q) + "\n\na_1 = " + P.y + " \\cdot " + Q.z + " = " + r1 + "\n\na_2 = " + P.z + " \\cdot " + Q.y + " = " + r2);
        solver.lehrertext.Add(Multipliziere_zweiten_Eintrag_mit_dritten_Eintrag_und);

        // r3 - r4 = Pz·Qx - Px·Qz is the y component, and r5 - r6 = Px·Qy - Py·Qx below is the z
        // component. The order of the factors fixes the sign, so swapping r3 and r4 would flip the
        // y component.
        float r3 = P.z * Q.x;
        float r4 = P.x * Q.z;
        solver.lehrertext.Add(Multipliziere_dritten_Eintrag_mit_ersten_Eintrag);
        solver.tafeltext.Add("b_1 = " + P.z + " \\cdot " + Q.x + " = " + r3 + "\n\nb_2 = " + P.x + " \\cdot " + Q.z + " = " + r4);

        float r5 = P.x * Q.y;
        float r6 = P.y * Q.x;
        solver.lehrertext.Add(Multipliziere_ersten_Eintrag_mit_zweiten_Eintrag);
        solver.tafeltext.Add("c_1 = " + P.x + " \\cdot " + Q.y + " = " + r5 + "\n\nc_2 = " + P.y + " \\cdot " + Q.x + " = " + r6);
        solver.lehrertext.Add(Jetzt_Kreuzprodukt_ausrechnen);

        // The result vector is assembled only here, from the six stored products, so the printed
        // partials and the final vector agree.
        solver.tafeltext.Add(Wir_erhalten + "\n\n" + printVektor(P) + " \\times " + printVektor(Q) + " = (\\matrix{ a_1-a_2 | b_1-b_2 | c_1-c_2}) = " + printVektor(new Vector3(r1 - r2, r3 - r4, r5 - r6)));

        return solver;
    }

    /// <summary>
    /// Distance between sammel.p[0] and sammel.p[1] as the length of P - Q, in two paired steps.
    /// Example: P = (4, 6, 3) and Q = (1, 2, 3) give P - Q = (3, 4, 0) and length 5.
    /// AbstandPunktGerade appends this method's steps as its last two, so any change here also
    /// changes the end of that solution.
    /// </summary>
    public static AnalySolver AbstandZweiPunkte(Sammelobjekt sammel)
    {
        Vector3 P = sammel.p[0];
        Vector3 Q = sammel.p[1];

        AnalySolver solver = new AnalySolver();

        //Ausrechnen des Abstands 2er Punkte

        solver.tafeltext.Add(Berechne_Abstand+ "\nP\\vec = " + printVektor(P) + ", Q\\vec = " + printVektor(Q) + "\n\nP\\vec - Q\\vec = " + printVektor(P - Q));
        // The difference is printed in the first step and computed again here for the length. Its
        // sign does not matter, since every component is squared.
        Vector3 A = P - Q;
        solver.lehrertext.Add(Subtrahiere_P1_von_P2);
        solver.lehrertext.Add(Der_Abstand_ist_Laenge_von_A);

        float ergebnis = Mathf.Sqrt(A.x * A.x + A.y * A.y + A.z * A.z);
        string ausrechnung = Die_Lange_von_A_ist + "\n\n" + "\\sqrt{" + A.x + "^2 + " + A.y + "^2 + " + A.z + "^2} \\approx " + ergebnis;

        solver.tafeltext.Add(ausrechnung);

        return solver;
    }

    /// <summary>
    /// Distance from the point sammel.p[2] to the line through sammel.p[0] with direction
    /// sammel.p[1], found via the foot of the perpendicular. (SV + r·RV - P)·RV = 0 is solved for
    /// r, Q = SV + r·RV is formed, and |P - Q| comes from AbstandZweiPunkte. Example: SV = (0, 0,
    /// 0), RV = (1, 0, 0) and P = (2, 3, 0) give r = 2, Q = (2, 0, 0) and distance 3.
    /// </summary>
    public static AnalySolver AbstandPunktGerade(Sammelobjekt sammel)
    {
        // The input order differs from the variable order: index 1 is the direction, index 0 the
        // support vector and index 2 the point.
        Vector3 RV = sammel.p[1];
        Vector3 SV = sammel.p[0];
        Vector3 P = sammel.p[2];

        AnalySolver solver = new AnalySolver();

        // A zero direction would make skalarprodukt2 zero and the division for r undefined, so the
        // method stops with a single error step. Unity's Vector3 == compares within a small
        // tolerance, so a direction of near-zero length is rejected as well.
        if (RV == new Vector3(0, 0, 0))
        {
            solver.lehrertext.Add(Richtungsvektor_darf_nicht_Null_sein);
            solver.tafeltext.Add(falsche_Eingabe);
            return solver;
        }

        //Ausrechnen des Abstands von einem Punkt zu einer Gerade

        string tafeltext = Berechne_Abstand_Punkt_Gerade + "\nP\\vec = " + printVektor(P) + ", g: " + printGerade(SV, RV, "r");

        // kopie is the support vector shifted by -P. g - P is then the line kopie + r·RV with the
        // same direction, which is what the dot product below works with.
        Vector3 kopie = SV - P;//g-P
        tafeltext += "\n\ng - P\\vec = " + printGerade(SV, RV, "r") + " - " + printVektor(P) + "\n= " + printGerade(kopie, RV, "r");

        solver.tafeltext.Add(tafeltext);
        solver.lehrertext.Add(Subtrahiere_Punkt_von_Gerade);

        //(g-P)*Richtung
        solver.lehrertext.Add(Berechne_Skalarprodukt_von_gP_und_Richtung);
        // The board expands (kopie + r·RV)·RV term by term: the constant part kopie·RV on the
        // first line, and r·|RV|² written as three products on the second.
        string skalarprodukt = "[\\matrix{" +printGerade(kopie, RV, "r") + "}] \\cdot " + printVektor(RV) + "\n= " + kopie.x + " \\cdot" + RV.x + " + " + kopie.y + " \\cdot" + RV.y + " + " + kopie.z + " \\cdot" + RV.z + "\n";
        skalarprodukt += "+ r" + " \\cdot " + RV.x + " \\cdot" + RV.x + " + r" + " \\cdot " + RV.y + " \\cdot" + RV.y + " + r" + " \\cdot " + RV.z + " \\cdot" + RV.z + "\n";

        // skalarprodukt1 = kopie·RV and skalarprodukt2 = RV·RV, so the equation is skalarprodukt1
        // + r·skalarprodukt2 = 0. In the example above, kopie = (-2, -3, 0) gives skalarprodukt1 =
        // -2 and skalarprodukt2 = 1.
        float skalarprodukt1 = (kopie.x * RV.x + kopie.y * RV.y + kopie.z * RV.z);
        float skalarprodukt2 = (RV.x * RV.x + RV.y * RV.y + RV.z * RV.z);//Eine Art von Länge

        skalarprodukt += "= " + skalarprodukt1 + " + r" + " \\cdot " + skalarprodukt2;

        solver.tafeltext.Add(skalarprodukt);
        solver.lehrertext.Add(Setze_Ergebnis_gleich_Null);

        string Lgl = skalarprodukt1 + " + r" + " \\cdot " + skalarprodukt2 + " = 0";//Das skalarprodukt1 + r mal skalarprodukt2 wird auf 0 gesetz und umgestellt

        // The subtraction step is printed only for a nonzero skalarprodukt1. A positive value is
        // shown as | -value and a negative one as | +|value|, so a single operator appears. In
        // both cases the right side becomes -skalarprodukt1.
        if (skalarprodukt1 != 0)
        {
            if (skalarprodukt1 > 0)
            {
                Lgl += " \\vert -" + skalarprodukt1 + "\n\\Leftrightarrow r" + " \\cdot " + skalarprodukt2 + " = " + -1 * skalarprodukt1;
            }
            else
            {
                Lgl += " \\vert +" + -1 * skalarprodukt1 + "\n\\Leftrightarrow r" + " \\cdot " + skalarprodukt2 + " = " + -1 * skalarprodukt1;
            }
        }
        // r = -skalarprodukt1 / skalarprodukt2. The divisor is positive because the guard above
        // rejected a zero direction. In the example, -(-2) / 1 = 2.
        Lgl += " \\vert \\cdot \\frac{1}{" + skalarprodukt2 + "}\n r = " + -1 * skalarprodukt1 / skalarprodukt2;
        solver.tafeltext.Add(Lgl);
        solver.lehrertext.Add(Setze_r_in_Gerade_g_ein);

        //Setze das r in die ursprüngliche gerade rein
        Vector3 Q = SV + (-1 * skalarprodukt1 / skalarprodukt2) * RV;

        solver.tafeltext.Add("Q\\vec = " + printVektor(SV) + " + "+ (-1 * skalarprodukt1 / skalarprodukt2) + " \\cdot "+ printVektor(RV) + " = " + printVektor(Q));

        solver.lehrertext.Add(Der_Abstand_von_Punkt_Gerade_ist);
        solver.tafeltext.Add(Q_ist_Lotfusspunkt);

        // P and Q go to indexes 0 and 1, the positions AbstandZweiPunkte reads, so its steps show
        // P - Q and the distance. In the example, (0, 3, 0) has length 3.
        Sammelobjekt sammelobjekt = new Sammelobjekt();
        sammelobjekt.p[0] = P;
        sammelobjekt.p[1] = Q;

        // The nested solver's lists are appended after the foot-point steps, so the distance is
        // the last pair of this solution.
        AnalySolver antwortVonZweiPunktenAbstand = AbstandZweiPunkte(sammelobjekt);

        solver.lehrertext.AddRange(antwortVonZweiPunktenAbstand.lehrertext);
        solver.tafeltext.AddRange(antwortVonZweiPunktenAbstand.tafeltext);

        return solver;
    }

    /// <summary>
    /// Relative position of the line sammel.p[0] + r·sammel.p[1] and the plane sammel.p[2] +
    /// s·sammel.p[3] + t·sammel.p[4]. Equating the two gives a 3×3 system in r, s and t, which is
    /// handed to LASolver.GleichungssystemSolver. Its loesungsmenge selects the outcome: 1 is a
    /// single intersection point, more than 1 means the line lies in the plane, and 0 means
    /// parallel. Any other value leaves only the three setup steps.
    /// </summary>
    public static AnalySolver LageVonGeradeUndEbene(Sammelobjekt sammel)
    {
        Vector3 stützVekG = sammel.p[0];
        Vector3 richtVekG = sammel.p[1];
        Vector3 stützVekE = sammel.p[2];
        Vector3 richtVekE1 = sammel.p[3];
        Vector3 richtVekE2 = sammel.p[4];

        AnalySolver solver = new AnalySolver();
        solver.lehrertext.Add(Setze_Beide_Gleich);

        string tafeltext = uberprufeLageEbeneUndGerade + "g: " + printGerade(stützVekG, richtVekG, "r") + "\nE: " + printEbene(stützVekE, richtVekE1, richtVekE2, "s", "t") + "\n\n";
        tafeltext += printGerade(stützVekG, richtVekG, "r") + " = " + printEbene(stützVekE, richtVekE1, richtVekE2, "s", "t");
        solver.tafeltext.Add(tafeltext);

        solver.lehrertext.Add(Bringe_Stuetzvektoren_auf_rechte_Seite);
        tafeltext = printGerade(stützVekG, richtVekG, "r") + " = " + printEbene(stützVekE, richtVekE1, richtVekE2, "s", "t") + "\n\n";
        // verschobenerStützEbene is the right side of r·g - s·e1 - t·e2 = stützVekE - stützVekG,
        // which follows from stützVekG + r·g = stützVekE + s·e1 + t·e2.
        Vector3 verschobenerStützEbene = stützVekE - stützVekG;
        tafeltext += "\\Leftrightarrow r \\cdot " + printVektor(richtVekG) + " - s \\cdot" + printVektor(richtVekE1) + " - t \\cdot " + printVektor(richtVekE2) + " = " + printVektor(verschobenerStützEbene);
        solver.tafeltext.Add(tafeltext);

        //Setze auf in ein GLS
        solver.lehrertext.Add(Schreibe_in_GLS_um);
        tafeltext = "r \\cdot " + printVektor(richtVekG) + " - s \\cdot" + printVektor(richtVekE1) + " - t \\cdot " + printVektor(richtVekE2) + " = " + printVektor(verschobenerStützEbene) + "\n\n";
        // Each board row is one coordinate of that vector equation. The plane directions are
        // printed negated because they moved to the left side.
        tafeltext += "r \\cdot " + richtVekG.x + " + s \\cdot " + -1 * richtVekE1.x + " + t \\cdot " + -1 * richtVekE2.x + " = " + verschobenerStützEbene.x + "\n";
        tafeltext += "r \\cdot " + richtVekG.y + " + s \\cdot " + -1 * richtVekE1.y + " + t \\cdot " + -1 * richtVekE2.y + " = " + verschobenerStützEbene.y + "\n";
        tafeltext += "r \\cdot " + richtVekG.z + " + s \\cdot " + -1 * richtVekE1.z + " + t \\cdot " + -1 * richtVekE2.z + " = " + verschobenerStützEbene.z + "\n";
        solver.tafeltext.Add(tafeltext);

        // Each matrix row holds the coefficients of r, s and t, followed by the right side, with
        // the same signs as the printed rows. Every entry is wrapped in a Faktor whose second
        // argument is 1.
        Faktor[] r1 = { new Faktor(richtVekG.x, 1), new Faktor(-richtVekE1.x, 1), new Faktor(-richtVekE2.x, 1), new Faktor(verschobenerStützEbene.x, 1) };
        Faktor[] r2 = { new Faktor(richtVekG.y, 1), new Faktor(-richtVekE1.y, 1), new Faktor(-richtVekE2.y, 1), new Faktor(verschobenerStützEbene.y, 1) };
        Faktor[] r3 = { new Faktor(richtVekG.z, 1), new Faktor(-richtVekE1.z, 1), new Faktor(-richtVekE2.z, 1), new Faktor(verschobenerStützEbene.z, 1) };

        Faktor[][] eingabe = { r1, r2, r3 };

        //Bestimme die Anzahl der Lösungen für das GLS

        Sammelobjekt sammel2 = new Sammelobjekt();
        sammel2.matrix = eingabe;

        LASolver lasole = LASolver.GleichungssystemSolver(sammel2);

        //Überprüfe ob es eine Schnittmenge gibt.

        if (lasole.loesungsmenge == 1)
        {
            // For a single solution all LASolver steps are kept. r, s and t are then printed from
            // lsg[0], lsg[1] and lsg[2].
            solver.lehrertext.AddRange(lasole.lehrertext);
            solver.tafeltext.AddRange(lasole.tafeltext);

            solver.lehrertext.Add(Das_GLs_hat_genau_eine_Lsg_also_Schnitt);

            tafeltext = Wir_erhalten + "\nr = " + lasole.lsg[0].printLatex() + "\ns = " + lasole.lsg[1].printLatex() + "\nt = " + lasole.lsg[2].printLatex();
            solver.tafeltext.Add(tafeltext);
            //Setze in die Geradengleichung den geraden r ein und erhalte so die Schnittstelle.
            solver.lehrertext.Add(Setze_r_in_Geradengleichung_ein);
            // Only r is needed for the point: lsg[0] is converted by toDezimal, cast to float and
            // put into the line. Example: the line (0, 0, 0) + r·(0, 0, 1) and the plane through
            // (0, 0, 2) with directions (1, 0, 0) and (0, 1, 0) give r = 2 and the point (0, 0,
            // 2).
            float inBezug = (float)lasole.lsg[0].toDezimal();
            Vector3 schnittpunkt = richtVekG * inBezug + stützVekG;

            string schnittpunktgleichung = Der_Schnittp_ist_bei + printVektor(stützVekG) + " + " + lasole.lsg[0].printLatex() + " \\cdot " + printVektor(richtVekG) + " = " + printVektor(schnittpunkt);
            solver.tafeltext.Add(schnittpunktgleichung);

        }
        else if (lasole.loesungsmenge > 1)
        {
            // For infinitely many solutions, the LASolver steps are trimmed from the end until an
            // explanation containing umschreiben is reached, and that entry is kept. If no
            // explanation contains it, every entry is removed. The search uses the current
            // language's value of umschreiben.
            int i = lasole.lehrertext.Count - 1;
            for (int j = i; j >= 0; j--)
            {
                if (lasole.lehrertext[j].Contains(umschreiben))
                {
                    break;
                }else
                {
                    // The same index is removed from both lists. This requires LASolver's
                    // tafeltext to have at least as many entries as its lehrertext.
                    lasole.lehrertext.RemoveAt(j);
                    lasole.tafeltext.RemoveAt(j);
                }
        }

            solver.lehrertext.AddRange(lasole.lehrertext);
            solver.tafeltext.AddRange(lasole.tafeltext);

            solver.lehrertext.Add(Da_unendlich_viele_Lsg);
            solver.tafeltext.Add(Die_Gerade_liegt_in_Ebene);

        }
        else if (lasole.loesungsmenge == 0)
        {
            solver.lehrertext.AddRange(lasole.lehrertext);
            solver.tafeltext.AddRange(lasole.tafeltext);
            // No step is added for the no-solution case; the conclusion is appended to LASolver's
            // last step in both lists. This needs at least one step, since on empty lists Count -
            // 1 is -1 and the indexer throws.
            solver.lehrertext[solver.lehrertext.Count-1] += " " + Also_sind_Gerade_und_Ebene_parralel;
            solver.tafeltext[solver.tafeltext.Count-1] += "\n\n\\Rightarrow " + g_und_E_sind_parallel;
        }

        return solver;
    }

    /// <summary>
    /// Relative position of g: sammel.p[0] + r·sammel.p[1] and h: sammel.p[2] + s·sammel.p[3]. If
    /// the directions are multiples, a point test of h's support vector on g separates identical
    /// from parallel lines. Otherwise the first two rows are solved by hand for r and s, and the
    /// third row decides between intersecting and skew. Example: g = (0, 0, 0) + r·(1, 0, 0) and h
    /// = (2, 1, 0) + s·(0, 1, 0) give s = -1, r = 2 and the intersection (2, 0, 0).
    /// </summary>
    public static AnalySolver LageVonZweiGeraden(Sammelobjekt sammel)
    {
        Vector3 stützVekG = sammel.p[0];
        Vector3 richtVekG = sammel.p[1];
        Vector3 stützVekH = sammel.p[2];
        Vector3 richtVekH = sammel.p[3];

        AnalySolver solver = new AnalySolver();

        // Zero directions are rejected before anything is printed. This also keeps the later
        // PunktprobeGerade call off its own error path.
        if (richtVekG == new Vector3(0, 0, 0) || richtVekH == new Vector3(0, 0, 0))
        {
            solver.lehrertext.Add(Richtungsvektor_darf_nicht_Null_sein);
            solver.tafeltext.Add(falsche_Eingabe);
            return solver;
        }

        string tafeltext = uberprufeLage + "\ng: " + printGerade(stützVekG, richtVekG, "r") + _und_ + "h: " + printGerade(stützVekH, richtVekH, "s");
        tafeltext += "\n" + DieRichtungsvektorenSind + "\nP\\vec = " + printVektor(richtVekG) + _und_ + "Q\\vec = " + printVektor(richtVekH);

        solver.tafeltext.Add(tafeltext);
        solver.lehrertext.Add(BetrachteRichtungsvektoren);

        //bestimmt ob die Richtungsvektoren Vielfache sind
        Sammelobjekt sammel2 = new Sammelobjekt();
        sammel2.p[0] = richtVekG;
        sammel2.p[1] = richtVekH;

        // The verdict is not returned as a value, so the next line reads it from the text.
        // VektorenAufVielfachheitPruefen writes \not{=} into its last board line only when the
        // vectors are not multiples.
        AnalySolver vielfachheit = VektorenAufVielfachheitPruefen(sammel2);

        solver.tafeltext.AddRange(vielfachheit.tafeltext);
        solver.lehrertext.AddRange(vielfachheit.lehrertext);

        //Sind diese keine Vielfache, enthält die letzte Zeile \\not{=}
        bool keineVielfachen = solver.tafeltext[solver.tafeltext.Count - 1].Contains("\\not{=}");

        if (!keineVielfachen)
        {
            solver.lehrertext.Add(Da_Richtungsvektoren_Vielfache_sind);
            solver.tafeltext.Add(Wenn_Stutzvektor_auf_zweiter_Geraden_liegt);

            // The layout follows PunktprobeGerade's reading order: p[0] is the point to test (h's
            // support vector), p[1] is g's support vector and p[2] is g's direction.
            Sammelobjekt sammel4 = new Sammelobjekt();
            sammel4.p[0] = stützVekH;
            sammel4.p[1] = stützVekG;
            sammel4.p[2] = richtVekG;
            AnalySolver punktprobe = PunktprobeGerade(sammel4);//Prüft ob der Stützvektor der einen Geraden in der anderen Liegt

            solver.lehrertext.AddRange(punktprobe.lehrertext);
            solver.tafeltext.AddRange(punktprobe.tafeltext);

            //Hier soll der Unterschied zwischen parralel und identisch gemacht werden
            if (solver.tafeltext[solver.tafeltext.Count - 1].Contains("\\not{=}"))
            {
                // PunktprobeGerade's last board line contains \not{=} only when the point is off
                // the line, which here means parallel; otherwise the lines are identical. The
                // conclusion is appended to that line rather than added as a new step.
                solver.tafeltext[solver.tafeltext.Count - 1] += "\n\n\\Rightarrow " + Die_Geraden_sind_parralel;
            }
            else
            {
                solver.tafeltext[solver.tafeltext.Count - 1] += "\n\n\\Rightarrow " + Die_Geraden_sind_identisch;
            }

        }
        else//wenn die Vektoren nicht Vielfach sind.
        {
            solver.lehrertext.Add(Da_Richtungsvektoren_keine_Vielfache_sind);

            string tafeltext2 = Setze_Geraden_gleich + "\n";
            tafeltext2 += printGerade(stützVekG, richtVekG, "r") + " = " + printGerade(stützVekH, richtVekH, "s") + "\n";
            tafeltext2 += Wenn_Loesung_ex;

            solver.tafeltext.Add(tafeltext2);

            //Stell die Parameter auf
            Vector3 r = stützVekH - stützVekG;
            // The variable r is stützVekH - stützVekG, the right side of r·g - s·h = r obtained
            // from stützVekG + r·g = stützVekH + s·h. The board's parameter r is a different
            // quantity from this variable.
            solver.lehrertext.Add(Bringe_Stuetzvektoren_auf_rechte_Seite);
            string tafeltext3 = printGerade(stützVekG, richtVekG, "r") + " = " + printGerade(stützVekH, richtVekH, "s") + "\\vert -" + printVektor(stützVekG) + "-s\\cdot " + printVektor(richtVekH) + "\n\n";
            tafeltext3 += "r \\cdot " + printVektor(richtVekG) + " - s \\cdot " + printVektor(richtVekH) + " = " + printVektor(r);
            solver.tafeltext.Add(tafeltext3);

            //Stelle die Vektoren in GLS auf
            solver.lehrertext.Add(Schreibe_in_GLS_um);
            string tafeltext4 = "r \\cdot " + printVektor(richtVekG) + " - s \\cdot " + printVektor(richtVekH) + " = " + printVektor(r) + "\n\n";
            // ordneGleichungen permutes the coordinates of both directions and the right side
            // together, by ref, so that the first row has a nonzero r coefficient and the first
            // two rows can be solved. From here on, richtVekG, richtVekH and r hold the reordered
            // rows.
            ordneGleichungen(ref richtVekG, ref richtVekH, ref r);
            tafeltext4 += "r \\cdot " + richtVekG.x + " - s \\cdot " + richtVekH.x + " = " + r.x + "\n";
            tafeltext4 += "r \\cdot " + richtVekG.y + " - s \\cdot " + richtVekH.y + " = " + r.y + "\n";
            tafeltext4 += "r \\cdot " + richtVekG.z + " - s \\cdot " + richtVekH.z + " = " + r.z;

            solver.tafeltext.Add(tafeltext4);

            //löst das GLS nach r auf
            solver.lehrertext.Add(Loese_erste_Gleichung_nach_r_auf);

            string tafeltext5 = "r \\cdot " + richtVekG.x + " - s \\cdot " + richtVekH.x + " = " + r.x + " \\vert + s \\cdot" + richtVekH.x + "\n";
            // The dividing step is printed only when the r coefficient is not already 1. The final
            // fraction for r is printed either way.
            if (richtVekG.x != 1)
            {
                tafeltext5 += "r \\cdot " + richtVekG.x + " = " + r.x + " + s \\cdot " + richtVekH.x + "\\vert \\cdot \\frac{1}{" + richtVekG.x + "}\n";
            }
            tafeltext5 += ("r = \\frac{" + r.x + " + s \\cdot " + richtVekH.x + ("}{" + richtVekG.x + "}"));
            solver.tafeltext.Add(tafeltext5);
            //setzt das ergebnis in eine andere gleichung ein und löst dann nach s auf

            solver.lehrertext.Add(Setze_r_in_zweite_Gleichung_ein);

            string tafeltext6 = "r \\cdot " + richtVekG.y + " - s \\cdot " + richtVekH.y + " = " + r.y + "\n";
            if (richtVekG.x != 1)
            {
                tafeltext6 += "\\frac{" + r.x + " + s \\cdot " + richtVekH.x + ("}{" + richtVekG.x + "} \\cdot " + richtVekG.y + " - s \\cdot " + richtVekH.y + " = ") + r.y + " \\vert \\cdot " + richtVekG.x + "\n";
            }

            // Putting r = (r.x + s·h.x)/g.x into row two and multiplying by g.x gives (r.x +
            // s·h.x)·g.y - s·h.y·g.x = r.y·g.x. vorrechnen and vorrechnen2 are the products scaled
            // by g.x; vorrechnen3 and vorrechnen4 come from expanding the bracket.
            float vorrechnen = richtVekH.y * richtVekG.x;
            float vorrechnen2 = r.y * richtVekG.x;

            tafeltext6 += "(" + r.x + " + s \\cdot " + richtVekH.x +") \\cdot "+ richtVekG.y + " - s \\cdot " + vorrechnen + " = " + vorrechnen2 + "\n";

            float vorrechnen3 = r.x * richtVekG.y;
            float vorrechnen4 = richtVekH.x * richtVekG.y;

            tafeltext6 += vorrechnen3 + " + " + "s \\cdot " + vorrechnen4 + " - s \\cdot " + vorrechnen + " = " + vorrechnen2 + "\n";

            // Collecting the s terms gives s·vorrechnen5 = vorrechnen6, where vorrechnen5 =
            // h.x·g.y - h.y·g.x is the negated determinant of the first two rows. In the example,
            // vorrechnen = 1, vorrechnen2 = 1, vorrechnen3 = 0 and vorrechnen4 = 0, so vorrechnen5
            // = -1 and vorrechnen6 = 1.
            float vorrechnen5 = vorrechnen4 - vorrechnen;
            float vorrechnen6 = vorrechnen2 - vorrechnen3;

            // The sign branches only change how the collected term is printed (minus with the
            // absolute value, or a negative in parentheses), not the numbers.
            if(vorrechnen5 < 0)
            {
                tafeltext6 += vorrechnen3 + " - s \\cdot " + -1 * vorrechnen5 + " = " + vorrechnen2 + "\n";
            }
            else
            {
                tafeltext6 += vorrechnen3 + " + s \\cdot " + vorrechnen5 + " = " + vorrechnen2 + "\n";
            }

            if (vorrechnen5 < 0)
            {
                tafeltext6 += "s \\cdot (" + vorrechnen5 + ") = " + vorrechnen6 + "\n";
            }
            else
            {
                tafeltext6 += "s \\cdot " + vorrechnen5 + " = " + vorrechnen6 + "\n";
            }

            // s = vorrechnen6 / vorrechnen5; in the example, 1 / -1 = -1.
            float vorrechnen7 = vorrechnen6 / vorrechnen5;

            tafeltext6 += "s = " + vorrechnen7;
            
            solver.tafeltext.Add(tafeltext6);

            //Hierzu mit s den an sonsten nur r-wert berechnen.
            solver.lehrertext.Add(Mithilfe_von_s);

            string tafeltext7 = "r = \\frac{" + r.x + " + s \\cdot " + richtVekH.x + ("}{" + richtVekG.x + "}\n");
            tafeltext7 += "s = " + vorrechnen7 + "\n";
            tafeltext7 += ("\\Rightarrow r = \\frac{" + r.x + " + " + vorrechnen7 + " \\cdot " + richtVekH.x + ("}{" + richtVekG.x + "}") + " = ");

            // r comes from the first row as (s·h.x + r.x)/g.x; in the example, (-1·0 + 2)/1 = 2.
            // g.x is nonzero whenever ordneGleichungen found a qualifying order.
            float vorrechnen8 = (vorrechnen7 * richtVekH.x + r.x ) / richtVekG.x; 

            tafeltext7 += vorrechnen8;

            solver.tafeltext.Add(tafeltext7);

            //In die dritte einsetzen um herauszufinden ob es diesen geraden gegen kann welche in beide Geraden eingesetzt werden kann
            solver.lehrertext.Add(Setze_r_und_s_ein);

            string tafeltext8 = "r \\cdot " + richtVekG.z + " - s \\cdot " + richtVekH.z + " = " + r.z + "\n";

            // The third row is the consistency check: r·g.z - s·h.z is compared with r.z. In the
            // example, 2·0 - (-1)·0 = 0 equals r.z = 0, so the lines intersect.
            float vorrechnen9 = (vorrechnen8 * richtVekG.z) - (vorrechnen7 * richtVekH.z);

            tafeltext8 += ("" + vorrechnen8 + " \\cdot " + richtVekG.z + " - " + vorrechnen7 + " \\cdot " + richtVekH.z) + " = " + vorrechnen9;

            bool inBezugD = true;
            // A difference up to 0.0001 is tolerated to absorb float rounding from the divisions
            // above. Only a larger difference marks the lines as skew.
            if (System.Math.Abs(vorrechnen9 - r.z) > 0.0001f)
            {
                tafeltext8 += " \\not{=} " + r.z + "\n\\Rightarrow " + Das_GLS_hat_keine_Lsg;
                inBezugD = false;
            }
            else
            {
                tafeltext8 += "\n\\Rightarrow " + Das_GLS_hat__Lsg;
            }

            solver.tafeltext.Add(tafeltext8);
            if (inBezugD)
            {
                solver.lehrertext.Add(Setze_r_in_g_ein);
                string tafeltext9 = Der_Schnittpunkt_ist + "\n";
                // sammel.p[1] is used instead of richtVekG because ordneGleichungen permuted
                // richtVekG's components, while sammel.p[1] still holds g's direction in x, y, z
                // order. stützVekG was never reordered. In the example, (0, 0, 0) + 2·(1, 0, 0) =
                // (2, 0, 0).
                tafeltext9 += printVektor(stützVekG) + " + " + vorrechnen8 + " \\cdot " + printVektor(sammel.p[1]) + " = " + printVektor(vorrechnen8 * sammel.p[1] + stützVekG);
                solver.tafeltext.Add(tafeltext9);
            }
        }

        return solver;
    }

    /// <summary>
    /// Tests whether sammel.p[3] lies in the plane sammel.p[0] + r·sammel.p[1] + s·sammel.p[2]. The
    /// first two rows of r·e1 + s·e2 = point - support are solved for r and s, then the third row
    /// is checked. Example: the plane (0, 0, 0) + r·(1, 0, 0) + s·(0, 1, 0) and the point (2, 3, 0)
    /// give s = 3, r = 2 and 0 = 0, so the point is in the plane; for (2, 3, 1) the check gives 0
    /// against 1. The verdict exists only as text.
    /// </summary>
    public static AnalySolver PunktprobeEbene(Sammelobjekt sammel)
    {
        Vector3 stützVekE = sammel.p[0];
        Vector3 richtVekE1 = sammel.p[1];
        Vector3 richtVekE2 = sammel.p[2];
        Vector3 punkt = sammel.p[3];

        AnalySolver solver = new AnalySolver();

        string tafeltext = Pruefe_ob_P_in_E_liegt + "\nP\\vec = " + printVektor(punkt) + ", E: " + printEbene(stützVekE, richtVekE1, richtVekE2, "r", "s");
        tafeltext += "\n\n" + printEbene(stützVekE, richtVekE1, richtVekE2, "r", "s") + (" = " + printVektor(punkt));
        // Subtracting the support vector turns point = support + r·e1 + s·e2 into r·e1 + s·e2 =
        // verschobenerPunkt, with no constant term on the left.
        Vector3 verschobenerPunkt = punkt - stützVekE;
        tafeltext += "\n\\Leftrightarrow " + printEbene(new Vector3(0, 0, 0), richtVekE1, richtVekE2, "r", "s") + (" = " + printVektor(verschobenerPunkt));
        solver.tafeltext.Add(tafeltext);
        solver.lehrertext.Add(Setze_Punkt_und_Ebene_gleich);

        //Setze auf in ein GLS
        solver.lehrertext.Add(Schreibe_in_GLS_um);
        string tafeltext2 = "r \\cdot " + printVektor(richtVekE1) + " + s \\cdot " + printVektor(richtVekE2) + " = " + printVektor(verschobenerPunkt) + "\n\n";
        // The rows of both directions and the right side are permuted together so that e1.x and
        // the first two rows' determinant are nonzero. If no order qualifies, for example when e1
        // and e2 are multiples, the rows end in their original order. The divisions below are then
        // float divisions by zero, which give infinite or NaN values rather than an exception.
        ordneGleichungen(ref richtVekE1, ref richtVekE2, ref verschobenerPunkt);
        tafeltext2 += "r \\cdot " + richtVekE1.x + " + s \\cdot " + richtVekE2.x + " = " + verschobenerPunkt.x + "\n";
        tafeltext2 += "r \\cdot " + richtVekE1.y + " + s \\cdot " + richtVekE2.y + " = " + verschobenerPunkt.y + "\n";
        tafeltext2 += "r \\cdot " + richtVekE1.z + " + s \\cdot " + richtVekE2.z + " = " + verschobenerPunkt.z;
        solver.tafeltext.Add(tafeltext2);

        //löst das GLS nach r auf
        solver.lehrertext.Add(Loese_erste_Gleichung_nach_r_auf);
        string tafeltext3 = "r \\cdot " + richtVekE1.x + " + s \\cdot " + richtVekE2.x + " = " + verschobenerPunkt.x + " \\vert - s \\cdot" + richtVekE2.x + "\n";
        if (richtVekE1.x != 1)
        {
            tafeltext3 += "r \\cdot " + richtVekE1.x + " = " + verschobenerPunkt.x + " - s \\cdot " + richtVekE2.x + "\\vert \\cdot \\frac{1}{" + richtVekE1.x + "}\n";
        }
        tafeltext3 += ("r = \\frac{" + verschobenerPunkt.x + " - s \\cdot " + richtVekE2.x + ("}{" + richtVekE1.x + "}"));
        solver.tafeltext.Add(tafeltext3);

        //setzt das ergebnis in eine andere gleichung ein und löst dann nach s auf
        solver.lehrertext.Add(Setze_r_in_zweite_Gleichung_ein);
        string tafeltext4 = "r \\cdot " + richtVekE1.y + " + s \\cdot " + richtVekE2.y + " = " + verschobenerPunkt.y + "\n";
        if (richtVekE1.x != 1)
        {
            tafeltext4 += "\\frac{" + verschobenerPunkt.x + " - s \\cdot " + richtVekE2.x + ("}{" + richtVekE1.x + "} \\cdot " + richtVekE1.y + " + s \\cdot " + richtVekE2.y + " = ") + verschobenerPunkt.y + " \\vert \\cdot " + richtVekE1.x + "\n";
        }

        // With d = verschobenerPunkt, putting r = (d.x - s·e2.x)/e1.x into row two and multiplying
        // by e1.x gives (d.x - s·e2.x)·e1.y + s·e2.y·e1.x = d.y·e1.x. vorrechnen to vorrechnen4
        // are the four products of that equation.
        float vorrechnen = richtVekE2.y * richtVekE1.x;
        float vorrechnen2 = verschobenerPunkt.y * richtVekE1.x;

        tafeltext4 += "(" + verschobenerPunkt.x + " - s \\cdot " + richtVekE2.x + ") \\cdot " + richtVekE1.y + " + s \\cdot " + vorrechnen + " = " + vorrechnen2 + "\n";

        float vorrechnen3 = verschobenerPunkt.x * richtVekE1.y;
        float vorrechnen4 = richtVekE2.x * richtVekE1.y;

        tafeltext4 += vorrechnen3 + " - s \\cdot " + vorrechnen4 + " + s \\cdot " + vorrechnen + " = " + vorrechnen2 + "\n";

        // vorrechnen5 = e1.x·e2.y - e1.y·e2.x is the determinant of the first two rows. Its sign
        // is the reverse of LageVonZweiGeraden because s·e2 is added here, not subtracted.
        // Example: vorrechnen5 = 1·1 - 0·0 = 1 and vorrechnen6 = 3 - 0 = 3, so s = 3.
        float vorrechnen5 = vorrechnen - vorrechnen4;
        float vorrechnen6 = vorrechnen2 - vorrechnen3;

        if (vorrechnen5 < 0)
        {
            tafeltext4 += vorrechnen3 + " - s \\cdot " + -1 * vorrechnen5 + " = " + vorrechnen2 + "\n";
        }
        else
        {
            tafeltext4 += vorrechnen3 + " + s \\cdot " + vorrechnen5 + " = " + vorrechnen2 + "\n";
        }

        if (vorrechnen5 < 0)
        {
            tafeltext4 += "s \\cdot (" + vorrechnen5 + ") = " + vorrechnen6 + "\n";
        }
        else
        {
            tafeltext4 += "s \\cdot " + vorrechnen5 + " = " + vorrechnen6 + "\n";
        }

        float vorrechnen7 = vorrechnen6 / vorrechnen5;

        tafeltext4 += "s = " + vorrechnen7;

        solver.tafeltext.Add(tafeltext4);

        //Hierzu mit s den an sonsten nur r-wert berechnen.
        solver.lehrertext.Add(Mithilfe_von_s);

        string tafeltext5 = "r = \\frac{" + verschobenerPunkt.x + " - s \\cdot " + richtVekE2.x + ("}{" + richtVekE1.x + "}\n");
        tafeltext5 += "s = " + vorrechnen7 + "\n";
        tafeltext5 += ("\\Rightarrow r = \\frac{" + verschobenerPunkt.x + " - " + vorrechnen7 + " \\cdot " + richtVekE2.x + ("}{" + richtVekE1.x + "}") + " = ");

        // r comes from the first row as (d.x - s·e2.x)/e1.x; in the example, (2 - 3·0)/1 = 2.
        float vorrechnen8 = ((-1 * vorrechnen7 * richtVekE2.x) + verschobenerPunkt.x) / richtVekE1.x;

        tafeltext5 += vorrechnen8;

        solver.tafeltext.Add(tafeltext5);

        //In die dritte einsetzen um herauszufinden ob es diesen geraden gegen kann welche in beide Geraden eingesetzt werden kann
        solver.lehrertext.Add(Setze_r_und_s_ein2);

        string tafeltext6 = "r \\cdot " + richtVekE1.z + " + s \\cdot " + richtVekE2.z + " = " + verschobenerPunkt.z + "\n";

        // The third row decides the result: r·e1.z + s·e2.z is compared with d.z within 0.0001,
        // the same tolerance as the line-line test.
        float vorrechnen9 = vorrechnen8 * richtVekE1.z + vorrechnen7 * richtVekE2.z;

        tafeltext6 += ("" + vorrechnen8 + " \\cdot " + richtVekE1.z + " + " + vorrechnen7 + " \\cdot " + richtVekE2.z) + " = " + vorrechnen9;

        if (System.Math.Abs(vorrechnen9 - verschobenerPunkt.z) > 0.0001f)
        {
            tafeltext6 += " \\not{=} " + verschobenerPunkt.z + "\n\\Rightarrow " + Das_GLS_hat_keine_Lsg2;
        }
        else
        {
            tafeltext6 += "\n\\Rightarrow " + Das_GLS_hat__Lsg2;
        }

        solver.tafeltext.Add(tafeltext6);

        return solver;
    }

    /// <summary>
    /// Tests whether sammel.p[0] (named stützVekG here) lies on the line sammel.p[1] +
    /// r·sammel.p[2]. r comes from one coordinate, and then the whole point is rebuilt and
    /// compared. Example: the line (1, 1, 1) + r·(0, 2, 0) and the point (1, 5, 1) give the
    /// difference (0, 4, 0); the y row gives r = 2, and the point is reproduced.
    /// </summary>
    public static AnalySolver PunktprobeGerade(Sammelobjekt sammel)
    {
        Vector3 stützVekG = sammel.p[0];
        Vector3 stützVekH = sammel.p[1];
        Vector3 richtVekG = sammel.p[2];

        AnalySolver solver = new AnalySolver();

        // With a zero direction no row could be solved for r, so the method returns a single error
        // step.
        if (richtVekG == new Vector3(0, 0, 0))
        {
            solver.lehrertext.Add(Richtungsvektor_darf_nicht_Null_sein);
            solver.tafeltext.Add(falsche_Eingabe);
            return solver;
        }

        string tafeltext = Pruefe_ob_Punkt_auf_Gerade_liegt + "\nA\\vec = " + printVektor(stützVekG) + _und_ + "g = " + printGerade(stützVekH, richtVekG, "r") + "\n";
        tafeltext += Lose_das_Gls + "\n" + printVektor(stützVekG) + " = " + printGerade(stützVekH, richtVekG, "r");
        solver.tafeltext.Add(tafeltext);
        solver.lehrertext.Add(Setze_Punkt_und_Gerade_gleich);

        solver.lehrertext.Add(Subtrahiere_Stutzvektor_von_A);

        string tafeltext1 = printVektor(stützVekG) + " = " + printGerade(stützVekH, richtVekG, "r") + " | -" + printVektor(stützVekH) + "\n\n";
        // stützVekGK = point - support must equal r·richtVekG in every coordinate for the point to
        // lie on the line.
        Vector3 stützVekGK = stützVekG - stützVekH;
        tafeltext1 += printVektor(stützVekGK) + " = r \\cdot " + printVektor(richtVekG);
        solver.tafeltext.Add(tafeltext1);

        string tafeltext2 = printVektor(stützVekGK) + " = r \\cdot " + printVektor(richtVekG) + "\n\n" + Loese + "\n";

        // r is solved from the first coordinate with a nonzero direction component, in the order
        // x, y, z, with z as the default. Because the guard excluded a zero direction, z is
        // nonzero whenever x and y are both 0, so the division never divides by zero.
        int index = 3;
        float richtungsVektor = richtVekG.z;
        float stützVektor = stützVekGK.z;

        if (richtVekG.x != 0)
        {
            index = 1;
            richtungsVektor = richtVekG.x;
            stützVektor = stützVekGK.x;
        }
        else if (richtVekG.y != 0)
        {
            index = 2;
            richtungsVektor = richtVekG.y;
            stützVektor = stützVekGK.y;
        }


        tafeltext2 += stützVektor + " = r \\cdot " + richtungsVektor;

        float finalerRWert = stützVektor / richtungsVektor;
        tafeltext2 += "\n\\Rightarrow r = " + finalerRWert;
        solver.tafeltext.Add(tafeltext2);
        solver.lehrertext.Add(Waehle_eine_Zeile_in_der_Richtungsvektor_nicht_Null);
        solver.lehrertext.Add(setze_r_in_Gerade_g_ein);

        // Only one row fixed r; rebuilding the full point checks the other two rows. Unity's
        // Vector3 == treats vectors within a small distance as equal, so small rounding from the
        // division still counts as a hit.
        bool liegtImGeraden = ((stützVekH + finalerRWert * richtVekG) == stützVekG);
        string tafeltext3 = printVektor(stützVekH) + " + " + finalerRWert + " \\cdot " + printVektor(richtVekG) + " = " + printVektor((stützVekH + finalerRWert * richtVekG));


        if (liegtImGeraden)
        {
            tafeltext3 += " = A\\vec\n\\Rightarrow " + A_liegt_auf_g;
        }
        else
        {
            // Only this branch writes \not{=}, the marker LageVonZweiGeraden searches for to call
            // two lines parallel rather than identical.
            tafeltext3 += " \\not{=} A\\vec = " + printVektor(stützVekG) + "\n\\Rightarrow " + A_liegt_nicht_auf_g;
        }

        solver.tafeltext.Add(tafeltext3);

        return solver;
    }

    /// <summary>
    /// Tests whether sammel.p[0] (P) and sammel.p[1] (Q) are multiples by cross-scaling: P' = Q.x·P
    /// and Q' = P.x·Q agree when the vectors are proportional and differ otherwise. Example: P =
    /// (1, 2, 3) and Q = (2, 4, 6) both give (2, 4, 6); P = (1, 2, 3) and Q = (1, 0, 0) give (1, 2,
    /// 3) against (1, 0, 0).
    /// </summary>
    public static AnalySolver VektorenAufVielfachheitPruefen(Sammelobjekt sammel)
    {
        Vector3 RV = sammel.p[0];
        Vector3 GV = sammel.p[1];

        AnalySolver solver = new AnalySolver();

        Vector3 PStich;
        Vector3 QStich;

        // The x components are used when either vector has a nonzero x; otherwise the y components
        // are used. If x and y are 0 in both vectors, both scaled vectors are zero and the pair is
        // reported as multiples, which holds because both then lie along the z axis.
        if (RV.x != 0 || GV.x != 0)
        {
            solver.lehrertext.Add(Mult_P_mit_ersten_Eintrag_von_Q);
            string tafeltext = Pruefe_auf_Vielfachheit + "\nP\\vec = " + printVektor(RV) + ", Q\\vec = " + printVektor(GV) + "\n\n";
            tafeltext += "{P^\\prime}^^\\rightarrow = " + GV.x + " \\cdot " + printVektor(RV) + " = " + printVektor(GV.x * RV);
            solver.tafeltext.Add(tafeltext);
            PStich = GV.x * RV;

            solver.tafeltext.Add("{Q^\\prime}^^\\rightarrow = " + RV.x + " \\cdot " + printVektor(GV) + " = " + printVektor(RV.x * GV));
            solver.lehrertext.Add(Mult_Q_mit_ersten_Eintrag_von_P);
            QStich = RV.x * GV;
        }
        else
        {
            solver.lehrertext.Add(Mult_P_mit_zweiten_Eintrag_von_Q);

            string tafeltext = Pruefe_auf_Vielfachheit + "\nP\\vec = " + printVektor(RV) + ", Q\\vec = " + printVektor(GV) + "\n\n";
            tafeltext += "{P^\\prime}^^\\rightarrow = " + GV.y + " \\cdot " + printVektor(RV) + " = " + printVektor(GV.y * RV);
            solver.tafeltext.Add(tafeltext);
            PStich = GV.y * RV;

            solver.tafeltext.Add("{Q^\\prime}^^\\rightarrow = " + RV.y + " \\cdot " + printVektor(GV) + " = " + printVektor(RV.y * GV));
            solver.lehrertext.Add(Mult_Q_mit_zweiten_Eintrag_von_P);
            QStich = RV.y * GV;
        }

        solver.lehrertext.Add(Wenn_PStrich_gleich_QStrich);

        string tafeltext2 = "{P^\\prime }^^\\rightarrow = " + printVektor(PStich);

        if (PStich == QStich)
        {
            tafeltext2 += " = {Q^\\prime }^^\\rightarrow";
            tafeltext2 += "\n\\Rightarrow " + P_und_Q_sind_Vielfache;
        }
        else
        {
            // Only this branch writes \not{=}, and it is the last board entry. LageVonZweiGeraden
            // detects non-multiples by finding it there, so the marker has to stay in the final
            // line.
            tafeltext2 += " \\not{=} " + printVektor(QStich) + " = {Q^\\prime }^^\\rightarrow";
            tafeltext2 += "\n\\Rightarrow " + P_und_Q_keine_Vielfache;
        }

        solver.tafeltext.Add(tafeltext2);

        return solver;
    }

    /// <summary>
    /// Line through sammel.p[0] and sammel.p[1], with P as the support vector and Q - P as the
    /// direction, in two paired steps. Example: P = (1, 0, 0) and Q = (3, 1, 0) give (1, 0, 0) +
    /// t·(2, 1, 0).
    /// </summary>
    public static AnalySolver GeradeAufstellen(Sammelobjekt sammel)
    {
        Vector3 P = sammel.p[0];
        Vector3 Q = sammel.p[1];

        AnalySolver solver = new AnalySolver();

        solver.tafeltext.Add(gerade_Aufstellen + "P\\vec = " + printVektor(P) + ", Q\\vec = " + printVektor(Q) + "\n\n{PQ}^^\\rightarrow = " + printVektor(Q) + " - " + printVektor(P) + " = " + printVektor(Q - P));

        solver.lehrertext.Add(Berechne_PQ);
        solver.lehrertext.Add(Verwende_PQ_als_Richtungsvektor);

        solver.tafeltext.Add(Die_gesuchte_Gerade_ist + "\nP\\vec + t \\cdot {PQ}^^\\rightarrow\n=" + printVektor(P) + " + t \\cdot " + printVektor(Q - P));

        return solver;
    }

    /// <summary>
    /// Plane through sammel.p[0], p[1] and p[2] (A, B and C on the board). AB = B - A and AC = C -
    /// A go through the same cross-scaling multiple test as VektorenAufVielfachheitPruefen, written
    /// inline, and the method returns early with no plane when they are multiples. Example: A = (0,
    /// 0, 0), B = (1, 0, 0) and C = (0, 1, 0) give AB' = (0, 0, 0) and AC' = (0, 1, 0), which
    /// differ, so the plane is (0, 0, 0) + r·(1, 0, 0) + s·(0, 1, 0).
    /// </summary>
    public static AnalySolver EbeneMitPunkteAufstellen(Sammelobjekt sammel)
    {
        Vector3 P = sammel.p[0];
        Vector3 Q = sammel.p[1];
        Vector3 R = sammel.p[2];

        AnalySolver solver = new AnalySolver();

        solver.lehrertext.Add(Berechne_AB);

        string tafeltext = ebene_Aufstellen_mit_Punkten + "A\\vec = " + printVektor(P) + ", B\\vec = " + printVektor(Q) + ", C\\vec = " + printVektor(R);
        tafeltext += "\n\n{AB}^^\\rightarrow = " + printVektor(Q) + " - " + printVektor(P) + " = " + printVektor(Q - P);

        // PQ holds AB and RP holds AC; the names follow the input points P, Q and R, while the
        // board labels them AB and AC.
        Vector3 PQ = Q - P;//wird noch gebraucht um die ausrechnung einfacher zu gestalten

        solver.tafeltext.Add(tafeltext);
        solver.lehrertext.Add(Berechne_AC);
        solver.tafeltext.Add("{AC}^^\\rightarrow = " + printVektor(R) + " - " + printVektor(P) + " = " + printVektor(R - P));

        Vector3 RP = R - P;//wird noch gebraucht um die ausrechnung einfacher zu gestalten

        Vector3 PQstrich;
        Vector3 RPstrich;

        //Bestimme durch die Vektoren PQ und QR die Vielfachheit, falls vorhanden ist die Ebene nicht eindeutig
        if (PQ.x != 0 || RP.x != 0)
        {
            // As in the multiple test, the x components are used unless both are 0, and then the y
            // components. RPstrich = AC.x·AB is shown as AB', and PQstrich = AB.x·AC as AC'.
            solver.lehrertext.Add(Pruefe_ob_AB_und_AC_Vielfache_sind + Mult_AB_mit_ersten_Eintrag_von_AC);
            RPstrich = RP.x * PQ;
            PQstrich = PQ.x * RP;

            solver.tafeltext.Add("{AB^\\prime}^^\\rightarrow = " + RP.x + " \\cdot " + printVektor(PQ) + " = " + printVektor(RPstrich));

            solver.lehrertext.Add(Mult_AC_mit_ersten_Eintrag_von_AB);
            solver.tafeltext.Add("{AC^\\prime}^^\\rightarrow = " + PQ.x + " \\cdot " + printVektor(RP) + " = " + printVektor(PQstrich));
        }
        else
        {
            solver.lehrertext.Add(Pruefe_ob_AB_und_AC_Vielfache_sind + Mult_AB_mit_zweiten_Eintrag_von_AC);
            RPstrich = RP.y * PQ;
            PQstrich = PQ.y * RP;

            solver.tafeltext.Add("{AB^\\prime}^^\\rightarrow = " + RP.y + " \\cdot " + printVektor(PQ) + " = " + printVektor(RPstrich));

            solver.lehrertext.Add(Mult_AC_mit_zweiten_Eintrag_von_AB);
            solver.tafeltext.Add("{AC^\\prime}^^\\rightarrow = " + PQ.y + " \\cdot " + printVektor(RP) + " = " + printVektor(PQstrich));
        }

        string tafeltext2 = "{AB^\\prime }^^\\rightarrow = " + printVektor(RPstrich);
        
        // Equal scaled vectors, within Vector3's tolerance, mean the three points are collinear or
        // coincide. No plane is produced, and the method returns after five paired steps.
        if (RPstrich == PQstrich)
        {
            solver.lehrertext.Add(AB_und_AC_sind_Vielfache);
            tafeltext2 += " = {AC^\\prime }^^\\rightarrow";
            tafeltext2 += "\n\\Rightarrow " + keine_eindeutige_Ebene;
            solver.tafeltext.Add(tafeltext2);
            return solver;
        }
        else //Diesmal unterschiedliche Vektoren
        {
            tafeltext2 += " \\not{=} " + printVektor(PQstrich) + " = {AC^\\prime }^^\\rightarrow";
            tafeltext2 += "\n\\Rightarrow " + AB_kein_Vielfaches_von_AC;
            solver.lehrertext.Add(AB_und_AC_keine_Vielfache);

        }
        solver.tafeltext.Add(tafeltext2);

        solver.lehrertext.Add(Waehle_AB_und_Ac_als_Richtungsvektoren);
        solver.tafeltext.Add(Die_gesuchte_Ebene_ist + "\nA\\vec+r\\cdot {AB}^^\\rightarrow + s\\cdot {AC}^^\\rightarrow\n= " + printVektor(P) + " + r\\cdot " + printVektor(PQ) + " + s\\cdot " + printVektor(RP));

        return solver;
    }

    //Methoden um die Vektoren und Ebenen in eiun Aesthetisches Format zu wanden

    //Formatiert das Objekt
    private static string printVektor(Vector3 v)
    {
        // Vectors are written as (\matrix{x|y|z}), with '|' separating the rows. Each component
        // uses the float's default ToString, which follows the current culture, so a German system
        // prints 1,5 where an English one prints 1.5.
        string achtung = "(\\matrix{" + v.x + "|" + v.y + "|" + v.z + "})";
        return achtung;
    }

    private static string printGerade(Vector3 p, Vector3 r, string parametername)
    {
        // A line is printed as support + parametername · direction. Callers pass the letter, so g
        // and h in one step can show r and s.
        string text = "(\\matrix{" + p.x + "|" + p.y + "|" + p.z + "}) + " + parametername + " \\cdot (\\matrix{" + r.x + "|" + r.y + "|" + r.z + "})";
        return text;
    }

    private static string printEbene(Vector3 p, Vector3 s, Vector3 t, string name1, string name2)
    {
        // A plane is printed as p + name1·s + name2·t; here s and t are the two direction vectors,
        // not parameters.
        string text = "(\\matrix{" + p.x + "|" + p.y + "|" + p.z + "}) + " + name1 + " \\cdot (\\matrix{" + s.x + "|" + s.y + "|" + s.z + "}) + " + name2 + " \\cdot" + "(\\matrix{ " + t.x + " | " + t.y + " | " + t.z + "})";
        return text;
    }

    //Tauscht die Zeilen des GLS, bis sich die erste nach r und die zweite nach s auflösen lässt
    private static void ordneGleichungen(ref Vector3 a, ref Vector3 b, ref Vector3 c)
    {
        // Alternately swaps coordinates x and y (even i) and y and z (odd i) in all three vectors,
        // keeping each row of the system together. Six such swaps pass through all six row orders
        // and return to the start. If no order has a.x ≠ 0 and a nonzero a.x·b.y - a.y·b.x, the
        // loop ends in the original order. Example: a = (0, 1, 0) and b = (1, 0, 0) fail on a.x =
        // 0; one x/y swap gives a = (1, 0, 0) and b = (0, 1, 0) with determinant 1, and the loop
        // stops.
        for (int i = 0; i < 6 && (a.x == 0 || a.x * b.y == a.y * b.x); i++)
        {
            // The condition is tested before each swap, so a system whose original order already
            // qualifies is left untouched. Exact float comparison means a tiny but nonzero
            // determinant counts as usable.
            if (i % 2 == 0)
            {
                a = new Vector3(a.y, a.x, a.z);
                b = new Vector3(b.y, b.x, b.z);
                c = new Vector3(c.y, c.x, c.z);
            }
            else
            {
                a = new Vector3(a.x, a.z, a.y);
                b = new Vector3(b.x, b.z, b.y);
                c = new Vector3(c.x, c.z, c.y);
            }
        }
    }

    void Start()
    {
    }

    void Update()
    {

    }

    /// <summary>
    /// Switches every localized string to English unless the name of Application.systemLanguage is
    /// "German", so any other system language, including an unknown one, gets English.
    /// </summary>
    private static void SetSprache()
    {
        // The strings are static and shared, and nothing in this class sets them back to German,
        // so once switched they stay English for the rest of the process. Later constructions
        // repeat the same assignments.
        if (!Application.systemLanguage.ToString().Equals("German"))
            SetEnglisch();
    }

    /// <summary>
    /// Overwrites the public static text fields with English wording. A field not assigned here
    /// keeps its German value on non-German systems.
    /// </summary>
    private static void SetEnglisch()
    {
        _und_ = " and ";
        Loese = "Solve";
        falsche_Eingabe = "incorrect input";
        Richtungsvektor_darf_nicht_Null_sein = "The direction vector of a straight line must not be 0";
        Bringe_Stuetzvektoren_auf_rechte_Seite = "We bring the two support vectors to the right side and the direction vectors to the left side.";
        Schreibe_in_GLS_um = "We rewrite the equation into a system of equations.";
        Loese_erste_Gleichung_nach_r_auf = "We solve the first equation after r.";
        Setze_r_in_zweite_Gleichung_ein = "We insert r into the second equation and solve after s.";
        Mithilfe_von_s = "With the help of s we can now determine r.";
        Berechne_Laenge = "Calculate the length of the vector";
        Die_Laenge_ist = "The length of the vector is";
        Quadriere_Eintraege = "We square the entries of P, add them up and from this sum we calculate the square root.";
        Berechne_Skalarprodukt = "Calculate the scalar product of"; 
        Multipliziere_ersten_Eintrag_mit_ersten_Eintrag = "We multiply the first entry of P by the first entry of Q.";
        Multipliziere_zweiten_Eintrag_mit_zweiten_Eintrag = "We multiply the second entry of P by the second entry of Q and the third entry of P by the third entry of Q.";
        Summiere_die_berechneten_Werte = "We add up the three calculated values.";
        Das_Ergebnis_ist = "The result is";
        Berechne_Kreuzprodukt = "Calculate the cross product of";
        Multipliziere_zweiten_Eintrag_mit_dritten_Eintrag_und = "We multiply the second entry of P by the third entry of Q and the third entry of P by the second entry of Q.";
        Multipliziere_dritten_Eintrag_mit_ersten_Eintrag = "We multiply the third entry of P by the first entry of Q and the first entry of P by the third entry of Q.";
        Multipliziere_ersten_Eintrag_mit_zweiten_Eintrag = "We multiply the first entry of P by the second entry of Q and the second entry of P by the first entry of Q.";
        Jetzt_Kreuzprodukt_ausrechnen = "Now we can calculate the cross product.";
        Wir_erhalten = "We receive";
        Berechne_Abstand = "Calculate the distance between the two points";
        Subtrahiere_P1_von_P2 = "We subtract point Q from point P.";
        Der_Abstand_ist_Laenge_von_A = "The distance between points P and Q is the length of P-Q. To do this, square the entries of P-Q, sum them up and calculate the square root of this sum.";
        Die_Lange_von_A_ist = "The length of P-Q is";
        Berechne_Abstand_Punkt_Gerade = "Calculate the distance of the point P\\vec\nto the straight line g, where";
        Subtrahiere_Punkt_von_Gerade = "We subtract the point P from the straight line g.";
        Berechne_Skalarprodukt_von_gP_und_Richtung = "We calculate the scalar product of g-P and the directional vector of g.";
        Setze_Ergebnis_gleich_Null = "We set the result of the scalar product to 0 and dissolve to r.";
        Setze_r_in_Gerade_g_ein = "We put r in the straight line and name the point that comes out as a result, Q.";
        Q_ist_Lotfusspunkt = "Q\\vec is the perpendicular foot.";
        Der_Abstand_von_Punkt_Gerade_ist = "The desired distance of point P to the straight line g is exactly the distance of point Q to point P.";
        uberprufeLageEbeneUndGerade = "Check the position of the straight line and plane\n";
        Setze_Beide_Gleich = "We equate straight line and plane.";
        Das_GLs_hat_genau_eine_Lsg_also_Schnitt = "The system of equations has exactly one solution. So the straight line and the plane intersect in one point.";
        Setze_r_in_Geradengleichung_ein = "We insert r into the linear equation to obtain the intersection point.";
        Der_Schnittp_ist_bei = "The intersection point is located at\n";
        Die_Gerade_liegt_in_Ebene = "The straight line g is in plane E.";
        Da_unendlich_viele_Lsg = "Since the system of equations has an infinite number of solutions, the straight line g lies in plane E.";
        Also_sind_Gerade_und_Ebene_parralel = "So straight line g and plane E are parallel to each other.";
        g_und_E_sind_parallel = "g and E are parallel to each other.";
        uberprufeLage = "Check the position of the straight lines";
        BetrachteRichtungsvektoren = "We examine the two directional vectors and check whether they are multiples of each other.";
        DieRichtungsvektorenSind = "The directional vectors are";
        Da_Richtungsvektoren_Vielfache_sind = "Since the directional vectors are multiples of each other, the straight lines are either parallel or identical.";
        Da_Richtungsvektoren_keine_Vielfache_sind = "Since the directional vectors are not multiples of each other, the straight lines are either skewed or they intersect.";
        Wenn_Stutzvektor_auf_zweiter_Geraden_liegt = "If the support vector A\\vec of the second\n\n straight line h is on the first straight line g,\n\n then g and h are identical. Otherwise they are parallel.";
        Die_Geraden_sind_parralel = "The straight lines are therefore parallel.";
        Die_Geraden_sind_identisch = "The straight lines are therefore identical.";
        Setze_Geraden_gleich = "We'll equate the two straight lines:";
        Wenn_Loesung_ex = "Only if the equation\nhas a solution, do the straights intersect.";
        Setze_r_und_s_ein = "We insert r and s in the third equation and check whether it is true. If so, the two straight lines intersect. Otherwise not.";
        Das_GLS_hat_keine_Lsg = "The system of equations has no solution.\n\\Rightarrow The straight lines are skewed.";
        Das_GLS_hat__Lsg = "The system of equations has a solution.\n\\Rightarrow The straight lines intersect.";
        Setze_r_in_g_ein = "We insert r in g to get the intersection point.";
        Der_Schnittpunkt_ist = "The intersection point is";
        Pruefe_ob_P_in_E_liegt = "Check whether the point P\\vec is in plane E, where";
        Setze_Punkt_und_Ebene_gleich = "First of all, we equate point P and plane E. We then subtract the support vector of the plane on both sides.";
        Setze_r_und_s_ein2 = "We put r and s in the third equation and check if it is true. If so, point P is in the plane E. Otherwise not.";
        Das_GLS_hat_keine_Lsg2 = "The system of equations has no solution.\n\\Rightarrow The point P\\vec is not in plane E.";
        Das_GLS_hat__Lsg2 = "The system of equations has a solution.\n\\Rightarrow The point P\\vec is in plane E.";
        Pruefe_ob_Punkt_auf_Gerade_liegt = "Check whether the point A\\vec is on\nthe straight line g, where";
        Lose_das_Gls = "Solve the system of equations";
        Setze_Punkt_und_Gerade_gleich = "We equate point A with straight line g.";
        Subtrahiere_Stutzvektor_von_A = "We subtract the support vector of g on both sides.";
        Waehle_eine_Zeile_in_der_Richtungsvektor_nicht_Null = "We select a row in which the direction vector of g is not equal to 0 and dissolve to r.";
        setze_r_in_Gerade_g_ein = "We insert r in the straight line and check if A is the result.";
        A_liegt_auf_g = "A\\vec is on the straight line g.";
        A_liegt_nicht_auf_g = "A\\vec is not on the straight line g.";
        // Not shown to the user by this class. LageVonGeradeUndEbene searches LASolver's
        // explanations for it, so it has to match the word LASolver uses in the same language.
        umschreiben = "rewrite";
        Pruefe_auf_Vielfachheit = "Check whether the following vectors are\nmultiples of each other:";
        Mult_P_mit_ersten_Eintrag_von_Q = "We multiply P by the first entry of Q. If the first two entries of P and Q were equal to 0, the second entry would be used.";
        Mult_Q_mit_ersten_Eintrag_von_P = "We multiply Q by the first entry of P.";
        Mult_P_mit_zweiten_Eintrag_von_Q = "We multiply P by the second entry of Q. We do not use the first input, because it is equal to 0 for P and Q.";
        Mult_Q_mit_zweiten_Eintrag_von_P = "We multiply Q by the second entry of P.";
        Wenn_PStrich_gleich_QStrich = "If P' = Q' is valid, then P and Q are multiples of each other. Otherwise not.";
        P_und_Q_sind_Vielfache = "P is a multiple of Q.";
        P_und_Q_keine_Vielfache = "P is not a multiple of Q.";
        gerade_Aufstellen = "Set up a straight line with the following points on it:\n";
        Berechne_PQ = "We calculate the vector PQ = P-Q.";
        Verwende_PQ_als_Richtungsvektor = "We use P as support vector and PQ as direction vector.";
        Die_gesuchte_Gerade_ist = "The searched straight line is";
        ebene_Aufstellen_mit_Punkten = "Set up a layer on which\nare the following points:\n";
        Berechne_AB = "We calculate the vector AB = B-A.";
        Berechne_AC = "We calculate the vector AC = C-A.";
        Pruefe_ob_AB_und_AC_Vielfache_sind = "We check whether AB and AC are multiples of each other. ";
        Mult_AB_mit_ersten_Eintrag_von_AC = "We multiply AB with the first entry of AC. If the first two entries of AB and AC were equal to 0, the second entry would be used.";
        Mult_AC_mit_ersten_Eintrag_von_AB = "We multiply AC with the first entry of AB.";
        Mult_AB_mit_zweiten_Eintrag_von_AC = "We multiply AB with the second entry of AC.";
        Mult_AC_mit_zweiten_Eintrag_von_AB = "We multiply AC with the second entry of AB. We do not use the first entry because it is equal to 0 for AB and AC.";
        AB_und_AC_sind_Vielfache = "AB and AC are multiples of each other, because AB' = AC'. So all 3 vectors are on a straight line and do not define a plane.";
        keine_eindeutige_Ebene = "{AB}^^\\rightarrow is a multiple of {AC}^^\\rightarrow.\n\\Rightarrow A\\vec, B\\vec and C\\vec do not define a plane.";
        AB_und_AC_keine_Vielfache = "AB and AC are not multiples of each other.";
        AB_kein_Vielfaches_von_AC = "{AB}^^\\rightarrow is not a multiple of {AC}^^\\rightarrow.\n\\Rightarrow A\\vec, B\\vec and C\\vec define a plane.";
        Waehle_AB_und_Ac_als_Richtungsvektoren = "We select AB and AC as directional vectors and A as support vector.";
        Die_gesuchte_Ebene_ist = "The plane you are searching for is";
    }

    /// <summary>
    /// German defaults shared by all solvers. They are public static and mutable, so the language
    /// choice applies to every instance at once. Several values contain board markup such as \vec
    /// or \Rightarrow because they are inserted into tafeltext.
    /// </summary>
    public static string _und_ = " und ";
    public static string Loese = "Löse";
    public static string falsche_Eingabe = "falsche Eingabe";
    public static string Richtungsvektor_darf_nicht_Null_sein = "Der Richtungsvektor einer Geraden darf nicht 0 sein";
    public static string Bringe_Stuetzvektoren_auf_rechte_Seite = "Wir bringen die beiden Stützvektoren auf die rechte Seite und die Richtungsvektoren auf die linke Seite.";
    public static string Schreibe_in_GLS_um = "Wir schreiben die Gleichung in ein Gleichungssystem um.";
    public static string Loese_erste_Gleichung_nach_r_auf = "Wir lösen die erste Gleichung nach r auf.";
    public static string Setze_r_in_zweite_Gleichung_ein = "Wir setzen r in die zweite Gleichung ein und lösen nach s auf.";
    public static string Mithilfe_von_s = "Mithilfe von s können wir jetzt r bestimmen.";
    public static string Berechne_Laenge = "Berechne die Länge des Vektors";
    public static string Die_Laenge_ist = "Die Länge des Vektors ist";
    public static string Quadriere_Eintraege = "Wir quadrieren die Einträge von P, summieren sie auf und von dieser Summe ziehen wir die Wurzel.";
    public static string Berechne_Skalarprodukt = "Berechne das Skalarprodukt von"; 
    public static string Multipliziere_ersten_Eintrag_mit_ersten_Eintrag = "Wir multiplizieren den ersten Eintrag von P mit dem ersten Eintrag von Q.";
    public static string Multipliziere_zweiten_Eintrag_mit_zweiten_Eintrag = "Wir multiplizieren den zweiten Eintrag von P mit dem zweiten Eintrag von Q und den dritten Eintrag von P mit dem dritten Eintrag von Q.";
    public static string Summiere_die_berechneten_Werte = "Wir summieren die drei berechneten Werte auf.";
    public static string Das_Ergebnis_ist = "Das Ergebnis ist";
    public static string Berechne_Kreuzprodukt = "Berechne das Kreuzprodukt von";
    public static string Multipliziere_zweiten_Eintrag_mit_dritten_Eintrag_und = "Wir multiplizieren den zweiten Eintrag von P mit dem dritten Eintrag von Q und dritten Eintrag von P mit dem zweiten Entrag von Q.";
    public static string Multipliziere_dritten_Eintrag_mit_ersten_Eintrag = "Wir multiplizieren den dritten Eintrag von P mit dem ersten Eintrag von Q und den ersten Eintrag von P mit dem dritten Eintrag von Q.";
    public static string Multipliziere_ersten_Eintrag_mit_zweiten_Eintrag = "Wir multiplizieren den ersten Eintrag von P mit dem zweiten Eintrag von Q und den zweiten Eintrag von P mit dem ersten Eintrag von Q.";
    public static string Jetzt_Kreuzprodukt_ausrechnen = "Jetzt können wir das Kreuzprodukt ausrechnen.";
    public static string Wir_erhalten = "Wir erhalten";
    public static string Berechne_Abstand = "Berechne den Abstand der beiden Punkte";
    public static string Subtrahiere_P1_von_P2 = "Wir subtrahieren den Punkt Q von dem Punkt P.";
    public static string Der_Abstand_ist_Laenge_von_A = "Der Abstand der Punkte P und Q ist die Länge von P-Q. Dazu quadriert man die Einträge von P-Q, summiert sie auf und von dieser Summe zieht man die Wurzel.";
    public static string Die_Lange_von_A_ist = "Die Länge von P-Q ist";
    public static string Berechne_Abstand_Punkt_Gerade = "Berechne den Abstand des Punktes P\\vec\nzur Geraden g, wobei";
    public static string Subtrahiere_Punkt_von_Gerade = "Wir subtrahieren den Punkt P von der Geraden g.";
    public static string Berechne_Skalarprodukt_von_gP_und_Richtung = "Wir berechnen das Skalarprodukt von g-P und dem Richtungsvektor von g.";
    public static string Setze_Ergebnis_gleich_Null = "Wir setzen das Ergebnis des Skalarproduktes gleich 0 und lösen nach r auf.";
    public static string Setze_r_in_Gerade_g_ein = "Wir setzen r in die Gerade g ein und nennen den Punkt, der als Ergebnis rauskommt, Q.";
    public static string Q_ist_Lotfusspunkt = "Q\\vec ist der Lotfußpunkt.";
    public static string Der_Abstand_von_Punkt_Gerade_ist = "Der gesuchte Abstand des Punktes P zur Geraden g ist genau der Abstand des Punktes Q zum Punkt P.";
    public static string uberprufeLageEbeneUndGerade = "Überprüfe die Lage der Gerade und Ebene\n";
    public static string Setze_Beide_Gleich = "Wir setzen die Gerade und die Ebene gleich.";
    public static string Das_GLs_hat_genau_eine_Lsg_also_Schnitt = "Das Gleichungssystem hat genau eine Lösung. Also schneiden sich die Gerade und die Ebene in einem Punkt.";
    public static string Setze_r_in_Geradengleichung_ein = "Wir setzen r in die Geradengleichung ein, um den Schnittpunkt zu erhalten.";
    public static string Der_Schnittp_ist_bei = "Der Schnittpunkt ist bei\n";
    public static string Die_Gerade_liegt_in_Ebene = "Die Gerade g liegt in der Ebene E.";
    public static string Da_unendlich_viele_Lsg = "Da das Gleichungssystem unendlich viele Lösungen hat, liegt die Gerade g in der Ebene E.";
    public static string Also_sind_Gerade_und_Ebene_parralel = "Also sind die Gerade g und die Ebene E parallel zueinander.";
    public static string g_und_E_sind_parallel = "g und E sind parallel zueinander.";
    public static string uberprufeLage = "Überprüfe die Lage der Geraden";
    public static string BetrachteRichtungsvektoren = "Wir betrachten die beiden Richtungsvektoren und überprüfen, ob sie Vielfache voneinander sind.";
    public static string DieRichtungsvektorenSind = "Die Richtungsvektoren sind";
    public static string Da_Richtungsvektoren_Vielfache_sind = "Da die Richtungsvektoren Vielfache voneinander sind, sind die Geraden entweder parralel oder identisch.";
    public static string Da_Richtungsvektoren_keine_Vielfache_sind = "Da die Richtungsvektoren keine Vielfache voneinander sind, sind die Geraden entweder windschief oder sie schneiden sich.";
    public static string Wenn_Stutzvektor_auf_zweiter_Geraden_liegt = "Wenn der Stützvektor A\\vec von der zweiten\n\nGeraden h auf der ersten Geraden g liegt,\n\nsind beide Geraden identisch.\n\nSonst sind sie parallel.";
    public static string Die_Geraden_sind_parralel = "Die Geraden sind also parralel.";
    public static string Die_Geraden_sind_identisch = "Die Geraden sind also identisch.";
    public static string Setze_Geraden_gleich = "Wir setzen die beiden Geraden gleich:";
    public static string Wenn_Loesung_ex = "Nur wenn die Gleichung\neine Lösung besitzt, schneiden\nsich die Geraden.";
    public static string Setze_r_und_s_ein = "Wir setzen r und s in die dritte Gleichung ein und überprüfen, ob sie wahr ist. Falls ja, schneiden sich die beiden Geraden. Sonst nicht.";
    public static string Das_GLS_hat_keine_Lsg = "Das Gleichungssystem hat keine Lösung.\n\\Rightarrow Die Geraden sind windschief.";
    public static string Das_GLS_hat__Lsg = "Das Gleichungssystem hat eine Lösung.\n\\Rightarrow Die Geraden schneiden sich.";
    public static string Setze_r_in_g_ein = "Wir setzen r in g ein um den Schnittpunkt zu erhalten.";
    public static string Der_Schnittpunkt_ist = "Der Schnittpunkt ist";
    public static string Pruefe_ob_P_in_E_liegt = "Prüfe, ob der Punkt P\\vec in der Ebene E liegt, wobei";
    public static string Setze_Punkt_und_Ebene_gleich = "Wir setzen zunächst den Punkt P und die Ebene E gleich. Wir subtrahieren danach auf beiden Seiten den Stützvektor der Ebene.";
    public static string Setze_r_und_s_ein2 = "Wir setzen r und s in die dritte Gleichung ein und überprüfen, ob sie wahr ist. Falls ja, liegt der Punkt P in der Ebene E. Sonst nicht.";
    public static string Das_GLS_hat_keine_Lsg2 = "Das Gleichungssystem hat keine Lösung.\n\\Rightarrow Der Punkt P\\vec liegt nicht in der Ebene E.";
    public static string Das_GLS_hat__Lsg2 = "Das Gleichungssystem hat eine Lösung.\n\\Rightarrow Der Punkt P\\vec liegt in der Ebene E.";
    public static string Pruefe_ob_Punkt_auf_Gerade_liegt = "Prüfe, ob der Punkt A\\vec auf\nder Geraden g liegt, wobei";
    public static string Lose_das_Gls = "Löse das Gleichungssystem";
    public static string Setze_Punkt_und_Gerade_gleich = "Wir setzen den Punkt A mit der Geraden g gleich.";
    public static string Subtrahiere_Stutzvektor_von_A = "Wir subtrahieren auf beiden Seiten den Stützvektor von g.";
    public static string Waehle_eine_Zeile_in_der_Richtungsvektor_nicht_Null = "Wir wählen eine Zeile, in der der Richtungsvektor von g nicht gleich 0 ist und lösen nach r auf.";
    public static string setze_r_in_Gerade_g_ein = "Wir setzen r in die Gerade g ein und überprüfen ob A rauskommt.";
    public static string A_liegt_auf_g = "A\\vec liegt auf der Geraden g.";
    public static string A_liegt_nicht_auf_g = "A\\vec liegt nicht auf der Geraden g.";
    public static string umschreiben = "umschreiben";
    public static string Pruefe_auf_Vielfachheit = "Prüfe, ob die folgenden Vektoren\nVielfache voneinander sind:";
    public static string Mult_P_mit_ersten_Eintrag_von_Q = "Wir multiplizieren P mit dem ersten Eintrag von Q. Wenn die beiden ersten Einträge von P und Q gleich 0 wären, würde man den zweiten Eintrag verwenden.";
    public static string Mult_Q_mit_ersten_Eintrag_von_P = "Wir multiplizieren Q mit dem ersten Eintrag von P.";
    public static string Mult_P_mit_zweiten_Eintrag_von_Q = "Wir multiplizieren P mit dem zweiten Eintrag von Q. Wir verwenden nicht den ersten Entrag, weil dieser bei P und Q gleich 0 ist.";
    public static string Mult_Q_mit_zweiten_Eintrag_von_P = "Wir multiplizieren Q mit dem zweiten Eintrag von P.";
    public static string Wenn_PStrich_gleich_QStrich = "Wenn P' = Q' gilt, dann sind P und Q Vielfache voneinander. Sonst nicht.";
    public static string P_und_Q_sind_Vielfache = "P ist ein Vielfaches von Q.";
    public static string P_und_Q_keine_Vielfache = "P ist kein Vielfaches von Q.";
    public static string gerade_Aufstellen = "Stelle eine Gerade auf, auf der\nfolgende Punkte liegen:\n";
    public static string Berechne_PQ = "Wir berechnen den Vektor PQ = P-Q.";
    public static string Verwende_PQ_als_Richtungsvektor = "Wir verwenden P als Stützvektor und PQ als Richtungsvektor.";
    public static string Die_gesuchte_Gerade_ist = "Die gesuchte Gerade ist";
    public static string ebene_Aufstellen_mit_Punkten = "Stelle eine Ebene auf, auf der\nfolgende Punkte liegen:\n";
    public static string Berechne_AB = "Wir berechnen den Vektor AB = B-A.";
    public static string Berechne_AC = "Wir berechnen den Vektor AC = C-A.";
    public static string Pruefe_ob_AB_und_AC_Vielfache_sind = "Wir prüfen, ob AB und AC Vielfache voneinander sind. ";
    public static string Mult_AB_mit_ersten_Eintrag_von_AC = "Wir multiplizieren dazu AB mit dem ersten Eintrag von AC. Wenn die beiden ersten Einträge von AB und AC gleich 0 wären, würde man den zweiten Eintrag verwenden.";
    public static string Mult_AC_mit_ersten_Eintrag_von_AB = "Wir multiplizieren AC mit dem ersten Eintrag von AB.";
    public static string Mult_AB_mit_zweiten_Eintrag_von_AC = "Wir multiplizieren dazu AB mit dem zweiten Eintrag von AC.";
    public static string Mult_AC_mit_zweiten_Eintrag_von_AB = "Wir multiplizieren AC mit dem zweiten Eintrag von AB. Wir verwenden nicht den ersten Entrag, weil dieser bei AB und AC gleich 0 ist.";
    public static string AB_und_AC_sind_Vielfache = "AB und AC sind Vielfache voneinander, da AB' = AC'. Also liegen alle 3 Vektoren auf einer Geraden und definieren keine eindeutige Ebene.";
    public static string keine_eindeutige_Ebene = "{AB}^^\\rightarrow ist ein Vielfaches von {AC}^^\\rightarrow.\n\\Rightarrow A\\vec, B\\vec und C\\vec definieren keine\neindeutige Ebene.";
    public static string AB_und_AC_keine_Vielfache = "AB und AC sind keine Vielfache voneinander.";
    public static string AB_kein_Vielfaches_von_AC = "{AB}^^\\rightarrow ist kein Vielfaches von {AC}^^\\rightarrow.\n\\Rightarrow A\\vec, B\\vec und C\\vec definieren eine\neindeutige Ebene.";
    public static string Waehle_AB_und_Ac_als_Richtungsvektoren = "Wir wählen AB und AC als Richtungsvektoren und A als Stützvektor.";
    public static string Die_gesuchte_Ebene_ist = "Die gesuchte Ebene ist";
}
