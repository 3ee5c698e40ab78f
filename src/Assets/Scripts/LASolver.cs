/*
 * Builds step-by-step worked solutions for linear algebra and Markov-chain exercises. Each public
 * method that returns an LASolver fills paired board texts (LaTeX matrices) and teacher
 * explanations, plus the numeric result. Composite tasks call simpler ones and splice in their
 * texts, trimming the nested intro and summary entries. Inverse goes through
 * ReduzierteZeilenStufenForm, ZeilenStufenForm and GleichungssystemSolver;
 * StationaereVerteilungGesamt builds on StationaereVerteilungProzent and Grenzmatrix;
 * VorherigeVerteilung builds on Inverse. Elimination changes the passed matrix in place with
 * Faktor operations, while products and powers run in doubles. The static printDezimal picks the
 * number format of every print helper.
 */
using System.Collections.Generic;
using UnityEngine;
    
/// <summary>
/// Result record for one task: the board and teacher text lists grow in step, one board entry per
/// teacher sentence, and the result goes into matrix, lsg or loesungsmenge where the task has one.
/// </summary>
public class LASolver
    : Solver
{
    /// <summary>
    /// Solution-state code. GleichungssystemSolver uses 1 for a unique solution, 0 for none and 2
    /// when free variables remain. Grenzmatrix uses 1 for "limit matrix found" and 0 otherwise.
    /// Callers pass the value upward unchanged.
    /// </summary>
    public int loesungsmenge;
    /// <summary>
    /// Result vector. It holds either the back-substituted variable values from
    /// GleichungssystemSolver, with free variables left at 0, or the stationary percentage vector.
    /// It stays null on the early no-solution returns.
    /// </summary>
    public Faktor[] lsg;
    
    /// <summary>
    /// Result matrix. Grenzmatrix leaves it null when the columns of A^500 differ, and Inverse sets
    /// it to null for a matrix that cannot be inverted; VorherigeVerteilung tests exactly that
    /// null.
    /// </summary>
    public Faktor[][] matrix;

    /// <summary>
    /// Shared switch for all print helpers: true prints each entry as a double rounded to 4 places,
    /// false uses printLatex. Because it is static, a nested solver call that resets it to false
    /// also affects its caller, so callers set it again after every nested call.
    /// </summary>
    private static bool printDezimal = false;

    /// <summary>
    /// SetSprache runs on every construction, so the static text fields are already switched before
    /// any step text is built from them.
    /// </summary>
    public LASolver()
    { //Konstruktor
        SetSprache();
        tafeltext = new List<string>();
        lehrertext = new List<string>();
    }

    /// <summary>
    /// Approximates the limit matrix by taking the 500th power and checking whether all its columns
    /// agree. On success, matrix holds A^500 and loesungsmenge is 1; otherwise matrix stays null
    /// and loesungsmenge is 0. Each call adds exactly two board texts and two teacher texts.
    /// </summary>
    public static LASolver Grenzmatrix(Sammelobjekt sammel)
    {
        Faktor[][] A = sammel.matrix;
        // MatrixExpo throws for a non-square A. Its result entries are decimals wrapped back into
        // Faktor, so the exact fractions of A are not kept in P.
        Faktor[][] P = MatrixExpo(A, 500);

        // Set before any printing so A and A^500 appear as rounded decimals; it is reset to false
        // just before returning.
        printDezimal = true;

        LASolver loe = new LASolver();
        

        loe.tafeltext.Add(Berechne_Grenze + "\nA = " + printMatrix(A) + "\n\nA^{500} = " + printMatrix(P));
        loe.lehrertext.Add(Berechne_Potenz);

        // Columns are identical exactly when each row holds a single value, so comparing every
        // entry with its right neighbour suffices. Example: a row [0.4, 0.40003] differs by
        // 0.00003, under the 0.0001 tolerance, and counts as equal.
        bool zeilenGleich = true;

        for (int j = 0; j < P.Length; j++)
        {
            for (int i = 0; i < P[j].Length - 1; i++)
            {
                if (System.Math.Abs(P[j][i].toDezimal() - P[j][i + 1].toDezimal()) > 0.0001)
                {
                    zeilenGleich = false;
                }
            }
        }

        if (zeilenGleich)
        {
            loe.matrix = P;
            loe.loesungsmenge = 1;
            loe.lehrertext.Add(Spalten_identisch);
        }
        else
        {
            loe.loesungsmenge = 0;
            loe.lehrertext.Add(Spalten_nicht_identisch);
        }

        loe.tafeltext.Add("A^{ 500} = " + printMatrix(P));
        printDezimal = false;
        return loe;
    }

    /// <summary>
    /// Gets the stationary percentage distribution as the first column of the limit matrix from
    /// Grenzmatrix, splicing in all of Grenzmatrix's texts after its own intro. Without a limit
    /// matrix it returns with loesungsmenge 0 and lsg null.
    /// </summary>
    public static LASolver StationaereVerteilungProzent(Sammelobjekt sammel)
    {
        Faktor[][] A = sammel.matrix;

        printDezimal = true;

        LASolver loe = new LASolver();

        loe.tafeltext.Add(Berechne_prozentuale_stat_Verteilung + "\nA = " + printMatrix(A));
        loe.lehrertext.Add(Berechne_als_Erstes_Grenzmatrix);

        LASolver G = LASolver.Grenzmatrix(sammel);

        // Grenzmatrix set the shared flag back to false before returning, so it has to be switched
        // on again for the decimal output below.
        printDezimal = true;

        loe.tafeltext.AddRange(G.tafeltext);
        loe.lehrertext.AddRange(G.lehrertext);
        loe.loesungsmenge = G.loesungsmenge;

        if (loe.loesungsmenge == 0)
        {
            // The explanation is appended to the last teacher sentence instead of being added as a
            // new entry, so no extra board entry is needed to keep the two lists paired.
            loe.lehrertext[loe.lehrertext.Count - 1] += " " + Es_gibt_keine_stat_proz_Verteilung;
            printDezimal = false;
            return loe;
        }

        // All columns of the limit matrix agree, so the first column is used, each entry taken
        // through copy(). Example: G.matrix [[0.6, 0.6], [0.4, 0.4]] gives v = (0.6, 0.4).
        Faktor[] v = new Faktor[G.matrix.Length];

        for (int i = 0; i < G.matrix.Length; i++)
        {
            v[i] = G.matrix[i][0].copy();
        }

        loe.tafeltext.Add("A^{500} = " + printMatrix(G.matrix) + "\n\n" + Die_stat_proz_Verteilung_ist + "\nv = " + printVektor(v));
        loe.lehrertext.Add(stat_proz_Verteilung_ablesen);

        loe.lsg = v;

        printDezimal = false;
        return loe;
    }

    /// <summary>
    /// Scales the stationary percentage distribution by a total count read from sammel.faktoren[0],
    /// reusing StationaereVerteilungProzent, and through it Grenzmatrix, for all the earlier steps.
    /// </summary>
    public static LASolver StationaereVerteilungGesamt(Sammelobjekt sammel)
    {
        Faktor[][] A = sammel.matrix;
        // The int cast truncates toward zero, so 99.9 becomes 99; faktoren needs at least one
        // entry.
        int Gesamt = (int)sammel.faktoren[0].toDezimal();

        printDezimal = true;

        LASolver loe = new LASolver();

        loe.tafeltext.Add(Berechne_stat_Verteilung + "\nA = " + printMatrix(A) + "\n" + Die_Gesamtanzahl_ist + "\n" + Gesamt);
        loe.lehrertext.Add(Berechne_als_Erstes_die_proz);

        LASolver P = StationaereVerteilungProzent(sammel);

        printDezimal = true;

        loe.lehrertext.AddRange(P.lehrertext);
        loe.tafeltext.AddRange(P.tafeltext);

        if (P.loesungsmenge == 0)
        {
            // The last board is repeated so that the added teacher sentence has a board entry of
            // its own and both lists stay the same length.
            loe.tafeltext.Add(loe.tafeltext[loe.tafeltext.Count - 1]);
            loe.lehrertext.Add(Da_es_keine);
            printDezimal = false;
            return loe;
        }

        loe.lehrertext.Add(stat_Verteilung_leicht_berechnen);

        Faktor[] stat = new Faktor[P.lsg.Length];

        // Each percentage is multiplied by the total, e.g. Gesamt 1000 and an entry 0.25 give 250.
        // The scaled vector appears only in the board text below.
        for (int i = 0; i < P.lsg.Length; i++)
        {
            stat[i] = P.lsg[i].mulReturn(Gesamt);
        }

        loe.tafeltext.Add(Die_stat_Verteilung_ist + "\n" + Gesamt + " \\cdot " + printVektor(P.lsg) + " = " + printVektor(stat));

        printDezimal = false;
        return loe;
    }

    /// <summary>
    /// One step of the chain: the product A·v is shown with decimals, computed through
    /// MatrixVektormulti and therefore in doubles.
    /// </summary>
    public static LASolver VerteilungNachEinerZeiteinheit(Sammelobjekt sammel)
    {
        Faktor[][] A = sammel.matrix;
        Faktor[] v = sammel.vektor;

        LASolver loe = new LASolver();

        printDezimal = true;

        loe.tafeltext.Add(Berechne_Verteilung + "\n" + Die_Startverteilung_und_Matrix_sind + "\nv = " + printVektor(v) + ", A = " + printMatrix(A));
        loe.lehrertext.Add(Mult_Matrix_und_Vektor);

        Faktor[] Mv = MatrixVektormulti(A, v);
        loe.tafeltext.Add(Die_Verteilung_ist + "\n\nA \\cdot v = " + printMatrix(A) + " \\cdot " + printVektor(v) + " = " + printVektor(Mv));
        loe.lehrertext.Add(Die_Verteilung_leicht_berechnen);

        printDezimal = false;
        return loe;
    }

    /// <summary>
    /// Raises A to the power zeit by repeated Matrixmulti and applies it to the start vector. The
    /// texts here are built locally in German or English because they embed zeit.
    /// </summary>
    public static LASolver VerteilungNachNZeiteinheiten(Sammelobjekt sammel)
    {
        Faktor[][] A = sammel.matrix;
        Faktor[] v = sammel.vektor;
        // Same truncating cast as for the total count; faktoren[0] holds the number of steps.
        int zeit = (int)sammel.faktoren[0].toDezimal();

        string textTafel = "Berechne die Verteilung nach " + zeit + " Zeiteinheiten.";
        string textLehrer = "Berechne die " + zeit + "te Potenz von A.";
        string textTafel2 = "Die Verteilung nach " + zeit + " Zeiteinheiten ist";
        string textLehrer2 = "Die Verteilung nach " + zeit + " Zeiteinheiten lässt sich nun leicht ausrechnen.";
        // Uses the same language test as SetSprache, so these local texts match the language of
        // the shared fields.
        if (!Application.systemLanguage.ToString().Equals("German"))
        {
            textTafel = "Calculate the distribution after " + zeit + " time units.";
            textLehrer = "Calculate the " + zeit + "th power of A.";
            textTafel2 = "The distribution after " + zeit + " time units. is";
            textLehrer2 = "The distribution after " + zeit + " time units can now be easily calculated.";
        }

        LASolver loe = new LASolver();

        printDezimal = true;

        // G starts as a copy of A and is multiplied by A zeit−1 times, so zeit = 3 gives A·A·A.
        // For zeit of 1 or less the loop does not run and G equals A.
        Faktor[][] G = copyMatrix(A);
        for(int i = 1; i < zeit; i++)
        {
            G = Matrixmulti(G, A);
        }

        loe.tafeltext.Add(textTafel + "\n" + Die_Startverteilung_und_Matrix_sind + "\nv = " + printVektor(v) + ", A = " + printMatrix(A) + "\n\nA^" + zeit + " = " + printMatrix(G));
        loe.lehrertext.Add(textLehrer);

        Faktor[] Gv = MatrixVektormulti(G, v);
        loe.tafeltext.Add(textTafel2 + "\n\nA^" + zeit + " \\cdot v = " + printMatrix(G) + " \\cdot " + printVektor(v) + " = " + printVektor(Gv));
        loe.lehrertext.Add(textLehrer2);

        printDezimal = false;
        return loe;
    }

    /// <summary>
    /// Steps one time unit back by computing A^{-1} with Inverse and multiplying it with v.
    /// Inverse's steps are spliced in and print as exact fractions, since Inverse turns
    /// printDezimal off.
    /// </summary>
    public static LASolver VorherigeVerteilung(Sammelobjekt sammel)
    {
        Faktor[][] A = sammel.matrix;
        Faktor[] v = sammel.vektor;

        printDezimal = true;

        LASolver loe = new LASolver();

        loe.tafeltext.Add(Berechne_vorherige + "\nv = " + printVektor(v) + "\n" + Die_Ubergangsmatrix_ist + "\nA = " + printMatrix(A));
        loe.lehrertext.Add(Als_erstes_Inverse);

        LASolver I = LASolver.Inverse(sammel);

        // Inverse switched the shared flag off, so it is turned on again for the final decimal
        // output.
        printDezimal = true;

        loe.lehrertext.AddRange(I.lehrertext);
        loe.tafeltext.AddRange(I.tafeltext);

        // Inverse signals a singular A with a null matrix; no product is formed then. A non-square
        // A makes Inverse throw instead.
        if (I.matrix == null)
        {
            loe.tafeltext.Add(Inverse_von_A_existiert_nicht);
            loe.lehrertext.Add(Inverse_von_A_existiert_nicht2);
            printDezimal = false;
            return loe;
        }

        Faktor[] Iv = MatrixVektormulti(I.matrix, v);
        loe.tafeltext.Add(Die_vorherige_Verteilung_ist + "\n\nA^{-1}\\cdot v = " + printMatrix(I.matrix) + " \\cdot " + printVektor(v) + " = " + printVektor(Iv));
        loe.lehrertext.Add(Mithilfe_der_Inversen);

        printDezimal = false;
        return loe;
    }

    /// <summary>
    /// Shows each row of A, then builds M^T by writing row j of A as column j of the result. Every
    /// row is assumed to have A[0].Length entries; the transposed matrix appears only in the board
    /// text.
    /// </summary>
    public static LASolver Transponieren(Sammelobjekt sammel)
    {
        Faktor[][] A = sammel.matrix;

        LASolver loe = new LASolver();

        string zeilen = Die_Zeilen_sind;
        for(int i = 0; i < A.Length; i++)
        {
            zeilen += "\n" + printZeile(A[i]);
        }
        loe.tafeltext.Add(Transponiere + "\nM = " + printMatrix(A) + "\n\n" + zeilen);
        loe.lehrertext.Add(Betrachte_Zeilen);

        // An r×c matrix gives a c×r result, e.g. a 2×3 matrix gives 3 rows of 2 entries with
        // MT[i][j] = A[j][i].
        Faktor[][] MT = new Faktor[A[0].Length][];

        for(int i = 0; i < A[0].Length; i++)
        {
            MT[i] = new Faktor[A.Length];
            for(int j = 0; j < A.Length; j++)
            {
                MT[i][j] = A[j][i];
            }
        }
        loe.lehrertext.Add(Schreibe_als_Spalte);

        loe.tafeltext.Add(zeilen + "\n\nM^T = " + printMatrix(MT));

        return loe;
    }

    /**
     * @param sammel Sammelobjekt mit quadratischer Matrix
     * @return matrix:Ergebnis, loesungsmenge:exakte Loesung, lsg:nicht genutzt, Solver: fertig
     */
    public static LASolver Inverse(Sammelobjekt sammel)
    {
        // Gauss–Jordan inversion on the augmented matrix [A | I]. sammel.matrix is only read here;
        // all row operations happen on the copy M1.
        Faktor[][] M = sammel.matrix;

        //aufschreiben
        printDezimal = false;

        // Only the first row's length is compared with the row count, so len is the size of the
        // square matrix.
        if (M.Length != M[0].Length)
        {
            throw new System.Exception("Keine quadratische Matrix.");
        }

        int len = M[0].Length;

        // M1 is the len×2len augmented matrix: each row is a copy of A's row followed by the
        // matching identity row. Example: A = [[2,1],[1,1]] gives rows [2,1,1,0] and [1,1,0,1].
        // The copy keeps A unchanged, since the elimination below works in place.
        Faktor[][] M1 = new Faktor[len][];

        //Einheitsmatrix rechts anbinden
        for (int i = 0; i < len; i++)
        {
            Faktor[] zeiList = new Faktor[2 * len];

            //M abschreiben
            for (int j = 0; j < len; j++)
            {
                zeiList[j] = M[i][j].copy();
            }

            //Einheitsmatrix
            for (int j = 0; j < len; j++)
            {
                if (i == j)
                {
                    zeiList[j + len] = new Faktor(1);
                }
                else
                {
                    zeiList[j + len] = new Faktor(0);
                }
            }

            M1[i] = zeiList;
        }

        LASolver loe = new LASolver();

        loe.tafeltext.Add(Berechne_Inverse + "\nA = " + printMatrix(M) + "\n\nM = " + printMatrix(M1));
        loe.lehrertext.Add(Bringe_zuerst_in_rZSF);

        // ReduzierteZeilenStufenForm passes the same M1 array down to GleichungssystemSolver,
        // which swaps and subtracts rows in it, and then replaces scaled rows in that array. After
        // this call M1 itself holds the reduced form, which the checks below read directly.
        LASolver Mrzf = LASolver.ReduzierteZeilenStufenForm(new Sammelobjekt() { matrix=M1 });

        loe.matrix = Mrzf.matrix;
        loe.loesungsmenge = Mrzf.loesungsmenge;
        loe.lsg = Mrzf.lsg;
        // Drops the nested intro (first entry) and closing summary (last entry) from both lists;
        // this method shows its own intro and summary instead.
        Mrzf.tafeltext.RemoveAt(Mrzf.tafeltext.Count - 1);
        Mrzf.tafeltext.RemoveAt(0);
        Mrzf.lehrertext.RemoveAt(Mrzf.lehrertext.Count - 1);
        Mrzf.lehrertext.RemoveAt(0);
        loe.tafeltext.AddRange(Mrzf.tafeltext);
        loe.lehrertext.AddRange(Mrzf.lehrertext);

        // After the reduction the leading entries have been scaled to 1. A zero on the diagonal of
        // the left half marks a column without pivot, so A is not invertible.
        bool alldiag = true;

        for (int i = 0; i < len; i++)
        {
            if (M1[i][i].gleichNull())
            {
                alldiag = false;
                break;
            }
        }

        loe.tafeltext.Add(Die_rZSF_ist + "\n\nM = " + printMatrix(M1));

        if (!alldiag)
        {
            loe.lehrertext.Add(nicht_invertierbar);
            loe.tafeltext[loe.tafeltext.Count - 1] += "\n\n" + Die_Inverse_existiert_nicht;
            // Null matrix is the signal for "no inverse" that VorherigeVerteilung tests.
            loe.matrix = null;
            return loe;
        }

        loe.lehrertext.Add(weiter_Gauss_anwenden);
        string textTafel = string.Empty;

        //Gauss bis identitaet
        for (int i = len - 1; i > 0; i--)
        {
            // Clears column i above the diagonal, working upward from the last column. Row i has a
            // 1 on the diagonal and zeros to its left, so subtracting M1[j][i] times row i zeroes
            // M1[j][i] without disturbing columns already cleared. Example: rows [1,3|a,b] and
            // [0,1|c,d] with i=1, j=0 use factor 3 and give [1,0|a−3c, b−3d].
            for (int j = i - 1; j >= 0; j--)
            {
                //M1[j][i] = 0
                textTafel = "M = " + printMatrix(M1) + alt + "\n\n";

                //faktor ausrechnen
                Faktor M1ji = M1[j][i].copy();
                

                //alle 0
                if (M1ji.gleichNull())
                {
                    // An entry that is already zero needs no step, so no board or teacher text is
                    // added for it.
                    continue;
                }

                //multipliziere zeile mit
                Faktor[] M1i = copyZeile(M1[i]);

                // The scaled row is built on a copy, so row i itself stays unchanged for the later
                // j iterations and can still be printed beside the result.
                for (int k = 0; k < M1[i].Length; k++)
                {
                    M1i[k].mul(M1ji);
                }

                textTafel += printZeile(M1[i]) + " \\cdot " + M1ji.printLatex() + " = " + printZeile(M1i) + "\n\n";

                //dieses auf die andere
                //subrahieren
                for (int k = 0; k < M1[j].Length; k++)
                {
                    // Subtraction goes straight into M1[j], so the next snapshot of M shows the
                    // new row.
                    M1[j][k].sub(M1i[k]);
                }

                textTafel += ("M = " + printMatrix(M1) + neu);

                loe.tafeltext.Add(textTafel);
                // Row numbers are shown 1-based, matching the way matrix rows are counted on the
                // board.
                loe.lehrertext.Add(LASolver.Multipliziere_Zeile + (i + 1) + LASolver._mit_ + M1ji.printNoLatex() + LASolver.und_subtrahiere_sie_von_Zeile + (j + 1) + ".");
            }
        }

        //identitaet rausschreiben
        Faktor[][] iMatrix = new Faktor[len][];

        // The right half of M1 is now A^{-1}: column j + len of row i gives entry (i, j). Example:
        // for A = [[2,1],[1,1]], M1 ends as [[1,0,1,−1],[0,1,−1,2]], so A^{-1} = [[1,−1],[−1,2]].
        for (int i = 0; i < len; i++)
        {
            Faktor[] iMzeile = new Faktor[len];
            for (int j = 0; j < len; j++)
            {
                iMzeile[j] = M1[i][j + len];
            }
            iMatrix[i] = iMzeile;
        }
        loe.matrix = iMatrix;

        loe.tafeltext.Add("M = " + printMatrix(M1) + "\n" + Die_gesuchte_Inverse_ist + "\nA^{-1} = " + printMatrix(iMatrix));
        loe.lehrertext.Add(Die_Inverse_von_A);
        return loe;
    }

    /**
     * @param sammel Sammelobjekt mit Matrix
     * @return matrix: Reduzierte Zeilenstufenform; solver: fertig
     */
    public static LASolver ReduzierteZeilenStufenForm(Sammelobjekt sammel)
    {
        // Takes the row echelon form from ZeilenStufenForm and divides each nonzero row by its
        // leading entry, recording a step for each row that needs it. Entries above the leading
        // ones are left as they are; Inverse clears them in its own loop. loe.matrix is the array
        // passed in through sammel, so the caller's matrix ends in this form.
        Faktor[][] M = sammel.matrix;

        LASolver loe = new LASolver();

        loe.tafeltext.Add(Bringe_folgende_Matrix_in_rZSF + "\n\nM = " + printMatrix(M));
        loe.lehrertext.Add(Bringe_zuerst_in_ZSF);

        LASolver MZSF = LASolver.ZeilenStufenForm(sammel);
        loe.matrix = MZSF.matrix;
        loe.loesungsmenge = MZSF.loesungsmenge;
        loe.lsg = MZSF.lsg;
        // Drops ZeilenStufenForm's intro and its closing result summary; the replacement texts are
        // added right after the splice.
        MZSF.tafeltext.RemoveAt(MZSF.tafeltext.Count - 1);
        MZSF.tafeltext.RemoveAt(0);
        MZSF.lehrertext.RemoveAt(MZSF.lehrertext.Count - 1);
        MZSF.lehrertext.RemoveAt(0);
        loe.tafeltext.AddRange(MZSF.tafeltext);
        loe.lehrertext.AddRange(MZSF.lehrertext);

        loe.lehrertext.Add(Jetzt_in_rZSF_bringen);
        loe.tafeltext.Add(Die_ZSF_ist + "\n\nM = " + printMatrix(loe.matrix));

        for (int i = 0; i < loe.matrix.Length; i++)
        {
            // k becomes the column of the row's first nonzero entry, or stays −1 when the row is
            // all zeros.
            int k = -1;

            for (int j = 0; j < loe.matrix[i].Length; j++)
            {
                if (!loe.matrix[i][j].gleichNull())
                {
                    k = j;
                    break;
                }
            }

            // Scaling stops at the first all-zero row; rows after it are not examined.
            if (k == -1)
            {
                break;
            }

            string textTafel = "M = " + printMatrix(loe.matrix) + alt + "\n\n";

            // div is 1 divided by the leading entry. Example: a leading 4 gives 1/4, and the row
            // [4, 2, 8] becomes [1, 1/2, 2].
            Faktor div = new Faktor(1);
            div.div(loe.matrix[i][k]);

            // A leading entry of 1 needs no scaling, so no step is recorded for that row.
            if (div.gleichEins())
            {
                continue;
            }

            // Scaling a copy lets the board show the old row beside the new one before the row in
            // the matrix is replaced.
            Faktor[] M1i = copyZeile(loe.matrix[i]);

            for (int j = 0; j < loe.matrix[i].Length; j++)
            {
                M1i[j].mul(div);
            }

            textTafel += printZeile(loe.matrix[i]) + " \\cdot " + div.printLatex() + " = " + printZeile(M1i) + "\n\n";

            loe.matrix[i] = M1i;

            textTafel += "M = " + printMatrix(loe.matrix) + neu;
            loe.lehrertext.Add(Multipliziere_Zeile + (i + 1) + _mit_ + div.printNoLatex() + ".");

            loe.tafeltext.Add(textTafel);
        }

        loe.tafeltext.Add(Das_Ergebnis_ist + "\n\nM = " + printMatrix(loe.matrix));
        loe.lehrertext.Add(Nun_liegt_M_in_rZSF_vor);

        return loe;
    }

    /**
     * @param sammel Sammelobjekt mit Matrix
     * @return matrix: zeilenstufenform, Solver: fertig, loesunsgmenge: exakte lsg, lsg: nicht benutzt
     */
    public static LASolver ZeilenStufenForm(Sammelobjekt sammel)
    {
        // Runs the full GleichungssystemSolver and keeps only its elimination steps. The texts
        // from the rewrite-as-equations sentence onward are cut, as is the nested intro. matrix,
        // loesungsmenge and lsg are taken over from that solve.
        Faktor[][] M = sammel.matrix;

        LASolver loe = new LASolver();

        loe.tafeltext.Add(Bringe_folgende_Matrix_in_ZSF + "\n\nM = " + printMatrix(M));
        loe.lehrertext.Add(Wir_verwenden_den_Gauss_Algo);

        LASolver Mgls = LASolver.GleichungssystemSolver(sammel);
        loe.matrix = Mgls.matrix;
        loe.loesungsmenge = Mgls.loesungsmenge;
        loe.lsg = Mgls.lsg;

        // pos defaults to the last index. GleichungssystemSolver adds the marker sentence before
        // both of its returns, so the search finds it.
        int pos = Mgls.lehrertext.Count - 1;

        for (int i = 0; i < (Mgls.lehrertext.Count); i++)
        {
            if (Mgls.lehrertext[i].Contains(LASolver.Jetzt_Matrix_in_GLS_umschreiben))
            {
                pos = i;
                break;
            }
        }

        //stringliste abschneiden
        for (int i = Mgls.lehrertext.Count - 1; i >= pos; i--)
        {
            // Each pass removes one entry from the end of both lists, Count − pos passes in all,
            // which relies on the lists having equal length. Example: 7 teacher entries with the
            // marker at index 4 lose entries 6, 5 and 4; dropping the intro then leaves 3
            // elimination steps.
            Mgls.lehrertext.RemoveAt(Mgls.lehrertext.Count - 1);
            Mgls.tafeltext.RemoveAt(Mgls.tafeltext.Count - 1);
        }
        Mgls.lehrertext.RemoveAt(0);
        Mgls.tafeltext.RemoveAt(0);

        loe.lehrertext.AddRange(Mgls.lehrertext);
        loe.tafeltext.AddRange(Mgls.tafeltext);

        loe.tafeltext.Add(Das_Ergebnis_ist + "\n\nM = " + printMatrix(loe.matrix));
        loe.lehrertext.Add(Nun_liegt_M_in_ZSF_vor);

        return loe;
    }

    /**
     * @param sammel Sammelobjekt mit Matrix
     * @return matrix: zeilenstufenform, Solver: fertig, loesunsgmenge: exakte lsg, lsg: wenn vorhanden
     */
    public static LASolver GleichungssystemSolver(Sammelobjekt sammel)
    {
        // Gaussian elimination to row echelon form, followed by a solvability check and
        // back-substitution. The last column holds the right-hand sides and every other column is
        // one variable. M is sammel.matrix itself, so the caller's array has its rows swapped and
        // reduced in place.
        Faktor[][] M = sammel.matrix;

        LASolver loe = new LASolver();

        // A unique solution is assumed until a contradictory row (0) or a free variable (2) is
        // found.
        loe.loesungsmenge = 1;

        //matrix schreiben
        string textTafel = Loese_das_LGS + "\n\\matrix{";
        // Board text of the system: each row becomes "&a \cdot x_1&+&b \cdot x_2&=&c" with a, b, c
        // as printLatex gives them, and rows are separated by "|".
        for (int i = 0; i < M.Length; i++)
        {
            for (int j = 0; j < M[i].Length; j++)
            {
                textTafel += "&" + M[i][j].printLatex();
                if (j < M[i].Length - 2)
                {
                    textTafel += " \\cdot x_" + (j + 1) + "&+";
                }
                else if (j == (M[i].Length - 2))
                {
                    textTafel += " \\cdot x_" + (j + 1) + "&=";
                }
            }
            if (i < (M.Length - 1))
            {
                textTafel += "|";
            }
        }
        textTafel += "}\n\nM = " + printMatrix(M);
        loe.tafeltext.Add(textTafel);
        loe.lehrertext.Add(Schreibe_das_LGS);

        //durchlaufe die spalten
        //mache 0 unter diagonale
        int fehler = 0;     //anzahl der durchgefallenen iterierungen
        // i1 = i − fehler is the row that receives the pivot for column i. fehler counts the
        // columns skipped so far for having no nonzero entry at or below that row. Example: if
        // column 0 is all zero, fehler becomes 1 and column 1 uses row 0.
        int i1;
        textTafel = string.Empty;
        // Snapshot of M labelled "old"; a row swap shows it as the before-image.
        textTafel = "M = " + printMatrix(M) + alt + "\n\n";
        // Only the coefficient columns are scanned; the right-hand side column never becomes a
        // pivot column.
        for (int i = 0; i < M[0].Length - 1; i++)
        {
            i1 = i - fehler;
            // There are more pivot columns than rows, so the echelon form is complete.
            if (i1 >= M.Length)
            {
                break;
            }
            // The pivot test compares the decimal value exactly with 0; a zero pivot triggers a
            // search below for a row to swap in.
            if (M[i1][i].toDezimal() == 0)
            {
                //suche nach einer zeile unter der man tauschen kann
                bool getauscht = false;

                for (int j = i1 + 1; j < M.Length; j++)
                {
                    if (M[j][i].toDezimal() != 0)
                    {
                        // Both rows are copied and swapped, so the board snapshot added next shows
                        // M after the exchange.
                        Faktor[] z1 = copyZeile(M[i1]);
                        Faktor[] z2 = copyZeile(M[j]);
                        M[i1] = z2;
                        M[j] = z1;

                        loe.lehrertext.Add(Tausche_die_Zeilen + (i1 + 1) + _und_ + (j + 1) + ".");
                        loe.tafeltext.Add(textTafel + "M = " + printMatrix(M) + neu);
                        getauscht = true;
                        break;
                    }
                }

                // No row at or below i1 has a nonzero entry in this column, so it is skipped and
                // row i1 waits for the next column.
                if (!getauscht)
                {
                    //spalte hat nur nullen, kann geskippt werden
                    fehler++;
                    getauscht = false;
                    continue;
                }
            }

            // Eliminates from the bottom row up to the row just below the pivot. Rows already
            // holding 0 in column i are skipped without a step.
            for (int j = M.Length - 1; j > i1; j--)
            {
                if (M[j][i].gleichNull())
                {
                    continue;
                }

                //multipliziert
                textTafel = "M = " + printMatrix(M) + alt + "\n\n";

                // The factor is entry divided by pivot. Example: pivot 2 and entry 6 give 3, and
                // row j minus 3 times the pivot row has 0 in column i.
                Faktor faFaktor = M[j][i].copy();
                faFaktor.div(M[i1][i]);
                Faktor[] M1i = copyZeile(M[i1]);

                for (int k = 0; k < M[i1].Length; k++)
                {
                    M1i[k].mul(faFaktor);
                }

                textTafel += printZeile(M[i1]) + " \\cdot " + faFaktor.printLatex() + " = " + printZeile(M1i) + "\n\n";

                //subtrahiert
                for (int k = 0; k < M[j].Length; k++)
                {
                    M[j][k].sub(M1i[k]);
                }

                textTafel += "M = " + printMatrix(M) + neu;

                loe.tafeltext.Add(textTafel);
                loe.lehrertext.Add(LASolver.Multipliziere_Zeile + (i1 + 1) + LASolver._mit_ + faFaktor.printNoLatex() + LASolver.und_subtrahiere_sie_von_Zeile + (j + 1) + ".");

                textTafel = "M = " + printMatrix(M) + alt + "\n\n";
            }
        }

        // loe.matrix refers to the same array as sammel.matrix, now in row echelon form.
        loe.matrix = M;

        textTafel = "M = " + printMatrix(M) + "\n\n";
        textTafel += "\\matrix{";
        for (int i = 0; i < M.Length; i++)
        {
            for (int j = 0; j < M[i].Length; j++)
            {
                textTafel += "&" + M[i][j].printLatex();
                if (j < M[i].Length - 2)
                {
                    textTafel += " \\cdot x_" + (j + 1) + "&+";
                }
                else if (j == M[i].Length - 2)
                {
                    textTafel += " \\cdot x_" + (j + 1) + "&=";
                }
            }
            if (i < (M.Length - 1))
            {
                textTafel += "|";
            }
        }
        textTafel += "}";
        loe.tafeltext.Add(textTafel);
        // ZeilenStufenForm searches for this exact sentence to cut its text lists, so it has to be
        // added before any of the returns below.
        loe.lehrertext.Add(Jetzt_Matrix_in_GLS_umschreiben);

        //durchlaufe die zeilen
        //substituiere die werte von den variablen rückwerts (zeilenweise)
        //überprüfe, ob es eine lösung gibt
        int controll = 0;
        // One value per variable: the column count minus the right-hand side column.
        Faktor[] XN = new Faktor[M[0].Length - 1];

        //ueberpruefe, ob es ueberhaupt eine lsg gibt, wenn ja, dann in welcher eindeutigkeit (unendlich, keine, eindeutig)
        for (int i = M.Length - 1; i >= 0; i--)  //MZSF.length-1=hoechste zeilenpos, M[0].length-1=Konstantenwerte
        {
            //prueft, ob zeile komplett nullen vorweist
            bool znull = true;

            for (int j = 0; j < M[i].Length - 1; j++)
            {
                if (!M[i][j].gleichNull())
                {
                    znull = false;
                }
            }

            // A row whose coefficients are all zero is either 0 = 0, which is counted and
            // otherwise ignored, or 0 = c with c nonzero. The second case is a contradiction: the
            // solve ends with loesungsmenge 0 and lsg still null.
            if (znull)
            {
                if (M[i][M[i].Length - 1].gleichNull())
                {
                    //hoechste zeile zu 0
                    controll++;
                }
                else
                {
                    //keine loesung
                    loe.lehrertext.Add(Das_LGS_hat_keine_Lsg);
                    loe.loesungsmenge = 0;
                    string cTxt = "\\matrix{";

                    for (int j = 0; j < M[i].Length; j++)
                    {
                        cTxt += "&" + M[i][j].printLatex();
                        if (j < M[i].Length - 2)
                        {
                            cTxt += " \\cdot x_" + (j + 1) + "&+";
                        }
                        else if (j == (M[i].Length - 2))
                        {
                            cTxt += " \\cdot x_" + (j + 1) + "&=";
                        }
                    }
                    cTxt += "}";
                    loe.tafeltext.Add(cTxt + "\n\n" + Diese_Gleichung_keine_Lsg);

                    return loe;
                }
            }
        }

        // XN starts at zero, so variables without a pivot row enter the substitution below as 0,
        // matching the "select x = 0" lines added afterwards.
        for (int i = 0; i < XN.Length; i++)
        {
            XN[i] = new Faktor(0);
        }

        // Collects the variables fixed by a pivot row; every other variable is free.
        List<int> besetzt = new List<int>();

        // Rows are processed bottom-up so that all variables after a row's pivot already have
        // values when that row is solved.
        for (int i = M.Length - 1; i >= 0; i--) //zeilenanzahl zeilenstufenform = bestaetigte loesungsmenge
        {
            for (int j = 0; j < M[i].Length - 1; j++)
            {
                if (!M[i][j].gleichNull())
                {
                    string tafelZeile = M[i][j].printLatex() + " \\cdot x_" + (j + 1);
                    string textLehrer = Wir_koennen_bereits_bekannte + (i + 1) + einsetzen_und_aufloesen;

                    // tVar becomes the right-hand side minus the known terms after the pivot.
                    // Example: row [0, 2, 4 | 10] with x_3 = 1 gives tVar = 10 − 4·1 = 6, and the
                    // division below gives x_2 = 6 / 2 = 3.
                    Faktor tVar = M[i][M[i].Length - 1].copy();

                    //add tVar and var
                    for (int k = j + 1; k < M[i].Length - 1; k++)
                    {
                        //tVar
                        tVar.sub(M[i][k].mulReturn(XN[k]));

                        //var
                        tafelZeile += " + " + M[i][k].printLatex() + " \\cdot " + XN[k].printLatex();
                    }
                    tafelZeile += " = " + M[i][M[i].Length - 1].printLatex() + "\n\\Leftrightarrow ";

                    // The "+" test detects whether the loop above appended any known terms.
                    // Without them, the substitution line is dropped and the teacher text says the
                    // equation can be solved directly.
                    if (!tafelZeile.Contains("+"))
                    {
                        //keine singulären Werte hinten dran pappen
                        tafelZeile = string.Empty;
                        textLehrer = In_Gleichung_ + (i + 1) + koennen_wir_leicht_aufloesen;
                    }

                    //finalisierung
                    tafelZeile += M[i][j].printLatex() + " \\cdot x_" + (j + 1) + " = " + tVar.printLatex();

                    //aufloesen
                    tVar.div(M[i][j]);

                    //finalisierung2
                    tafelZeile += "\n\\Leftrightarrow x_" + (j + 1) + " = " + tVar.printLatex();

                    XN[j] = tVar.copy();
                    besetzt.Add(j); //um zu überprüfen, ob es eine unendlich große lö. gibt
                    loe.tafeltext.Add(tafelZeile);
                    loe.lehrertext.Add(textLehrer);

                    // Only the first nonzero entry of a row is its pivot; the remaining entries
                    // were used as known terms.
                    break;  //nächste Zeile kann nur eine Variable enthalten
                }
            }
        }

        // Gets one "select x_k = 0" line for each variable that received no pivot row.
        string freeWahl = string.Empty;

        //finde freie Variablen
        for (int i = 0; i < (M[0].Length - 1); i++)
        {
            bool notInList = true;
            if (besetzt.Contains(i))
            {
                notInList = false;
            }
            if (notInList)
            {
                freeWahl += Waehle + " x_" + (i + 1) + " = 0\n";
            }
        }
        //ist mehr als nur "\n"
        if (freeWahl.Length > 2)
        {
            // Any free variable adds a line far longer than two characters, so this branch runs
            // when at least one exists and marks the system as having free choices.
            loe.tafeltext.Add(freeWahl);
            loe.lehrertext.Add(restlichen_Variablen_koennen_frei);
            loe.loesungsmenge = 2;
        }

        // The particular solution, with free variables set to 0.
        loe.lsg = XN;
        return loe;
    }

    /// <summary>
    /// New row arrays with every entry taken through copy(); each row keeps its own length.
    /// </summary>
    private static Faktor[][] copyMatrix(Faktor[][] M)
    {
        Faktor[][] copy = new Faktor[M.Length][];

        for (int i = 0; i < M.Length; i++)
        {
            copy[i] = new Faktor[M[i].Length];
            for (int j = 0; j < M[i].Length; j++)
            {
                copy[i][j] = M[i][j].copy();
            }
        }
        return copy;
    }
    /// <summary>
    /// Used before a row is scaled or swapped, so the elimination steps can change the copy while
    /// the source row is still printed as the old state.
    /// </summary>
    private static Faktor[] copyZeile(Faktor[] zeile)
    {
        Faktor[] copy = new Faktor[zeile.Length];

        for (int i = 0; i < zeile.Length; i++)
        {
            copy[i] = zeile[i].copy();
        }
        return copy;
    }

    /// <summary>
    /// Example: n = 3 gives "(\matrix{x_1|x_2|x_3})"; n below 1 gives "(\matrix{})".
    /// </summary>
    private static string printXvektor(int n)
    {
        string txt = "(\\matrix{";

        for (int i = 1; i <= n; i++)
        {
            txt += "x_" + i;
            if (i < n)
            {
                txt += "|";
            }
        }
        txt += "})";
        return txt;
    }

    /// <summary>
    /// Entries are separated by spaces inside one matrix row. Example in decimal mode: [1, 2]
    /// prints "(\matrix{ 1 2 })".
    /// </summary>
    private static string printZeile(Faktor[] Z)
    {
        string txt = "(\\matrix{ ";

        for (int i = 0; i < Z.Length; i++)
        {
            if (printDezimal)
            {
                txt += System.Math.Round(Z[i].toDezimal(), 4) + " ";
            }
            else
            {
                txt += Z[i].printLatex() + " ";
            }
        }

        txt += "})";
        return txt;
    }

    /// <summary>
    /// Entries are separated by "|", one per matrix row, so the vector prints as a column. Example
    /// in decimal mode: [1, 2, 3] gives "(\matrix{1|2|3})". The last entry is written outside the
    /// loop, so an empty array throws on that index.
    /// </summary>
    private static string printVektor(Faktor[] v)
    {
        string txt = "(\\matrix{";

        for (int i = 0; i < v.Length - 1; i++)
        {
            if (printDezimal)
            {
                txt += System.Math.Round(v[i].toDezimal(), 4) + "|";
            }
            else
            {
                txt += v[i].printLatex() + "|";
            }
        }
        if (printDezimal)
        {
            txt += System.Math.Round(v[v.Length - 1].toDezimal(), 4) + "})";
        }
        else
        {
            txt += v[v.Length - 1].printLatex() + "})";
        }

        return txt;
    }

    /// <summary>
    /// "&amp;" separates entries and "|" separates rows. Example in decimal mode: [[1,2],[3,4]]
    /// gives "(\matrix{1&amp;2|3&amp;4})".
    /// </summary>
    public static string printMatrix(Faktor[][] M)
    {
        string txt = "(\\matrix{";

        for (int i = 0; i < M.Length; i++)
        {
            for (int j = 0; j < M[i].Length; j++)
            {
                if (printDezimal)
                {
                    txt += System.Math.Round(M[i][j].toDezimal(), 4);
                }
                else
                {
                    txt += M[i][j].printLatex();
                }

                if (j < M[i].Length - 1)
                {
                    txt += "&";
                }
            }
            if (i < M.Length - 1)
            {
                txt += "|";
            }
        }
        txt += "})";

        return txt;
    }

    /// <summary>
    /// Wraps v as an n×1 matrix, multiplies through Matrixmulti, so in doubles, and unwraps the
    /// single result column. v's length must equal M's column count or Matrixmulti throws.
    /// </summary>
    private static Faktor[] MatrixVektormulti(Faktor[][] M, Faktor[] v)
    {
        Faktor[][] v2 = new Faktor[v.Length][];
        for (int i = 0; i < v.Length; i++)
        {
            v2[i] = new Faktor[1];
            v2[i][0] = v[i];
        }
        Faktor[][] E = Matrixmulti(M, v2);

        Faktor[] E2 = new Faktor[E.Length];
        for (int i = 0; i < E.Length; i++)
        {
            E2[i] = E[i][0];
        }
        return E2;
    }

    /// <summary>
    /// Computes the n-th power of a square matrix in double arithmetic. It throws for n &lt; 1, for
    /// a matrix without rows and for a non-square matrix.
    /// </summary>
    private static Faktor[][] MatrixExpo(Faktor[][] M, int n)
    {
        if (n < 1)
        {
            throw new System.Exception("n < 1");
        }
        if (M.Length == 0 || M.Length == 0)
        {
            throw new System.Exception("0-dim Matrix");
        }
        if (M[0].Length != M.Length)
        {
            throw new System.Exception("Dimensionsfick");
        }

        // M1 keeps the original matrix for every multiplication, while M2 carries the running
        // power.
        double[][] M1 = new double[M.Length][];
        double[][] M2 = new double[M.Length][];

        //alle brüche in dezimalzahlen umwandeln
        for (int i = 0; i < M.Length; i++)
        {
            M1[i] = new double[M[i].Length];
            for (int j = 0; j < M[i].Length; j++)
            {
                M1[i][j] = M[i][j].toDezimal();
            }
        }
        for (int i = 0; i < M.Length; i++)
        {
            M2[i] = new double[M[i].Length];
            for (int j = 0; j < M[i].Length; j++)
            {
                M2[i][j] = M[i][j].toDezimal();
            }
        }

        double addition = 0;

        double[][] erg = new double[M1.Length][];
        // Each pass computes erg = M1·M2 and copies it into M2, so after pass e M2 holds M^(e+1).
        // With n = 500 there are 499 passes, and erg ends as M^500.
        for (int e = 1; e < n; e++)
        {
            // Zeilen in M1
            for (int i = 0; i < erg.Length; i++)
            {
                erg[i] = new double[M2[0].Length];

                //Reihe für Reihe in M2
                for (int j = 0; j < erg[i].Length; j++)
                {
                    //Elemente multiplizieren und addieren
                    addition = 0;
                    for (int k = 0; k < M1[i].Length; k++)
                    {
                        addition += M1[i][k] * M2[k][j];
                    }
                    erg[i][j] = addition;
                }
            }

            //erstelle neue M2
            for (int i = 0; i < erg.Length; i++)
            {
                // Copying entry by entry keeps M2 separate from erg. erg's rows are replaced in
                // the next pass while M2 is still being read, so sharing the arrays would mix old
                // and new values.
                for (int j = 0; j < erg[i].Length; j++)
                {
                    M2[i][j] = erg[i][j];
                }
            }
        }

        Faktor[][] fakErg = new Faktor[erg.Length][];

        //erstelle Faktorenmatrix
        for (int i = 0; i < erg.Length; i++)
        {
            fakErg[i] = new Faktor[erg[i].Length];
            for (int j = 0; j < erg[i].Length; j++)
            {
                // Each double goes back into a Faktor through the (value, 1d) constructor.
                fakErg[i][j] = new Faktor(erg[i][j], 1d);
            }
        }

        return fakErg;
    }

    /// <summary>
    /// Multiplies two matrices in double arithmetic. The result has M1.Length rows and M2[0].Length
    /// columns, e.g. 2×3 times 3×1 gives 2×1. Empty inputs or a mismatched inner dimension throw.
    /// </summary>
    private static Faktor[][] Matrixmulti(Faktor[][] M1, Faktor[][] M2)
    {
        //Erstmal wandeln wir die Faktoren in Dezimalzahlen um
        if (M1.Length == 0 || M2.Length == 0)
        {
            throw new System.Exception("0-dim Matrix");
        }
        if (M1[0].Length != M2.Length)
        {
            throw new System.Exception("Dimensionsfick");
        }

        double[][] A1 = new double[M1.Length][];
        double[][] A2 = new double[M2.Length][];

        //alle brüche in dezimalzahlen umwandeln
        for (int i = 0; i < M1.Length; i++)
        {
            A1[i] = new double[M1[i].Length];
            for (int j = 0; j < M1[i].Length; j++)
            {
                A1[i][j] = M1[i][j].toDezimal();
            }
        }
        for (int i = 0; i < M2.Length; i++)
        {
            A2[i] = new double[M2[i].Length];
            for (int j = 0; j < M2[i].Length; j++)
            {
                A2[i][j] = M2[i][j].toDezimal();
            }
        }

        double addition = 0;

        double[][] erg = new double[A1.Length][];

        // Zeilen in M1
        for (int i = 0; i < erg.Length; i++)
        {
            // The column count is read from the first row of M2, so all rows of M2 are assumed to
            // have that length.
            erg[i] = new double[A2[0].Length];

            //Reihe für Reihe in M2
            for (int j = 0; j < erg[i].Length; j++)
            {
                //Elemente multiplizieren und addieren
                addition = 0;
                for (int k = 0; k < A1[i].Length; k++)
                {
                    addition += A1[i][k] * A2[k][j];
                }
                erg[i][j] = addition;
            }
        }

        Faktor[][] fakErg = new Faktor[erg.Length][];

        //erstelle Faktorenmatrix
        for (int i = 0; i < erg.Length; i++)
        {
            fakErg[i] = new Faktor[erg[i].Length];
            for (int j = 0; j < erg[i].Length; j++)
            {
                fakErg[i][j] = new Faktor(erg[i][j], 1d);
            }
        }

        return fakErg;
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Switches the shared text fields to English unless the system language is German. The German
    /// texts are never written back, so once switched the fields stay English for all later
    /// solvers.
    /// </summary>
    private static void SetSprache()
    {
        if(!Application.systemLanguage.ToString().Equals("German"))
        {
            SetEnglisch();
        }
    }

    /// <summary>
    /// Overwrites the static text fields with their English counterparts; the same fields are read
    /// by every solver method.
    /// </summary>
    private static void SetEnglisch()
    {
        Loese_das_LGS = "Solve the system of equations";
        Schreibe_das_LGS = "We rewrite the system of equations into a matrix. Now the Gauss algorithm can be used.";
        neu = " (new)";
        alt = " (old)";
        Tausche_die_Zeilen = "Swap the rows ";
        Multipliziere_Zeile = "Multiply row ";
        _mit_ = " by ";
        _und_ = " and ";
        und_subtrahiere_sie_von_Zeile = " and subtract them from row ";
        Jetzt_Matrix_in_GLS_umschreiben = "Now we can rewrite the matrix into a system of equations.";
        Das_LGS_hat_keine_Lsg = "The system of equations has no solution.";
        Diese_Gleichung_keine_Lsg = "This equation has no solution.";
        Wir_koennen_bereits_bekannte = "We can insert already known values of variables into the equation ";
        einsetzen_und_aufloesen = " and resolve it to a new variable.";
        In_Gleichung_ = "In equation ";
        koennen_wir_leicht_aufloesen = " we can easily resolve to a variable.";
        restlichen_Variablen_koennen_frei = "The values for the remaining variables can be freely selected.";
        Waehle = "Select";
        Bringe_folgende_Matrix_in_ZSF = "Get the following matrix\nin row echelon form:";
        Wir_verwenden_den_Gauss_Algo = "We apply the Gauss algorithm.";
        Das_Ergebnis_ist = "The result is";
        Nun_liegt_M_in_ZSF_vor = "Now M is in row echelon form.";
        Bringe_folgende_Matrix_in_rZSF = "Put the following matrix\nin reduced row echelon form:";
        Bringe_zuerst_in_ZSF = "First of all, the matrix has to be brought into the row echelon form. For this we use the Gauss algorithm.";
        Die_ZSF_ist = "The row echelon form is";
        Jetzt_in_rZSF_bringen = "The matrix is now in row echelon form. Now we bring it in the reduced row echelon form.";
        Nun_liegt_M_in_rZSF_vor = "Now M is in reduced row echelon form.";
        Berechne_vorherige = "Calculate the previous distribution\nof the start distribution";
        Die_Ubergangsmatrix_ist = "The transition matrix is";
        Als_erstes_Inverse = "First, the inverse of A must be calculated.";
        Inverse_von_A_existiert_nicht = "A^{-1} does not exist.";
        Inverse_von_A_existiert_nicht2 = "The inverse of A does not exist. So you can't calculate the previous distribution.";
        Mithilfe_der_Inversen = "The inverse of A makes it easy to calculate the previous distribution.";
        Die_vorherige_Verteilung_ist = "The previous distribution is";
        Berechne_Grenze = "Calculate the boundary matrix\nof the transition matrix";
        Berechne_Potenz = "We calculate the 500th power of A.";
        Spalten_identisch = "The columns are all identical. So it's the boundary matrix.";
        Spalten_nicht_identisch = "The columns are not all identical. So A has no boundary matrix.";
        Berechne_prozentuale_stat_Verteilung = "Calculate the stationary, percentage\ndistribution to the transition matrix";
        Berechne_als_Erstes_Grenzmatrix = "First, the boundary matrix of A must be calculated.";
        Es_gibt_keine_stat_proz_Verteilung = "So there is no stationary, percentual distribution";
        Die_stat_proz_Verteilung_ist = "The stationary, percentual distribution is";
        stat_proz_Verteilung_ablesen = "The stationary, percentual distribution is the first column of the boundary matrix.";
        Berechne_stat_Verteilung = "Calculate the stationary\ndistribution to the transition matrix";
        Die_Gesamtanzahl_ist = "The total number is";
        Berechne_als_Erstes_die_proz = "We first calculate the percentual, stationary distribution of A.";
        Da_es_keine = "Since there is no stationary percentual distribution, there is no stationary distribution.";
        Die_stat_Verteilung_ist = "The stationary distribution is";
        stat_Verteilung_leicht_berechnen = "The stationary distribution can now be easily calculated using the stationary, percentual distribution.";
        Berechne_Verteilung = "Calculate the distribution after a time unit.";
        Die_Startverteilung_und_Matrix_sind = "The start distribution and transition matrix are";
        Mult_Matrix_und_Vektor = "We multiply the matrix by the vector.";
        Die_Verteilung_ist = "The distribution after a time unit is";
        Die_Verteilung_leicht_berechnen = "The distribution after a time unit is calculated.";
        Transponiere = "Transpose the matrix";
        Betrachte_Zeilen = "We look at the individual rows of the matrix.";
        Die_Zeilen_sind = "The rows are";
        Schreibe_als_Spalte = "We write the rows in a new matrix, but this time as columns.";
        Berechne_Inverse = "Calculate the inverse of the following matrix:";
        Bringe_zuerst_in_rZSF = "To do this, we first bring the matrix M into the reduced row echelon form. For this we use the Gauss algorithm.";
        Die_rZSF_ist = "The reduced row echelonl form is";
        nicht_invertierbar = "Since there are only zeros on the left side of M in the last row, we can see that the matrix whose inverse we are looking for cannot be inverted. So there is no inverse.";
        Die_Inverse_existiert_nicht = "The inverse does not exist.";
        weiter_Gauss_anwenden = "We now apply the Gauss algorithm until the identity matrix is on the left side of M.";
        Die_gesuchte_Inverse_ist = "The inverse you are searching for is";
        Die_Inverse_von_A = "The searched inverse of matrix A is the right side of matrix M.";
    }

    /// <summary>
    /// German defaults. They are public and static, so SetEnglisch replaces them for all LASolver
    /// objects at once.
    /// </summary>
    public static string Loese_das_LGS = "Löse das Gleichungssystem";
    public static string Schreibe_das_LGS = "Wir schreiben das Gleichungssystem in eine Matrix um. Jetzt kann der Gauß-Algorithmus angewendet werden.";

    /// <summary>
    /// Labels for the after (neu) and before (alt) snapshots of M shown on the board.
    /// </summary>
    public static string neu = " (neu)";
    public static string alt = " (alt)";
    public static string Tausche_die_Zeilen = "Tausche die Zeilen ";
    public static string Multipliziere_Zeile = "Multipliziere Zeile ";
    public static string _mit_ = " mit ";
    public static string _und_ = " und ";
    public static string und_subtrahiere_sie_von_Zeile = " und subtrahiere sie von Zeile ";
    /// <summary>
    /// ZeilenStufenForm finds its cut point by searching the teacher texts for this sentence, so no
    /// earlier step text may contain it.
    /// </summary>
    public static string Jetzt_Matrix_in_GLS_umschreiben = "Jetzt können wir die Matrix wieder in ein Gleichungssystem umschreiben.";
    public static string Das_LGS_hat_keine_Lsg = "Das Gleichungssystem besitzt keine Lösung.";
    public static string Diese_Gleichung_keine_Lsg = "Diese Gleichung besitzt keine Lösung.";
    public static string Wir_koennen_bereits_bekannte = "Wir können bereits bekannte Werte von Variablen in die Gleichung ";
    public static string einsetzen_und_aufloesen = " einsetzen und nach einer neuen Variable auflösen.";
    public static string In_Gleichung_ = "In Gleichung ";
    public static string koennen_wir_leicht_aufloesen = " können wir leicht nach einer Variable auflösen.";
    public static string restlichen_Variablen_koennen_frei = "Die Werte für die restlichen Variablen können frei gewählt werden.";
    public static string Waehle = "Wähle";

    public static string Bringe_folgende_Matrix_in_ZSF = "Bringe die folgende Matrix\nin Zeilenstufenform:";
    public static string Wir_verwenden_den_Gauss_Algo = "Wir wenden den Gauß-Algorithmus an.";
    public static string Das_Ergebnis_ist = "Das Ergebnis ist";
    public static string Nun_liegt_M_in_ZSF_vor = "Nun liegt M in Zeilenstufenform vor.";

    public static string Bringe_folgende_Matrix_in_rZSF = "Bringe die folgende Matrix\nin reduzierte Zeilenstufenform:";
    public static string Bringe_zuerst_in_ZSF = "Zunächst muss die Matrix in Zeilenstufenform gebracht werden. Dazu verwenden wir den Gauß-Algorithmus.";
    public static string Die_ZSF_ist = "Die Zeilenstufenform ist";
    public static string Jetzt_in_rZSF_bringen = "Die Matrix liegt nun in Zeilenstufenform vor. Jetzt können wir sie in die reduzierte Zeilenstufenform bringen.";
    public static string Nun_liegt_M_in_rZSF_vor = "Nun liegt M in reduzierter Zeilenstufenform vor.";

    public static string Berechne_vorherige = "Berechne die vorherige Verteilung\nder Startverteilung";
    public static string Die_Ubergangsmatrix_ist = "Die Übergangsmatrix ist";
    public static string Als_erstes_Inverse = "Als erstes muss die Inverse von A berechnet werden.";
    public static string Inverse_von_A_existiert_nicht = "A^{-1} existiert nicht.";
    public static string Inverse_von_A_existiert_nicht2 = "Die Inverse von A existiert nicht. Also kann man die vorherige Verteilung nicht berechnen.";
    public static string Mithilfe_der_Inversen = "Mithilfe der Inversen von A lässt sich die vorherige Verteilung leicht berechnen.";
    public static string Die_vorherige_Verteilung_ist = "Die vorherige Verteilung ist";

    public static string Berechne_Grenze = "Berechne die Grenzmatrix\nder Übergangsmatrix";
    public static string Berechne_Potenz = "Wir berechnen die 500te Potenz von A.";
    public static string Spalten_identisch = "Die Spalten sind alle identisch. Also handelt es sich um die Grenzmatrix.";
    public static string Spalten_nicht_identisch = "Die Spalten sind nicht alle identisch. Also hat A keine Grenzmatrix.";

    public static string Berechne_prozentuale_stat_Verteilung = "Berechne die stationäre, prozentuale\nVerteilung zur Übergangsmatrix";
    public static string Berechne_als_Erstes_Grenzmatrix = "Als erstes muss die Grenzmatrix von A berechnet werden.";
    public static string Es_gibt_keine_stat_proz_Verteilung = "Also gibt es keine stationäre, prozentuale Verteilung";
    public static string Die_stat_proz_Verteilung_ist = "Die stationäre, prozentuale Verteilung ist";
    public static string stat_proz_Verteilung_ablesen = "Die stationäre, prozentuale Verteilung ist die erste Spalte der Grenzmatrix.";

    public static string Berechne_stat_Verteilung = "Berechne die stationäre\nVerteilung zur Übergangsmatrix";
    public static string Die_Gesamtanzahl_ist = "Die Gesamtanzahl ist";
    public static string Berechne_als_Erstes_die_proz = "Wir berechnen als erstes die prozentuale, stationäre Verteilung von A.";
    public static string Da_es_keine = "Da es keine prozentuale, stationäre Verteilung gibt, gibt es auch keine stationäre Verteilung.";
    public static string Die_stat_Verteilung_ist = "Die stationäre Verteilung ist";
    public static string stat_Verteilung_leicht_berechnen = "Die stationäre Verteilung lässt sich nun leicht mit stationären, prozentualen Verteilung berechnen.";

    public static string Berechne_Verteilung = "Berechne die Verteilung nach einer Zeiteinheit.";
    public static string Die_Startverteilung_und_Matrix_sind = "Die Startverteilung und Übergangsmatrix sind";
    public static string Mult_Matrix_und_Vektor = "Wir multiplizieren die Matrix mit dem Vektor.";
    public static string Die_Verteilung_ist = "Die Verteilung nach einer Zeiteinheit ist";
    public static string Die_Verteilung_leicht_berechnen = "Damit ist die Verteilung nach einer Zeiteinheit ausgerechnet.";

    public static string Transponiere = "Transponiere die Matrix";
    public static string Betrachte_Zeilen = "Wir betrachten die einzelnen Zeilen der Matrix.";
    public static string Die_Zeilen_sind = "Die Zeilen sind";
    public static string Schreibe_als_Spalte = "Wir schreiben die Zeilen in eine neue Matrix, jedoch dieses Mal als Spalten.";

    public static string Berechne_Inverse = "Berechne die Inverse der folgenden Matrix:";
    public static string Bringe_zuerst_in_rZSF = "Wir bringen dazu die Matrix M zunächst in die reduzierte Zeilenstufenform. Dafür verwenden wir den Gauß-Algorithmus.";
    public static string Die_rZSF_ist = "Die reduzierte Zeilenstufenform ist";
    public static string nicht_invertierbar = "Da auf der linken Seite von M in der letzten Zeile nur Nullen stehen, können wir erkennen, dass die Matrix, dessen Inverse wir suchen, nicht invertierbar ist. Also existiert keine Inverse.";
    public static string Die_Inverse_existiert_nicht = "Die Inverse existiert nicht.";
    public static string weiter_Gauss_anwenden = "Wir wenden jetzt solange den Gauß-Algorithmus an, bis auf der linken Seite von M die Einheitsmatrix steht.";
    public static string Die_gesuchte_Inverse_ist = "Die gesuchte Inverse ist";
    public static string Die_Inverse_von_A = "Die gesuchte Inverse der Matrix A ist die rechte Seite der Matrix M.";
}
