/*
 * Shows the saved best score on a menu and enables an unlock canvas for each score threshold
 * reached.
 */
using UnityEngine;
using System;

[System.Serializable]
public class MenuScore : MonoBehaviour
{
	public TextMesh score ;
	public Canvas bus2Unlockcanvas ;
	public Canvas bus3Unlockcanvas ;
	public Canvas bus4Unlockcanvas ;

	public virtual void Start()
	{
	}

	public virtual void Awake()
	{
		score.text = "score: " + PlayerPrefs.GetInt("BestScore");
		// The checks are separate, so a best score of 35 enables the 13 and 30 canvases but not
		// the 40 one.
		if ( PlayerPrefs.GetInt("BestScore") >= 13)
			bus2Unlockcanvas.enabled = true ;
		if ( PlayerPrefs.GetInt("BestScore") >= 30)
			bus3Unlockcanvas.enabled = true ;
		if ( PlayerPrefs.GetInt("BestScore") >= 40)
			bus4Unlockcanvas.enabled = true ;
	}

	public virtual void Main()
	{
	}
}
