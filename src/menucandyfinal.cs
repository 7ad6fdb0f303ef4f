/*
 * On load, shows the saved experience total and enables each unlock canvas whose threshold it
 * meets.
 */
using UnityEngine.UI;
using UnityEngine;

[System.Serializable]
public class menucandyfinal : UnityEngine.MonoBehaviour
{
	public virtual void Start()
	{
	}

	public Text score;
	public Canvas bus2Unlockcanvas;
	public Canvas bus3Unlockcanvas;
	public Canvas bus4Unlockcanvas;

	public virtual void Awake()
	{
		score.text = ("exp: " + PlayerPrefs.GetInt("scoreFinal"));
		// The checks are independent, so a total of 2340 enables the first two canvases but not
		// the third.
		if (PlayerPrefs.GetInt("scoreFinal") >= 2320) bus2Unlockcanvas.enabled = true;
		if (PlayerPrefs.GetInt("scoreFinal") >= 2335) bus3Unlockcanvas.enabled = true;
		if (PlayerPrefs.GetInt("scoreFinal") >= 2342) bus4Unlockcanvas.enabled = true;
	}
}
