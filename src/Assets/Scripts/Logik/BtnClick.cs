/*
 * Sends a UI button click to the linked LogikAnzeige, calling weiter, back or Anzeigen depending
 * on this object's tag.
 */
using UnityEngine;
using UnityEngine.UI;

using UnityEngine.SceneManagement;

public class BtnClick : MonoBehaviour {

	Button btn;
	public LogikAnzeige logik;
	void Start () {
		btn = GetComponent<Button>();
		btn.onClick.AddListener(TaskOnClick);

	}
	
	/// <summary>
	/// A tag other than Weiter, Back or lsgAnzeigen leaves the click with no effect.
	/// </summary>
	void TaskOnClick(){
		if(gameObject.tag.Equals("Weiter"))
		{
			logik.weiter();
		}
		else if(gameObject.tag.Equals("Back"))
		{
			logik.back();
		}
		else if(gameObject.tag.Equals("lsgAnzeigen"))
		{
			logik.Anzeigen();
		}


	}

	void Update () {
	}
}
