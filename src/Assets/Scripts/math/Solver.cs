/*
 * Holds two string lists, tafeltext and lehrertext, which the constructor leaves null.
 */
using System.Collections.Generic;
using UnityEngine;

public class Solver {

	public List<string> tafeltext;
	public List<string> lehrertext;

	public Solver () {}
}
