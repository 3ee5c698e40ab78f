/*
 * A named variable raised to a float power, with an exact name-and-power equality test, copying
 * and LaTeX-style text output.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public class Variable {

	public string name;
	public float potenz;

	public Variable(string pName, float pPotenz)
	{
		name = pName;
		potenz = pPotenz;
	}

	public Variable()
	{
		name = string.Empty;
		potenz = 1;
	}
	
	public bool gleicheVariable(Variable v)
	{
		if(name.Equals(v.name) && potenz == v.potenz)
		{
			return true;
		}
		else
		{
			return false;
		}
	}
	
	public Variable copy()
	{
		return new Variable(){name = name, potenz = potenz};
	}
	
	public string printLatex()
	{
		string a = name;
		// The exponent is left out for power 1, so potenz 2 on x prints x^2 and potenz 1 prints x.
		if(potenz != 1)
		{
			a += "^" + Convert.ToString(potenz);
		}
		return a;
	}

}
