/*
 * Represents a polynomial of degree at most five with exact Faktor coefficients and builds algebra
 * on it: copy, add, subtract, multiply, differentiate, integrate, long division, evaluation and
 * LaTeX output. getNullstellen drives the root search. It handles degrees up to two by formula.
 * For higher degrees it finds one root by integer trial, by factoring out x, by a biquadratic
 * substitution or by Newton's method. It then divides that root out with polynomdivision and
 * recurses on the quotient. Add and subtrahieren change this instance in place; the other
 * operations return new Polynom objects.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Polynom {

	/// <summary>
	/// koeff[i] is the coefficient of x^i, so index 5 is the highest power; the array length fixes
	/// the maximum degree at five.
	/// </summary>
	public Faktor[] koeff = new Faktor[6];
	
	/// <summary>
	/// Arguments run from the x^5 coefficient down to the constant, the reverse of the array order.
	/// </summary>
	public Polynom(string k5, string k4, string k3, string k2, string k1, string k0)
	{
		koeff[0] = new Faktor(k0);
		koeff[1] = new Faktor(k1);
		koeff[2] = new Faktor(k2);
		koeff[3] = new Faktor(k3);
		koeff[4] = new Faktor(k4);
		koeff[5] = new Faktor(k5);
		
	}
	
	/// <summary>
	/// Stores copies, so later changes to the passed Faktor objects do not reach this polynomial.
	/// </summary>
	public Polynom(Faktor k5, Faktor k4, Faktor k3, Faktor k2, Faktor k1, Faktor k0)
	{
		koeff[0] = k0.copy();
		koeff[1] = k1.copy();
		koeff[2] = k2.copy();
		koeff[3] = k3.copy();
		koeff[4] = k4.copy();
		koeff[5] = k5.copy();
	}
	
	public Polynom()
	{
		for(int i = 0; i < 6; i ++)
		{
			koeff[i] = new Faktor("0");
		}
	}


	/// <summary>
	/// Performs long division by repeatedly removing the leading term, and only returns once the
	/// remainder is exactly zero. Example (x^2-1)/(x-1): the first step puts 1 at x^1 and subtracts
	/// x^2-x, leaving x-1. The second step puts 1 at x^0 and subtracts x-1, leaving 0, so the
	/// result is x+1.
	/// </summary>
	public static Polynom polynomdivision(Polynom zPoly, Polynom nPoly)
	{
		Debug.Log("Polydivi");
		Polynom zaehlerPoly = zPoly.copy();
		Polynom nenPoly = nPoly.copy();
		int zaehlerGrad = zaehlerPoly.grad();
		int nenGrad = nenPoly.grad();

		Polynom result = new Polynom();
		Polynom workPoly = new Polynom();
		bool erg = false;
		int counter = 0;

		while(!erg)
		{
			counter++;
			// A division that has not reached a zero remainder after 100 steps throws.
			if(counter > 100)
			{
				throw new Exception("Polydivi");
			}
			workPoly.zuNull();
			zaehlerGrad = zaehlerPoly.grad();

			// The quotient term's power is the degree difference, and its coefficient is the ratio
			// of the two leading coefficients.
			result.koeff[zaehlerGrad-nenGrad] = zaehlerPoly.koeff[zaehlerGrad].copy();
			result.koeff[zaehlerGrad-nenGrad].div(nenPoly.koeff[nenGrad]);

			workPoly.koeff[zaehlerGrad-nenGrad] = result.koeff[zaehlerGrad-nenGrad].copy();
			// workPoly holds only this single quotient term, so the subtraction removes the
			// current leading term of the remainder.
			zaehlerPoly.subtrahieren(nenPoly.smallMul(workPoly));



			if(zaehlerPoly.gleichNull())
			{
				erg = true;
			}
		}
		Debug.Log("Polydivi " + result.printLatex());
		return result;
	}

	void zuNull()
	{
		for(int i = 0; i < 6; i ++)
		{
			koeff[i] = new Faktor("0");
		}
	}

	public bool gleichNull()
	{
		for(int i = 0; i < 6; i ++)
		{
			if(!koeff[i].gleichNull())
			{
				return false;
			}
		}
		return true;
	}
	
	public Polynom smallMul(Polynom p)
	{
		Polynom result = new Polynom();
		// A product above degree 5 does not fit the array, so the zero polynomial is returned
		// instead.
		if(grad() + p.grad() > 5)
		{
			return result;
		}
		for(int i = 0; i <= grad(); i ++)
		{
			for(int j = 0; j <= p.grad(); j ++)
			{
				// The product of the x^i and x^j coefficients adds into x^(i+j), the usual
				// term-by-term product.
				result.koeff[i+j].addieren(koeff[i].mulReturn(p.koeff[j]));
			}
		}
		return result;
	}
	
	public Polynom copy()
	{
		// The loop overwrites these starting values; only the per-coefficient copies matter.
		Polynom erg = new Polynom("0","0","0","0","0","1");
		for(int i = 0; i < 6; i ++)
		{
			erg.koeff[i] = this.koeff[i].copy();
		}
		return erg;
	}
	
	public void Add(Polynom p)
	{
		for(int i = 0; i < 6; i ++)
		{
			this.koeff[i].addieren(p.koeff[i]);
		}
	}
	
	public void subtrahieren(Polynom p)
	{
		for(int i = 0; i < 6; i ++)
		{
			// Works on a copy of p, so negating a coefficient leaves the caller's polynomial
			// unchanged.
			Polynom pm = p.copy();
			pm.koeff[i].mul(-1);
			this.koeff[i].addieren(pm.koeff[i]);
		}
	}
	
	/// <summary>
	/// Builds the antiderivative with constant 0. Each coefficient moves up one power and is
	/// divided by the new power, so 3x^2 becomes x^3. The original x^5 coefficient is dropped
	/// because x^6 has no slot.
	/// </summary>
	public Polynom integral()
	{
		Polynom p = this.copy();
		p.koeff[0] = new Faktor(0);
		for(int i = 5; i > 0; i --)
		{
			p.koeff[i] = this.koeff[i-1].divReturn(i);
		}
		return p;
	}
	
	public Polynom ableitung()
	{
		Polynom p = this.copy();
		for(int i = 0; i < 5; i ++)
		{
			// Each coefficient moves down one power and is multiplied by its old exponent, so 2x^3
			// gives 6x^2; the top slot is then zeroed.
			p.koeff[i] = p.koeff[i+1].mulReturn(new Faktor(i+1,1));
		}
		p.koeff[5] = new Faktor("0");
		return p;
	}
	
	public int grad()
	{
		for(int i = 5; i >= 0; i --)
		{
			if(!this.koeff[i].gleichNull())
			{
				return i;
			}
		}
		// The zero polynomial also reports degree 0, the same as a nonzero constant.
		return 0;
	}
	
	/// <summary>
	/// Builds the string from high to low power, joining terms with '+', then tidies it. If the
	/// coefficients of x^2, x and 1 print as 1, -3 and 2, the raw "1x^2+-3x+2" loses its leading 1,
	/// and "+-" then becomes "-", giving "x^2-3x+2".
	/// </summary>
	public string printLatex()
	{
		string erg = "";
		//oberen
		for(int i = 5; i >= 2; i --)
		{
			if(koeff[i].gleichNull())
			{
				continue;
			}
			erg += koeff[i].printLatex() + "x^" + i + "+";
		}
		if(!koeff[1].gleichNull())
		{
			erg += koeff[1].printLatex() + "x+";
		}
		if(!koeff[0].gleichNull())
		{
			erg += koeff[0].printLatex() + "+";
		}
		if(erg.Length == 0)
		{
			erg = "0";
		}
		else
		{
			// Drops the trailing '+' left by the last term.
			erg = Faktor.mySubstring(erg,0,erg.Length-1);
		}
		//bei 1x das 1 wegmachen
		if(erg.Length > 1 && erg[0] == '1' && erg[1] == 'x')
		{
			erg = Faktor.mySubstring(erg,1,erg.Length);
		}

		// Repeats until no rewrite applies, so chains resolve over several passes: "+-1x" first
		// becomes "+-x", then "-x".
		bool check = true;
		while(check)
		{
			check = false;
			if(erg.Contains("+1x"))
			{

				int index = erg.IndexOf("+1x");
				erg = Faktor.mySubstring(erg,0,index) + "+x" + Faktor.mySubstring(erg,index+3,erg.Length);
				check = true;

			}
			else if(erg.Contains("-1x"))
			{
				int index = erg.IndexOf("-1x");
				erg = Faktor.mySubstring(erg,0,index) + "-x" + Faktor.mySubstring(erg,index+3,erg.Length);
				check = true;
			}
			else if(erg.Contains("+-"))
			{
				int index = erg.IndexOf("+-");
				erg = Faktor.mySubstring(erg,0,index) + "-" + Faktor.mySubstring(erg,index+2,erg.Length);
				check = true;
			}
		}


		return erg;
	}
	
	/// <summary>
	/// Returns distinct roots as Faktor values; a degree-0 polynomial, including zero, yields an
	/// empty list.
	/// </summary>
	public List<Faktor> getNullstellen()
	{
        Debug.Log(printLatex());
        List<Faktor> erg = new List<Faktor>();
		if(grad() == 0)
		{
			return erg;
		}
		else if(grad() == 1)
		{

			// Linear case: x = -k0 / k1.
			Faktor f = koeff[0].copy();
			f.mul(-1);
			f.div(koeff[1]);
			erg.Add(f);

		}
		else if(grad() == 2)
		{
			Faktor a = koeff[2];
			Faktor b = koeff[1];

			// Applies the quadratic formula with discriminant b^2-4ac. For x^2-5x+6 the
			// discriminant is 25-24 = 1, so the roots are (5+1)/2 = 3 and (5-1)/2 = 2. A negative
			// discriminant gives no roots, and zero gives the single root -b/2a.
			Faktor vierAC = a.copy();
			vierAC.mul(4);
			vierAC.mul(koeff[0]);

			Faktor bQuadrat = b.copy();
			bQuadrat.mul(b);

			Faktor diskriminante = bQuadrat.copy();
			diskriminante.sub(vierAC);

			if(diskriminante.kleinerNull())
			{
				return erg;
			}
			else if(diskriminante.gleichNull())
			{
				Faktor x12 = b.mulReturn(-1);
				x12.div(a.mulReturn(2));
				erg.Add(x12);
			}
			else if(diskriminante.groesserNull())
			{

				Faktor x1 = b.mulReturn(-1);
				x1.addieren(diskriminante.getWurzel());
				x1.div(a.mulReturn(2));

                Faktor x2 = b.mulReturn(-1);
				x2.addieren(diskriminante.getWurzel().mulReturn(-1));
				x2.div(a.mulReturn(2));
				
				erg.Add(x1);

				erg.Add(x2);
			}
		}
		else if(grad() == 3)
		{
			if(koeff[0].istGanzzahl())
			{
				// Integer trial: tests 0, 1, -1, 2, -2 and so on up to the absolute constant term,
				// keeping the first value that makes the polynomial exactly zero.
				for(int i = 0; i <= koeff[0].getBetrag().toDezimal(); i ++)
				{
					Faktor teiler = new Faktor(i);
					if(this.auswertenAn(teiler).gleichNull())
					{
						erg.Add(teiler);
						break;
					}
					teiler = new Faktor(-1*i);
					if(this.auswertenAn(teiler).gleichNull())
					{
						erg.Add(teiler);
						break;
					}
				}
			}
			// Dividing by (x - root) leaves a quadratic, whose roots come from the recursive call.
			if(erg.Count > 0)
			{
				Polynom newSub = new Polynom();
				newSub.koeff[0] = erg[0].mulReturn(-1);
				newSub.koeff[1] = new Faktor(1);
				erg.AddRange(Polynom.polynomdivision(this,newSub).getNullstellen());
			}
			else
			{
				// When no integer root is found, Newton's method supplies one. The quotient is
				// only searched further when istBruch is true for that root; otherwise the list
				// holds just that value.
				Faktor factor = nullstelleDurchNewton();
				if(factor != null)
				{
					bool istExakt = factor.istBruch();
					erg.Add(factor);
					Polynom newSubPolynom = new Polynom();
					newSubPolynom.koeff[0] = factor.mulReturn(-1);
					newSubPolynom.koeff[1] = new Faktor(1);
					if(istExakt)
					{
						erg.AddRange(Polynom.polynomdivision(this,newSubPolynom).getNullstellen());
					}
				}
			}
		}
        else if (grad() == 4)
        {
            // Without odd powers, a x^4 + b x^2 + c is solved as a quadratic in z = x^2. Each
            // non-negative z gives the pair ±sqrt(z), and a negative z gives no real roots.
            if (koeff[1].gleichNull() && koeff[3].gleichNull())
            {
                Polynom substPolynom = new Polynom();
                substPolynom.koeff[2] = koeff[4].copy();
                substPolynom.koeff[1] = koeff[2].copy();
                substPolynom.koeff[0] = koeff[0].copy();
                List<Faktor> substLsg = substPolynom.getNullstellen();
                foreach (Faktor a in substLsg)
                {
                    if (a.kleinerNull())
                    {
                        continue;
                    }
                    Faktor z = a.getWurzel();
                    erg.Add(z);
                    erg.Add(z.mulReturn(-1));
                }
            }
            else if (koeff[0].gleichNull())
            {
                // A zero constant means x is a factor: 0 is a root, and dividing by x lowers the
                // degree.
                erg.Add(new Faktor(0));
                Polynom newSub = new Polynom();
                newSub.koeff[1] = new Faktor(1);
                erg.AddRange(Polynom.polynomdivision(this, newSub).getNullstellen());
            }
            else
            {
                Faktor factor = nullstelleDurchNewton();
                if (factor != null)
                {
                    Debug.Log("Nullstelle zaehler: " + factor.zaehler);
                    Debug.Log("Nullstelle nenner: " + factor.nenner);

                    bool istExakt = factor.istBruch();
                    Debug.Log("istExakt: " + istExakt);
                    erg.Add(factor);
                    Polynom newSubPolynom = new Polynom();
                    newSubPolynom.koeff[0] = factor.mulReturn(-1);
                    newSubPolynom.koeff[1] = new Faktor(1);
                    if (istExakt)
                    {
                        erg.AddRange(Polynom.polynomdivision(this, newSubPolynom).getNullstellen());
                    }
                    else
                    {
                        // On this quartic Newton path, a root for which istBruch is false raises
                        // an exception instead of being returned alone.
                        throw new Exception("Keine exakte NST");
                    }
                }
            }
        }
		else
		{
			// Only degree 5 reaches here; it follows the cubic steps without the integer trial.
			if(koeff[0].gleichNull())
			{
				erg.Add(new Faktor(0));
				Polynom newSub = new Polynom();
                newSub.koeff[1] = new Faktor(1);
				erg.AddRange(Polynom.polynomdivision(this,newSub).getNullstellen());
			}
			else
			{
                Faktor factor = nullstelleDurchNewton();
                if (factor != null)
                {
                    bool istExakt = factor.istBruch();
                    erg.Add(factor);
                    Polynom newSubPolynom = new Polynom();
                    newSubPolynom.koeff[0] = factor.mulReturn(-1);
                    newSubPolynom.koeff[1] = new Faktor(1);
                    if (istExakt)
                    {
                        erg.AddRange(Polynom.polynomdivision(this, newSubPolynom).getNullstellen());
                    }
                }
			}
		}


        // Removes duplicates, such as the two zeros that sqrt(0) produces in the biquadratic case.
        // On a match the earlier entry is dropped and the scan restarts at index 0 after the loop
        // increment.
        for(int i = 0; i < erg.Count; i ++)
        {
            for(int j = i+1; j < erg.Count; j ++)
            {
                if(erg[i].gleich(erg[j]))
                {
                    erg.RemoveAt(i);
                    i = -1;
                    break;
                }
            }
        }

		return erg;
	}
	
	/// <summary>
	/// Sums k_i·d^i in double precision up to the degree; Newton's method relies on it.
	/// </summary>
	public double auswertenAnDouble(double d)
	{
		double erg = koeff[0].toDezimal();
		for(int i = 1; i <= grad(); i ++)
		{
			double check = Math.Pow(d,i);
			check *= koeff[i].toDezimal();
			erg += check;
		}
		return erg;
	}
	
	/// <summary>
	/// Evaluates all five powers with Faktor arithmetic, so the zero tests on candidate roots are
	/// exact.
	/// </summary>
	public Faktor auswertenAn(Faktor f)
	{
		//koeff legt sich ja auf sich selber lel
		Faktor erg = koeff[0].copy();

		for(int i = 1; i < 6; i ++)
		{
			Faktor summand = f.posPotenzReturn(i);
			summand.mul(koeff[i]);
			erg.addieren(summand);
		}

		return erg;
	}
	
	/// <summary>
	/// Runs the Newton iteration x ← x - f(x)/f'(x) from 0 until f(x) rounded to 9 decimals is 0 or
	/// 10000 steps have passed.
	/// </summary>
	public Faktor nullstelleDurchNewton()
	{
        Debug.Log("Newton");
		int count = 0;
		Polynom abl = this.ableitung();

		double x = 0;
		double erg = auswertenAnDouble(x);

 		double check;
 		while(Math.Round(erg, 9) != 0 && count < 10000)
 		{
 			count++;
 			check = abl.auswertenAnDouble(x);
 			erg /= check;
 			x -= erg;
      		erg = auswertenAnDouble(x);
 		}

 		// Fewer than 10000 steps means the loop ended on the convergence test.
 		if(count < 10000)
 		{
 			return new Faktor(x, 1);
 		}

        // Tracks the smallest |f(x)| reached at the end of any failed run, starting from a cap of
        // 100.
        double besterBisher = 100;

        if(Math.Abs(erg)<besterBisher) besterBisher = Math.Abs(erg);

        // If the start at 0 fails, the decimal value of each coefficient from x^0 up to the degree
        // is tried as a further starting point.
        for(int start = 0; start <= this.grad(); start++)
		{
			count = 0;

			x = this.koeff[start].toDezimal();
			erg = auswertenAnDouble(x);

	 		while(Math.Round(erg, 9) != 0 && count < 10000)
	 		{
	 			count++;
	 			check = abl.auswertenAnDouble(x);
	 			erg /= check;
	 			x -= erg;
	      		erg = auswertenAnDouble(x);

	 		}

	 		if(count < 10000)
	 		{
				return new Faktor(x, 1);
	 		}

	        if(Math.Abs(erg)<besterBisher) besterBisher = Math.Abs(erg);
		}

        Debug.Log("Kleinster Abstand: " + besterBisher);

        // When no run converged, coming within 0.001 of zero throws; otherwise null means no root
        // was found.
        if(besterBisher < 0.001) throw new Exception();

		return null;
	}
	
}
