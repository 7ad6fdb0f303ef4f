/*
 * Adds ten experience for each trigger hit and shows it on screen. When the count reaches 60, it
 * banks the run into the "scoreFinal" preference and enables the menu canvas.
 */
using UnityEngine;

[System.Serializable]
public class scorescorisimo : UnityEngine.MonoBehaviour
{
	private int score = 0;
	public GUISkin customSkin;
	public Canvas canvasmenu;
	public int scoreFinal = 0;
	public bool gameOver = false;
	public Canvas canvasopendoor;

	public virtual void OnTriggerEnter(Collider other)
	{
		Debug.Log("OnTriggerEnter() was called");
		if ((other.tag == "coin")) canvasopendoor.enabled = true;
		Debug.Log("Other object is a coin");
		// Any collider adds ten and is destroyed; only the "coin" tag also enables the door
		// canvas.
		score += 10;
		Debug.Log(("ScoreFinal" + score));
		Destroy(other.gameObject);
	}

	public virtual void OnGUI()
	{
		GUI.skin = customSkin;
		GUILayout.Label("exp = " + score);
	}

	public virtual void Update()
	{
		// Evaluated every frame; gameOver keeps the run from being added twice.
		if ((score == 60 && !gameOver))
		{
			gameOver = true;
			// For example, a saved total of 120 becomes 180 after this run.
			scoreFinal = (PlayerPrefs.GetInt("scoreFinal") + score);
			PlayerPrefs.SetInt("scoreFinal", scoreFinal);
			canvasmenu.enabled = true;
		}
	}
}
