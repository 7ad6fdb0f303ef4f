/*
 * Shows the saved best score and candy balance, and reveals unlock buttons by score. Awake reads
 * "BestScore" once and activates each button whose threshold that score has reached. Update
 * rewrites both candy labels from "candyfinal" every frame, so spending elsewhere shows at once.
 * The remaining methods load scenes by name.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class HighScore : MonoBehaviour
{
    public Text score;
    public Text score2;
    public Text candy2;
    public Text candy;
    public GameObject button2;
    public GameObject button3;
    public GameObject button4;
    public GameObject button5;
    public GameObject button6;
    public GameObject button7;
    public GameObject button8;
    public GameObject button9;
    public GameObject button10;
    public GameObject button11;
    public GameObject button12;
    public Canvas candybutton;
    public Canvas candybutton2;

    public virtual void Update()
    {
        PlayerPrefs.GetInt("candy1buyactive");
        PlayerPrefs.GetInt("candyrocket");
        candy.text = string.Empty + PlayerPrefs.GetInt("candyfinal");
        candy2.text = string.Empty + PlayerPrefs.GetInt("candyfinal");
    }

    public virtual void Awake()
    {
        PlayerPrefs.GetInt("candy1buyactive");
        PlayerPrefs.GetInt("candyrocket");
        score.text = "Score: " + PlayerPrefs.GetInt("BestScore");
        score2.text = "Score: " + PlayerPrefs.GetInt("BestScore");
        // The checks are independent, so unlocks add up: a best score of 60 activates button2 to
        // button5, and 300 or more activates all eleven. Buttons are only ever switched on, so a
        // button authored active stays visible below its threshold.
        if (PlayerPrefs.GetInt("BestScore") >= 20)
            button2.SetActive(true);
        if (PlayerPrefs.GetInt("BestScore") >= 35)
            button3.SetActive(true);
        if (PlayerPrefs.GetInt("BestScore") >= 45)
            button4.SetActive(true);
        if (PlayerPrefs.GetInt("BestScore") >= 55)
            button5.SetActive(true);
        if (PlayerPrefs.GetInt("BestScore") >= 65)
            button6.SetActive(true);
        if (PlayerPrefs.GetInt("BestScore") >= 70)
            button7.SetActive(true);
        if (PlayerPrefs.GetInt("BestScore") >= 90)
            button8.SetActive(true);
        if (PlayerPrefs.GetInt("BestScore") >= 130)
            button9.SetActive(true);
        if (PlayerPrefs.GetInt("BestScore") >= 175)
            button10.SetActive(true);
        if (PlayerPrefs.GetInt("BestScore") >= 200)
            button11.SetActive(true);
        if (PlayerPrefs.GetInt("BestScore") >= 300)
            button12.SetActive(true);
    }

    /// <summary>
    /// Application.LoadLevel looks scenes up by name, so each name here must match a scene included
    /// in the build.
    /// </summary>
    public virtual void Gameplay(){
        Application.LoadLevel("GamePlay2finalisimo");
    }

    public virtual void NextPage(){
        Application.LoadLevel("CupCakeSelect2");
    }

    public virtual void Back(){
        Application.LoadLevel("CupCakeSelect");
    }

    public virtual void Main()
    {
    }
}
