/*
 * Component holding public arrays of polynomials, factors, vectors and ints, plus four int fields
 * that the constructor sets to zero.
 */
using UnityEngine;

public class Sammelobjekt : MonoBehaviour {

 	public Polynom[] polys = new Polynom[2];
 	public Faktor[] faktoren = new Faktor[6];
 	public Vector3[] p = new Vector3[5];
 	/// <summary>
 	/// matrix and vektor have no initial array and stay null until assigned.
 	/// </summary>
 	public Faktor[][] matrix;
 	public Faktor[] vektor;
 	public int[] z = new int[4];

 	public int bPolys, bFaktoren, bVector3, bz;

	public Sammelobjekt()
	{
		bPolys = 0; bFaktoren= 0; bVector3 = 0; bz = 0;
	}

    void Start()
    {
        
    }
    
    void Update()
    {
        
    }
}
