/*
 * Builds step-by-step worked solutions for a system of two linear equations in x and y, using the
 * addition, equating or substitution method. The output is a list of LaTeX board lines (tafeltext)
 * and a list of plain explanatory sentences (lehrertext). Each public static method reads six
 * coefficients from a Sammelobjekt and asks LASolver how many solutions exist. It then fills a new
 * LGSSolver's two lists in order: it solves for y first and back-substitutes for x, and returns
 * early when LASolver reports no solution. The display strings are static fields that start in
 * German. The constructor switches them all to English when the system language is not German, so
 * a solver must be constructed before any string is read.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Declares no fields of its own besides the static texts. tafeltext and lehrertext are inherited,
/// and every method here except the constructor is static.
/// </summary>
public class LGSSolver : Solver
{

    /// <summary>
    /// German default texts follow. They are public, static and writable so that SetEnglisch can
    /// overwrite them once for the whole process. After that, every later LGSSolver sees the
    /// English value as well. The embedded "\n" splits each method heading over two board lines.
    /// </summary>
    public static string Loese_LGS_mit_Einsetzungsverfahren = "Löse das Gleichungssystem mit" + "\n" + "dem Einsetzungsverfahren.";

    public static string Loese_in_II_nach_x_auf = "Wir lösen als Erstes Gleichung II nach x auf.";

    public static string Loese_II_nach_x_auf = "Löse Gleichung II nach x auf:";

    public static string Bringe_y_auf_rechte_Seite = "Wir bringen y auf die rechte Seite.";

    /// <summary>
    /// Ends with a space because a coefficient and a full stop are appended directly after it.
    /// </summary>
    public static string Teile_auf_beiden_Seiten_durch_ = "Teile auf beiden Seiten durch ";

    public static string Setze_x_aus_II_in_I_ein = "Wir setzen das gerade berechnete x aus Gleichung II in Gleichung I ein.";

    public static string Setze_das_x_ein = "Wir setzen das x aus II ein.";

    public static string Vereinfache_Gleichung = "Wir vereinfachen die Gleichung.";

    public static string Loese_nach_y_auf = "Wir lösen nun nach y auf.";

    public static string Setze_dieses_y_in_berechnetes_ein = "Wir setzen das gerade berechnete y in die Formel für x ein und erhalten x.";

    public static string Wir_haben_bereits_berechnet = "Wir haben bereits berechnet:";

    public static string Setze_y_ein = "Wir setzen y ein.";

    public static string Keine_Loesung = "An dieser Gleichung sieht man, dass es keine Lösung für das Gleichungssystem gibt.";

    /// <summary>
    /// The y = 0 named here matches the code, which replaces the computed y with new Faktor(0) in
    /// the infinite-solutions branch.
    /// </summary>
    public static string Unendlich_Loesungen = "An dieser Gleichung sieht man, dass es unendlich viele Lösungen für das Gleichungssystem gibt. Setze deswegen y = 0.";

    public static string Das_Ergebnis_ist = "Das Ergebnis ist";

    public static string Nun_x_und_y_gefunden = "Nun haben wir x und y gefunden.";




    /// <summary>
    /// Texts used only by Gleichsetzungsverfahren.
    /// </summary>
    public static string Loese_LGS_mit_Gleichsetzungsverfahren = "Löse das Gleichungssystem mit" + "\n" + "dem Gleichsetzungsverfahren.";

    public static string Loese_in_I_nach_x_auf = "Wir lösen als Erstes Gleichung I nach x auf.";

    public static string Loese_I_nach_x_auf = "Löse Gleichung I nach x auf:";

    public static string Mache_das_Gleiche_in_Gleichung_II = "Wir gehen in Gleichung II genauso vor wie in Gleichung I. Wir bringen wieder y auf die rechte Seite.";

    public static string Setze_beide_Formeln_gleich = "Wir setzen beide Ergebnisse für x gleich und lösen nach y auf.";

    public static string Loese_nun_nach_y_auf = "Löse diese Gleichung nach y auf:";

    public static string y_auf_linke_Seite = "Wir bringen alle y auf die linke Seite und alle konstanten Terme auf die rechte Seite.";


    /// <summary>
    /// Texts used only by Additionsverfahren.
    /// </summary>
    public static string Loese_LGS_mit_Additionsverfahren = "Löse das Gleichungssystem mit" + "\n" + "dem Additionsverfahren.";

    /// <summary>
    /// Ends with a space because the multiplier and a full stop are appended to it.
    /// </summary>
    public static string Multipliziere_Gleichung_II_ = "Multipliziere Gleichung II mit ";

    public static string Addiere_beide_Gleichungen = "Wir addieren nun beide Gleichungen miteinander. Aufgrund unseres ersten Schritts verschwindet x nun.";

    public static string Addieren_ergibt = "Addieren der Gleichungen ergibt";

    /// <summary>
    /// The trailing space separates it from Bringe_y_auf_rechte_Seite, which is concatenated after
    /// it in Additionsverfahren.
    /// </summary>
    public static string Loese_nun_alte_Gleichung_I_nach_x_auf_ = "Wir lösen nun die ursprüngliche Gleichung I nach x auf. ";
    /// <summary>
    /// SetSprache must run before any text is built. Each static method creates its solver before
    /// adding its first line, so the language check always happens ahead of the first string read.
    /// The two lists start empty on every instance.
    /// </summary>
    public LGSSolver()
    {
        SetSprache();
        tafeltext = new List<string>();
        lehrertext = new List<string>();
    }

    public static LGSSolver Additionsverfahren(Sammelobjekt sammel)
    {

        // Coefficients are read row by row, so faktoren must hold at least six entries describing
        // x1·x + y1·y = z1 and x2·x + y2·y = z2.
        Faktor x1 = sammel.faktoren[0];
        Faktor y1 = sammel.faktoren[1];
        Faktor z1 = sammel.faktoren[2];
        Faktor x2 = sammel.faktoren[3];
        Faktor y2 = sammel.faktoren[4];
        Faktor z2 = sammel.faktoren[5];

        // falls loesungsmenge == 0 oder == 1
        Faktor[][] matrix_ = new Faktor[2][];
        matrix_[0]= new Faktor[3];
        matrix_[0][0] = x1.copy();
        matrix_[0][1] = y1.copy();
        matrix_[0][2] = z1.copy();
        matrix_[1] = new Faktor[3];
        matrix_[1][0] = x2.copy();
        matrix_[1][1] = y2.copy();
        matrix_[1][2] = z2.copy();
        // The matrix is built from copy() results, not the caller's Faktor objects. Only
        // lsolver.loesungsmenge is used afterwards: 0 is treated as no solution, above 1 as
        // infinitely many, and anything else as a unique solution.
        LASolver lsolver = LASolver.GleichungssystemSolver(new Sammelobjekt() { matrix = matrix_ });

        // Constructing the solver here triggers the language switch before
        // Loese_LGS_mit_Additionsverfahren is read below.
        LGSSolver solver = new LGSSolver();

        // 1. ADDITIONSVERFAHREN

        Faktor faktor = x1.mulReturn(-1);
        faktor.div(x2);

        Faktor x2_ = x2.mulReturn(faktor);
        Faktor y2_ = y2.mulReturn(faktor);
        Faktor z2_ = z2.mulReturn(faktor);

        // Shows the original system, then the system with equation II already replaced by its
        // scaled form.
        solver.tafeltext.Add(Loese_LGS_mit_Additionsverfahren + "\n" + printLGS(x1, y1, z1, x2, y2, z2)
                             + "\n\n\\Leftrightarrow\n\n" + printLGS(x1, y1, z1, x2_, y2_, z2_));

        solver.lehrertext.Add(Multipliziere_Gleichung_II_
                              + faktor.printNoLatex() + ".");

        solver.lehrertext.Add(Addiere_beide_Gleichungen);

        // Coefficients of the summed equation. In the example, y: 3 + (-2) = 1 and right side: 8 +
        // (-6) = 2.
        Faktor gleichung_2y = y1.addReturn(y2_);
        Faktor gleichung_2z = z1.addReturn(z2_);

        // Writes the x term as a literal 0 · x instead of computing x1 + x2_, because the
        // multiplier was chosen to make that sum zero.
        solver.tafeltext.Add(printLGS(x1, y1, z1, x2_, y2_, z2_) + "\n\n"
                             + Addieren_ergibt + "\n\n"
                             + " 0 \\cdot x + " + y1.printLatex() + " \\cdot y + " + y2_.printLatex() + " \\cdot y"
                             + " = " + z1.printLatex() + " + " + z2_.printLatex());

        solver.lehrertext.Add(Loese_nach_y_auf);

        string ausgabe = y1.printLatex() + " \\cdot y + " + y2_.printLatex() + " \\cdot y"
                        + " = " + z1.printLatex() + " + " + z2_.printLatex()
                        + "\n\n\\Leftrightarrow " + gleichung_2y.printLatex() + " \\cdot y"
                        + " = " + gleichung_2z.printLatex();

        // Divides only when the y coefficient is neither 0 nor 1. With 1, gleichung_2z already
        // equals y, as in the example where y = 2. With 0, the line stays as 0 · y = c for the
        // solution-count branches below.
        if (!gleichung_2y.gleichNull() && !gleichung_2y.gleichEins())
        {
            gleichung_2z.div(gleichung_2y);
            ausgabe += " \\vert \\cdot " + gleichung_2y.getKehrwert().printLatex() + "\n\n"
                      + "\\Leftrightarrow y = " + gleichung_2z.printLatex();
        }

        solver.tafeltext.Add(ausgabe);

        // The decision comes from LASolver, not from gleichung_2y. The board line for this step is
        // therefore already written before the branch is chosen.
        if (lsolver.loesungsmenge == 0)
        {
            solver.lehrertext.Add(Keine_Loesung);
            solver.tafeltext.Add(gleichung_2y.printLatex() + " \\cdot y = " + gleichung_2z.printLatex());

            return solver;
        }
        else if (lsolver.loesungsmenge > 1)
        {
            // For infinitely many solutions, y is fixed to 0 and the method continues to compute a
            // matching x.
            solver.lehrertext.Add(Unendlich_Loesungen);
            solver.tafeltext.Add(gleichung_2y.printLatex() + " \\cdot y = " + gleichung_2z.printLatex());
            gleichung_2z = new Faktor(0);
        }

        // 2. x ausrechnen:

        solver.lehrertext.Add(Loese_nun_alte_Gleichung_I_nach_x_auf_ + Bringe_y_auf_rechte_Seite);

        ausgabe = Loese_I_nach_x_auf + "\n\n "
                 + x1.printLatex() + " \\cdot x"
                 + " + " + y1.printLatex() + " \\cdot y"
                 + " = " + z1.printLatex() + " \\vert ";

        // Chooses the sign so the step reads "- |y1| · y". A negative y1 shows as "+ |y1| · y";
        // for example, y1 = -3 gives "| + 3 · y".
        if (y1.kleinerNull())
        {
            ausgabe += "+ ";
        }
        else
        {
            ausgabe += "- ";
        }

        ausgabe += y1.getBetrag().printLatex() + " \\cdot y"
                   + "\n\n\\Leftrightarrow ";
        // The moved term is shown as -y1 on the right side, obtained from y1.mulReturn(-1).
        ausgabe += x1.printLatex() + " \\cdot x"
           + " = " + z1.printLatex()
           + " + " + y1.mulReturn(-1).printLatex() + " \\cdot y";

        solver.tafeltext.Add(ausgabe);

        // The division step is shown only when x1 is not 1, since dividing by 1 would repeat the
        // previous line.
        if (!x1.gleichEins())
        {
            solver.lehrertext.Add(Teile_auf_beiden_Seiten_durch_ + x1.printNoLatex() + ".");
            ausgabe = x1.printLatex() + " \\cdot x"
                     + " = " + z1.printLatex() + " + "
                     + y1.mulReturn(-1).printLatex() + " \\cdot y"
                     + " \\vert \\cdot \\frac{1}{" + x1.printLatex() + "}";
            ausgabe += "\n\n\\Leftrightarrow x = "
                       + "\\frac{"
                       + z1.printLatex() + " + "
                       + y1.mulReturn(-1).printLatex() + "\\cdot y"
                       + "}{" + x1.printLatex() + "}";
            solver.tafeltext.Add(ausgabe);
        }

        solver.lehrertext.Add(Setze_dieses_y_in_berechnetes_ein);


        // Repeats y and the formula for x, as a fraction over x1 unless x1 is 1.
        if (!x1.gleichEins())
        {
            ausgabe = Wir_haben_bereits_berechnet
                     + "\n"
                     + "y = " + gleichung_2z.printLatex()
                     + "\n"
                     + "x = " + "\\frac{"
                     + z1.printLatex() + " + "
                     + y1.mulReturn(-1).printLatex() + "\\cdot y"
                     + "}{" + x1.printLatex() + "}";

        }
        else
        {
            ausgabe = Wir_haben_bereits_berechnet
                 + "\n"
                 + "y = " + gleichung_2z.printLatex()
                 + "\n"
                 + "x = " + z1.printLatex()
                         + " + "
                         + y1.mulReturn(-1).printLatex() + "\\cdot y";
        }

        ausgabe += "\n\n" + Setze_y_ein + "\n\n";

        // x = (z1 - y1·y) / x1. In the example, (8 - 3·2) / 2 = 1, which satisfies 2·1 + 3·2 = 8
        // and 1 + 2 = 3.
        Faktor endwert_x = z1.addReturn(y1.mulReturn(-1).mulReturn(gleichung_2z));
        endwert_x.div(x1);

        // Same shape as the formula above, with the numeric y written in place of the symbol y.
        if (!x1.gleichEins())
        {
            ausgabe += "x = "
                 + "\\frac{"
                 + z1.printLatex() + " + "
                 + y1.mulReturn(-1).printLatex() + "\\cdot "
                 + gleichung_2z.printLatex() + "}"
                 + "{" + x1.printLatex() + "}";
        }
        else
        {
            ausgabe += "x = "
                 + z1.printLatex() + " + "
                 + y1.mulReturn(-1).printLatex() + "\\cdot " + gleichung_2z.printLatex();
        }

        ausgabe += " = " + endwert_x.printLatex();

        solver.tafeltext.Add(ausgabe);

        solver.lehrertext.Add(Nun_x_und_y_gefunden);

        // The final board line repeats both values; y is gleichung_2z, which is 0 in the infinite
        // case.
        solver.tafeltext.Add(Das_Ergebnis_ist + "\n" + "x = " + endwert_x.printLatex() + "\n" + "y = " + gleichung_2z.printLatex());

        return solver;
    }

    /// <summary>
    /// Solves both equations for x, sets the two expressions equal, and solves the result for y. It
    /// then substitutes y into equation II's formula for x. The no-solution case returns after the
    /// y step.
    /// </summary>
    public static LGSSolver Gleichsetzungsverfahren(Sammelobjekt sammel)
    {
        Faktor x1 = sammel.faktoren[0];
        Faktor y1 = sammel.faktoren[1];
        Faktor z1 = sammel.faktoren[2];
        Faktor x2 = sammel.faktoren[3];
        Faktor y2 = sammel.faktoren[4];
        Faktor z2 = sammel.faktoren[5];

        // falls loesungsmenge == 0 oder == 1
        Faktor[][] matrix_ = new Faktor[2][];
        matrix_[0] = new Faktor[3];
        matrix_[0][0] = x1.copy();
        matrix_[0][1] = y1.copy();
        matrix_[0][2] = z1.copy();
        matrix_[1] = new Faktor[3];
        matrix_[1][0] = x2.copy();
        matrix_[1][1] = y2.copy();
        matrix_[1][2] = z2.copy();
        // Same solution-count check as in Additionsverfahren; only loesungsmenge is used from
        // lsolver.
        LASolver lsolver = LASolver.GleichungssystemSolver(new Sammelobjekt() { matrix = matrix_ });

        LGSSolver solver = new LGSSolver();

        // 1. BEIDE GLEICHUNGEN NACH x AUFLÖSEN
        solver.tafeltext.Add(Loese_LGS_mit_Gleichsetzungsverfahren + "\n\n" + printLGS(x1, y1, z1, x2, y2, z2));

        solver.lehrertext.Add(Loese_in_I_nach_x_auf);
        solver.lehrertext.Add(Bringe_y_auf_rechte_Seite);

        string ausgabe = Loese_I_nach_x_auf + "\n\n "
                 + x1.printLatex() + " \\cdot x"
                 + " + " + y1.printLatex() + " \\cdot y"
                 + " = " + z1.printLatex() + " \\vert ";

        if (y1.kleinerNull())
        {
            ausgabe += "+ ";
        }
        else
        {
            ausgabe += "- ";
        }

        ausgabe += y1.getBetrag().printLatex() + " \\cdot y"
                   + "\n\n\\Leftrightarrow ";
        ausgabe += x1.printLatex() + " \\cdot x"
           + " = " + z1.printLatex()
           + " + " + y1.mulReturn(-1).printLatex() + " \\cdot y";

        solver.tafeltext.Add(ausgabe);

        // The division line is skipped when x1 is 1.
        if (!x1.gleichEins())
        {
            solver.lehrertext.Add(Teile_auf_beiden_Seiten_durch_ + x1.printNoLatex() + ".");
            ausgabe = x1.printLatex() + " \\cdot x"
                     + " = " + z1.printLatex() + " + "
                     + y1.mulReturn(-1).printLatex() + " \\cdot y"
                     + " \\vert \\cdot \\frac{1}{" + x1.printLatex() + "}";
            ausgabe += "\n\n\\Leftrightarrow x = "
                       + "\\frac{"
                       + z1.printLatex() + " + "
                       + y1.mulReturn(-1).printLatex() + "\\cdot y"
                       + "}{" + x1.printLatex() + "}";
            solver.tafeltext.Add(ausgabe);
        }

        solver.lehrertext.Add(Mache_das_Gleiche_in_Gleichung_II);

        // Equation II goes through the same two steps, with x2, y2 and z2.
        ausgabe = Loese_II_nach_x_auf + "\n\n "
                 + x2.printLatex() + " \\cdot x"
                 + " + " + y2.printLatex() + " \\cdot y"
                 + " = " + z2.printLatex() + " \\vert ";

        if (y2.kleinerNull())
        {
            ausgabe += "+ ";
        }
        else
        {
            ausgabe += "- ";
        }

        ausgabe += y2.getBetrag().printLatex() + " \\cdot y"
                   + "\n\n\\Leftrightarrow ";
        ausgabe += x2.printLatex() + " \\cdot x"
           + " = " + z2.printLatex()
           + " + " + y2.mulReturn(-1).printLatex() + " \\cdot y";

        solver.tafeltext.Add(ausgabe);

        if (!x2.gleichEins())
        {
            solver.lehrertext.Add(Teile_auf_beiden_Seiten_durch_ + x2.printNoLatex() + ".");
            ausgabe = x2.printLatex() + " \\cdot x"
                     + " = " + z2.printLatex() + " + "
                     + y2.mulReturn(-1).printLatex() + " \\cdot y"
                     + " \\vert \\cdot \\frac{1}{" + x2.printLatex() + "}";
            ausgabe += "\n\n\\Leftrightarrow x = "
                       + "\\frac{"
                       + z2.printLatex() + " + "
                       + y2.mulReturn(-1).printLatex() + "\\cdot y"
                       + "}{" + x2.printLatex() + "}";
            solver.tafeltext.Add(ausgabe);
        }

        // 2. y AUFLÖSEN
        solver.lehrertext.Add(Setze_beide_Formeln_gleich);

        // Sets (z1 - y1·y)/x1 equal to (z2 - y2·y)/x2.
        solver.tafeltext.Add(Loese_nun_nach_y_auf + "\n\n" + "\\frac{" + z1.printLatex() + " + " + y1.mulReturn(-1).printLatex() + "\\cdot y}{" + x1.printLatex() + "} = "
         + "\\frac{" + z2.printLatex() + " + " + y2.mulReturn(-1).printLatex() + "\\cdot y}{" + x2.printLatex() + "}");

        solver.lehrertext.Add(y_auf_linke_Seite);

        // The displayed operation subtracts equation II's y term from both sides, leaving the y
        // terms on the left.
        ausgabe = "\\frac{" + z1.printLatex() + " + " + y1.mulReturn(-1).printLatex() + "\\cdot y}{" + x1.printLatex() + "} = "
         + "\\frac{" + z2.printLatex() + " + " + y2.mulReturn(-1).printLatex() + "\\cdot y}{" + x2.printLatex() + "}"
         + " \\vert - \\frac{" + y2.mulReturn(-1).printLatex() + "\\cdot y}{" + x2.printLatex() + "}";

        // Each side is split into a constant z/x and a y coefficient -y/x. For rows (2, 3, 8) and
        // (1, 1, 3) these are 4 and -1.5 on the left, and 3 and -1 on the right. After
        // y_summe1.sub(y_summe2), y_summe1 holds the combined coefficient, -0.5.
        Faktor konstante_1 = z1.copy();
        konstante_1.div(x1);
        Faktor konstante_2 = z2.copy();
        konstante_2.div(x2);
        Faktor y_summe1 = y1.mulReturn(-1);
        y_summe1.div(x1);
        Faktor y_summe2 = y2.mulReturn(-1);
        y_summe2.div(x2);
        y_summe1.sub(y_summe2);

        ausgabe += "\n\n\\Leftrightarrow "
                 + konstante_1.printLatex() + " + "
                 + y_summe1.printLatex() + " \\cdot y = "
                        + konstante_2.printLatex();

        // The constant is moved to the right with the matching sign. When it is exactly zero no
        // operation is shown.
        if (konstante_1.kleinerNull())
        {
            ausgabe += " \\vert + " + konstante_1.getBetrag().printLatex();
        }
        else if (konstante_1.groesserNull())
        {
            ausgabe += " \\vert - " + konstante_1.printLatex();
        }

        // Right-hand constant: konstante_2 - konstante_1, here 3 - 4 = -1.
        Faktor gleichung_ = konstante_2.subReturn(konstante_1);

        ausgabe += "\n\n\\Leftrightarrow " + y_summe1.printLatex() + " \\cdot y = " + gleichung_.printLatex();

        // Divides only when the coefficient is neither 0 nor 1. Here -1 / -0.5 gives y = 2. A zero
        // coefficient leaves the line for the solution-count branches.
        if (!y_summe1.gleichNull() && !y_summe1.gleichEins())
        {
            gleichung_.div(y_summe1);
            ausgabe += " \\vert \\cdot " + y_summe1.getKehrwert().printLatex() + "\n\n"
                      + "\\Leftrightarrow y = " + gleichung_.printLatex();
        }

        solver.tafeltext.Add(ausgabe);

        // The outcome again comes from LASolver. The displayed line y_summe1 · y = gleichung_ is
        // the evidence shown for no or infinitely many solutions.
        if (lsolver.loesungsmenge == 0)
        {
            solver.lehrertext.Add(Keine_Loesung);
            solver.tafeltext.Add(y_summe1.printLatex() + " \\cdot y = " + gleichung_.printLatex());

            return solver;
        }
        else if (lsolver.loesungsmenge > 1)
        {
            solver.lehrertext.Add(Unendlich_Loesungen);
            solver.tafeltext.Add(y_summe1.printLatex() + " \\cdot y = " + gleichung_.printLatex());
            // Infinite case: y is fixed to 0 before back-substitution.
            gleichung_ = new Faktor(0);
        }

        // 3. x ausrechnen

        solver.lehrertext.Add(Setze_dieses_y_in_berechnetes_ein);


        // x is recovered from equation II's formula, not equation I's. The fraction form is used
        // unless x2 is 1.
        if (!x2.gleichEins())
        {
            ausgabe = Wir_haben_bereits_berechnet
                     + "\n"
                     + "y = " + gleichung_.printLatex()
                     + "\n"
                     + "x = " + "\\frac{"
                     + z2.printLatex() + " + "
                     + y2.mulReturn(-1).printLatex() + "\\cdot y"
                     + "}{" + x2.printLatex() + "}";

        }
        else
        {
            ausgabe = Wir_haben_bereits_berechnet
                 + "\n"
                 + "y = " + gleichung_.printLatex()
                 + "\n"
                 + "x = " + z2.printLatex()
                         + " + "
                         + y2.mulReturn(-1).printLatex() + "\\cdot y";
        }

        ausgabe += "\n\n" + Setze_y_ein + "\n\n";

        // x = (z2 - y2·y) / x2. In the example, (3 - 1·2) / 1 = 1.
        Faktor endwert_x = z2.addReturn(y2.mulReturn(-1).mulReturn(gleichung_));
        endwert_x.div(x2);

        if (!x2.gleichEins())
        {
            ausgabe += "x = "
                 + "\\frac{"
                 + z2.printLatex() + " + "
                 + y2.mulReturn(-1).printLatex() + "\\cdot "
                 + gleichung_.printLatex() + "}"
                 + "{" + x2.printLatex() + "}";
        }
        else
        {
            ausgabe += "x = "
                 + z2.printLatex() + " + "
                 + y2.mulReturn(-1).printLatex() + "\\cdot " + gleichung_.printLatex();
        }

        ausgabe += " = " + endwert_x.printLatex();

        solver.tafeltext.Add(ausgabe);

        solver.lehrertext.Add(Nun_x_und_y_gefunden);

        solver.tafeltext.Add(Das_Ergebnis_ist + "\n" + "x = " + endwert_x.printLatex() + "\n" + "y = " + gleichung_.printLatex());

        return solver;
    }


    /// <summary>
    /// Solves equation II for x and substitutes that expression into equation I. It simplifies to a
    /// linear equation in y, solves it, then substitutes y back into equation II's formula for x.
    /// </summary>
    public static LGSSolver Einsetzungsverfahren(Sammelobjekt sammel)
    {
        Faktor x1 = sammel.faktoren[0];
        Faktor y1 = sammel.faktoren[1];
        Faktor z1 = sammel.faktoren[2];
        Faktor x2 = sammel.faktoren[3];
        Faktor y2 = sammel.faktoren[4];
        Faktor z2 = sammel.faktoren[5];

        // falls loesungsmenge == 0 oder == 1
        Faktor[][] matrix_ = new Faktor[2][];
        matrix_[0] = new Faktor[3];
        matrix_[0][0] = x1.copy();
        matrix_[0][1] = y1.copy();
        matrix_[0][2] = z1.copy();
        matrix_[1] = new Faktor[3];
        matrix_[1][0] = x2.copy();
        matrix_[1][1] = y2.copy();
        matrix_[1][2] = z2.copy();
        LASolver lsolver = LASolver.GleichungssystemSolver(new Sammelobjekt() { matrix = matrix_ });

        LGSSolver solver = new LGSSolver();

        // 1. x AUFLÖSEN
        solver.tafeltext.Add(Loese_LGS_mit_Einsetzungsverfahren + "\n\n" + printLGS(x1, y1, z1, x2, y2, z2));

        solver.lehrertext.Add(Loese_in_II_nach_x_auf);
        solver.lehrertext.Add(Bringe_y_auf_rechte_Seite);

        // Same rearrangement as in the other methods, applied to equation II.
        string ausgabe = Loese_II_nach_x_auf + "\n\n "
                 + x2.printLatex() + " \\cdot x"
                 + " + " + y2.printLatex() + " \\cdot y"
                 + " = " + z2.printLatex() + " \\vert ";

        if (y2.kleinerNull())
        {
            ausgabe += "+ ";
        }
        else
        {
            ausgabe += "- ";
        }

        ausgabe += y2.getBetrag().printLatex() + " \\cdot y"
                   + "\n\n\\Leftrightarrow ";
        ausgabe += x2.printLatex() + " \\cdot x"
           + " = " + z2.printLatex()
           + " + " + y2.mulReturn(-1).printLatex() + " \\cdot y";

        solver.tafeltext.Add(ausgabe);

        // The division line is skipped when x2 is 1.
        if (!x2.gleichEins())
        {
            solver.lehrertext.Add(Teile_auf_beiden_Seiten_durch_ + x2.printNoLatex() + ".");
            ausgabe = x2.printLatex() + " \\cdot x"
                     + " = " + z2.printLatex() + " + "
                     + y2.mulReturn(-1).printLatex() + " \\cdot y"
                     + " \\vert \\cdot \\frac{1}{" + x2.printLatex() + "}";
            ausgabe += "\n\n\\Leftrightarrow x = "
                       + "\\frac{"
                       + z2.printLatex() + " + "
                       + y2.mulReturn(-1).printLatex() + "\\cdot y"
                       + "}{" + x2.printLatex() + "}";
            solver.tafeltext.Add(ausgabe);
        }


        // 2. x IN GLEICHUNG 1 EINSETZEN
        solver.lehrertext.Add(Setze_x_aus_II_in_I_ein);

        ausgabe = "I: " + x1.printLatex() + " \\cdot x"
                        + " + " + y1.printLatex() + " \\cdot y"
                        + " = " + z1.printLatex() + "\n\n"
                        + Setze_das_x_ein + "\n\n";




        // The substituted expression is a fraction over x2 unless x2 is 1.
        if (!x2.gleichEins())
        {
            ausgabe += x1.printLatex() + " \\cdot (\\frac{" + z2.printLatex() + " + "
                     + y2.mulReturn(-1).printLatex() + "\\cdot y"
                     + "}{" + x2.printLatex() + "})"
                     + " + " + y1.printLatex() + " \\cdot y"
                     + " = " + z1.printLatex();
        }
        else
        {
            ausgabe += x1.printLatex() + " \\cdot (" + z2.printLatex() + " + "
                     + y2.mulReturn(-1).printLatex() + "\\cdot y"
                     + ")"
                     + " + " + y1.printLatex() + " \\cdot y"
                     + " = " + z1.printLatex();
        }

        solver.tafeltext.Add(ausgabe);

        // 3. DIE GLEICHUNG NACH y AUFLÖSEN
        solver.lehrertext.Add(Vereinfache_Gleichung);


        // Simplification of x1·(z2 - y2·y)/x2 + y1·y = z1 into a constant plus a y coefficient.
        // With rows (2, 3, 8) and (1, 1, 3), the constant is 2·3/1 = 6 and the y coefficient is
        // 2·(-1)/1 + 3 = 1.
        Faktor endgleichung_1_x = x1.mulReturn(z2);
        endgleichung_1_x.div(x2);
        Faktor endgleichung_1_y = x1.mulReturn(y2.mulReturn(-1));
        endgleichung_1_y.div(x2);
        endgleichung_1_y.addieren(y1);

        // Both branches show the same three stages: substitution, distribution and the combined
        // form. They differ only in whether a fraction over x2 is printed.
        if (!x2.gleichEins())
        {
            ausgabe = x1.printLatex() + " \\cdot (\\frac{" + z2.printLatex() + " + "
                     + y2.mulReturn(-1).printLatex() + "\\cdot y"
                     + "}{" + x2.printLatex() + "})"
                     + " + " + y1.printLatex() + " \\cdot y"
                     + " = " + z1.printLatex();
            ausgabe += "\n"+"\\Leftrightarrow "+ x1.printLatex()+" \\cdot \\frac{" + z2.printLatex()+ "}{" + x2.printLatex() + "}"
                      + " + " + x1.printLatex() +" \\cdot \\frac{" + y2.mulReturn(-1).printLatex() + " \\cdot y}{" + x2.printLatex() + "}"
                      + " + " + y1.printLatex() + " \\cdot y"
                      + " = " + z1.printLatex();
            ausgabe += "\n\\Leftrightarrow " + endgleichung_1_x.printLatex() + " + " + endgleichung_1_y.printLatex()
                + " \\cdot y = " + z1.printLatex();
        }
        else
        {
            ausgabe = x1.printLatex() + " \\cdot (" + z2.printLatex() + " + "
                     + y2.mulReturn(-1).printLatex() + " \\cdot y)"
                     + " + " + y1.printLatex() + " \\cdot y"
                     + " = " + z1.printLatex();
            ausgabe += "\n" + "\\Leftrightarrow " + x1.printLatex() + " \\cdot " + z2.printLatex()
                      + " + " + x1.printLatex() + " \\cdot " + y2.mulReturn(-1).printLatex() + " \\cdot y"
                      + " + " + y1.printLatex() + " \\cdot y"
                      + " = " + z1.printLatex();
            ausgabe += "\n\\Leftrightarrow " + endgleichung_1_x.printLatex() + " + " + endgleichung_1_y.printLatex()
                + " \\cdot y = " + z1.printLatex();
        }

        

        solver.tafeltext.Add(ausgabe);

        // y = (z1 - constant) / coefficient, here (8 - 6) / 1 = 2. It is computed before the
        // solution-count check. It is discarded in the no-solution branch and overwritten with 0
        // in the infinite branch.
        Faktor gleichung_ = z1.subReturn(endgleichung_1_x);
        gleichung_.div(endgleichung_1_y);

        // The decision comes from LASolver. The board line shows the simplified equation from
        // which the outcome can be read.
        if (lsolver.loesungsmenge == 0)
        {
            solver.lehrertext.Add(Keine_Loesung);
            solver.tafeltext.Add(endgleichung_1_x.printLatex() + " + " + endgleichung_1_y.printLatex() + " \\cdot y = " + z1.printLatex());

            return solver;
        }
        else if (lsolver.loesungsmenge > 1)
        {
            solver.lehrertext.Add(Unendlich_Loesungen);
            solver.tafeltext.Add(endgleichung_1_x.printLatex() + " + " + endgleichung_1_y.printLatex() + " \\cdot y = " + z1.printLatex());
            gleichung_ = new Faktor(0);
        }
        else
        {
            solver.lehrertext.Add(Loese_nach_y_auf);
            ausgabe = string.Empty;
            // The step that moves the constant is shown only when the constant is nonzero. Its
            // sign decides whether it is subtracted or added as an absolute value.
            if (!endgleichung_1_x.gleichNull())
            {
                if (endgleichung_1_x.groesserNull())
                {
                    ausgabe = endgleichung_1_x.printLatex() + " + " + endgleichung_1_y.printLatex()
                + " \\cdot y = " + z1.printLatex() + " \\vert - " + endgleichung_1_x.printLatex() + "\n\n"
                + "\\Leftrightarrow ";
                }
                else
                {
                    ausgabe = endgleichung_1_x.printLatex() + " + " + endgleichung_1_y.printLatex()
                + " \\cdot y = " + z1.printLatex() + " \\vert + " + endgleichung_1_x.getBetrag().printLatex() + "\n\n"
                + "\\Leftrightarrow ";
                }
            }

            // The right side is recomputed with subReturn here, while gleichung_ already holds the
            // quotient.
            ausgabe += endgleichung_1_y.printLatex()
                + " \\cdot y = " + z1.subReturn(endgleichung_1_x).printLatex();

            // When the y coefficient is 1, no division step is appended. The preceding "1 · y =
            // ..." line then stands as the result.
            if (!endgleichung_1_y.gleichEins())
            {
                ausgabe += " \\vert \\cdot " + endgleichung_1_y.getKehrwert().printLatex() + "\n\n"
                + "\\Leftrightarrow ";
                ausgabe += "y = " + gleichung_.printLatex();
            }

            solver.tafeltext.Add(ausgabe);
        }


        // 4. x ausrechnen

        solver.lehrertext.Add(Setze_dieses_y_in_berechnetes_ein);


        // Back-substitution uses equation II's formula for x, as a fraction over x2 unless x2 is
        // 1.
        if (!x2.gleichEins())
        {
            ausgabe = Wir_haben_bereits_berechnet
                     + "\n"
                     + "y = " + gleichung_.printLatex()
                     + "\n"
                     + "x = " + "\\frac{"
                     + z2.printLatex() + " + "
                     + y2.mulReturn(-1).printLatex() + "\\cdot y"
                     + "}{" + x2.printLatex() + "}";

        }
        else
        {
            ausgabe = Wir_haben_bereits_berechnet
                 + "\n"
                 + "y = " + gleichung_.printLatex()
                 + "\n"
                 + "x = " + z2.printLatex()
                         + " + "
                         + y2.mulReturn(-1).printLatex() + "\\cdot y";
        }

        ausgabe += "\n\n" + Setze_y_ein + "\n\n";


        // x = (z2 - y2·y) / x2. In the example, (3 - 1·2) / 1 = 1.
        Faktor endwert_x = z2.addReturn(y2.mulReturn(-1).mulReturn(gleichung_));
        endwert_x.div(x2);

        if (!x2.gleichEins())
        {
            ausgabe += "x = "
                 + "\\frac{"
                 + z2.printLatex() +" + "
                 + y2.mulReturn(-1).printLatex()+"\\cdot "
                 +gleichung_.printLatex() + "}"
                 + "{" + x2.printLatex() + "}";
        }
        else
        {
            ausgabe += "x = "
                 + z2.printLatex() + " + "
                 + y2.mulReturn(-1).printLatex() + "\\cdot " + gleichung_.printLatex();
        }

        ausgabe += " = " + endwert_x.printLatex();

        solver.tafeltext.Add(ausgabe);

        solver.lehrertext.Add(Nun_x_und_y_gefunden);

        // Final summary line with both values; y is 0 in the infinite-solutions case.
        solver.tafeltext.Add(Das_Ergebnis_ist + "\n" + "x = " + endwert_x.printLatex() + "\n" + "y = " + gleichung_.printLatex());

        return solver;
    }

    public static string printLGS(Faktor x1, Faktor y1, Faktor z1, Faktor x2, Faktor y2, Faktor z2)
    {
        string ausgabe = "\\matrix{I: &" + x1.printLatex() + "\\cdot x +& " + y1.printLatex() + " \\cdot y &= " + z1.printLatex();
        ausgabe += "|II: &" + x2.printLatex() + "\\cdot x +& " + y2.printLatex() + " \\cdot y &= " + z2.printLatex() + "}";
        return ausgabe;
    }

    private static void SetSprache()
    {
        // Any system language other than German switches the texts, and the German defaults are
        // never restored. Because the fields are static, one switch affects all instances.
        if (!Application.systemLanguage.ToString().Equals("German"))
        {
            SetEnglisch();
        }
    }

    /// <summary>
    /// Overwrites every static text field with an English version. The fields keep their names, so
    /// all three methods pick up the new values with no further change.
    /// </summary>
    private static void SetEnglisch()
    {

        Loese_LGS_mit_Einsetzungsverfahren = "Solve the equation system with" + "\n" + "the substitution method.";

        Loese_in_II_nach_x_auf = "First, we resolve equation II to x.";

        Loese_II_nach_x_auf = "Resolve equation II to x:";

        Bringe_y_auf_rechte_Seite = "We bring y to the right side.";

        Teile_auf_beiden_Seiten_durch_ = "Divide on both sides by ";

        Setze_x_aus_II_in_I_ein = "We insert the just calculated x from equation II into equation I.";

        Setze_das_x_ein = "We insert the x of II.";

        Vereinfache_Gleichung = "We're simplifying the equation.";

        Loese_nach_y_auf = "We now resolve to y.";

        Setze_dieses_y_in_berechnetes_ein = "We insert the just calculated y in the formula for x and get x.";

        Wir_haben_bereits_berechnet = "We've already calculated:";

        Setze_y_ein = "We insert y.";

        Keine_Loesung = "This equation shows that there is no solution for the system of equations.";

        Unendlich_Loesungen = "This equation shows that there are infinite solutions for the system of equations. Therefore set y = 0.";

        Das_Ergebnis_ist = "The result is";

        Nun_x_und_y_gefunden = "Now we have found x and y.";




        Loese_LGS_mit_Gleichsetzungsverfahren = "Solve the equation system" + "\n" + "with the equation method.";

        Loese_in_I_nach_x_auf = "We resolve equation I to x first.";

        Loese_I_nach_x_auf = "Resolve equation I to x:";

        Mache_das_Gleiche_in_Gleichung_II = "We proceed in Equation II in the same way as in Equation I. We bring y again to the right side.";

        Setze_beide_Formeln_gleich = "We equate both results for x and dissolve to y.";

        Loese_nun_nach_y_auf = "Resolve this equation to y:";

        y_auf_linke_Seite = "We bring all y's on the left side and all constant terms on the right side.";


        Loese_LGS_mit_Additionsverfahren = "Solve the equation system" + "\n" + "with the elimination method.";

        Multipliziere_Gleichung_II_ = "Multiply Equation II with ";

        Addiere_beide_Gleichungen = "We now add the two equations together. Due to our first step x now disappears.";

        Addieren_ergibt = "Adding the equations results gives";

        Loese_nun_alte_Gleichung_I_nach_x_auf_ = "We now resolve the original equation I to x.";
    }
}
