/*
 * On load, reads the saved player index and best score from PlayerPrefs. It writes the best score
 * into both text meshes, then activates the one cupcake object that matches the index.
 */
using UnityEngine;

[System.Serializable]
public class PlayerSkinSelector : UnityEngine.MonoBehaviour
{
	public virtual void Start()
	{
	}

	public int savedPlayer = 0;
	public GameObject cupcake1;
	public GameObject cupcake2;
	public GameObject cupcake3;
	public GameObject cupcake4;
	public GameObject cupcake5;
	public GameObject cupcake6;
	public GameObject cupcake7;
	public GameObject cupcake8;
	public GameObject cupcake9;
	public GameObject cupcake10;
	public GameObject cupcake11;
	public GameObject cupcake12;
	public GameObject cupcake13;
	public GameObject cupcake14;
	public TextMesh score;
	public TextMesh score2;
	
	public virtual void Awake()
	{
		// GetInt returns 0 for a key that was never saved, so a fresh install takes the
		// savedPlayer == 0 branch.
		savedPlayer = PlayerPrefs.GetInt("selectedPlayer");
		score.text = ("Highscore: " + PlayerPrefs.GetInt("BestScore"));
		score2.text = ("Highscore: " + PlayerPrefs.GetInt("BestScore"));
		// Indexes 0 and 1 both show cupcake1, each later index n shows cupcake n, and any value
		// outside 0–14 activates nothing.
		if (savedPlayer == 0) cupcake1.SetActive(true);
		if (savedPlayer == 1) cupcake1.SetActive(true);
		if (savedPlayer == 2) cupcake2.SetActive(true);
		if (savedPlayer == 3) cupcake3.SetActive(true);
		if (savedPlayer == 4) cupcake4.SetActive(true);
		if (savedPlayer == 5) cupcake5.SetActive(true);
		if (savedPlayer == 6) cupcake6.SetActive(true);
		if (savedPlayer == 7) cupcake7.SetActive(true);
		if (savedPlayer == 8) cupcake8.SetActive(true);
		if (savedPlayer == 9) cupcake9.SetActive(true);
		if (savedPlayer == 10) cupcake10.SetActive(true);
		if (savedPlayer == 11) cupcake11.SetActive(true);
		if (savedPlayer == 12) cupcake12.SetActive(true);
		if (savedPlayer == 13) cupcake13.SetActive(true);
		if (savedPlayer == 14) cupcake14.SetActive(true);
	}
}
