using System.Collections.Generic;
using UnityEngine;

public class Solver : MonoBehaviour
{

    public List<string> tafeltext;
    public List<string> lehrertext;
}
