/*
 * Shows the selection container, then reveals cupcake objects whose best-score threshold is met.
 */
using UnityEngine;

[System.Serializable]
public class CupcakeUnlockMenu : UnityEngine.MonoBehaviour
{
	public GameObject selectcontainer;
	public GameObject cupcake2;
	public GameObject cupcake3;
	public GameObject cupcake4;

	public virtual void Selectcaca()
	{
		selectcontainer.active = true;
		// The checks stack: a best score of 25 reveals cupcake2 and cupcake3 but not cupcake4.
		if (PlayerPrefs.GetInt("BestScore") >= 10) cupcake2.SetActive(true);
		if (PlayerPrefs.GetInt("BestScore") >= 20) cupcake3.SetActive(true);
		if (PlayerPrefs.GetInt("BestScore") >= 40) cupcake4.SetActive(true);
	}
}
