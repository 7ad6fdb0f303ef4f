/*
 * Counts candy pickups and keeps a running total across sessions in the "candyfinal" key. Start
 * adds the saved total to the candy field. Each trigger contact with a "candy"-tagged object then
 * adds one, updates candyscore, destroys the pickup and saves the new total.
 */
using System;
using UnityEngine;

[Serializable]
public class CoinScore : MonoBehaviour
{
    public int candy;
    public GUISkin customSkin;
    public Canvas canvas1;
    public TextMesh candyscore;
    public TextMesh candyscore2;
    public bool gameOver;

    public virtual void Start()
    {
        // Example: a saved 10 and an inspector value of 0 start the count at 10, and one pickup
        // saves 11.
        candy = PlayerPrefs.GetInt("candyfinal") + candy;
        candyscore.text = " " + candy;
    }

    public virtual void OnTriggerEnter2D(Collider2D other)
    {
        Debug.Log("OnTriggerEnter() was called");
        if (other.tag == "candy") {
            candy++;
            candyscore.text = " " + candy;
            Debug.Log("Other object is a coin");
            Debug.Log("Score is now " + candy);
            Destroy(other.gameObject);
            PlayerPrefs.SetInt("candyfinal", candy);
        }
    }

    public virtual void Awake()
    {
        if (!gameOver)
            gameOver = true;
    }

    public virtual void Main()
    {
        candyscore.text = "Candy: " + candy;
        candyscore2.text = "Candy: " + candy;
    }
}
