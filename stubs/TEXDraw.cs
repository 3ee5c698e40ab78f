// Stand-in for TEXDraw, the LaTeX text component of the asset store: a component that holds
// its LaTeX text. It renders nothing; the start prints the text as it stands.
using UnityEngine;

public class TEXDraw : Behaviour
{
    public string text = string.Empty;
}
