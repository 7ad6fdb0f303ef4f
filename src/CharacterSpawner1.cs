/*
 * Does the same as CharacterSpawner, but for four objects named Player1 to Player4. Awake reads
 * the saved "selectedPlayer" number, activates the matching object and deactivates the other
 * three.
 */
using System;
using UnityEngine;

[Serializable]
public class CharacterSpawner1 : MonoBehaviour
{
    public GameObject Player1Object;
    public GameObject Player2Object;
    public GameObject Player3Object;
    public GameObject Player4Object;
    public Sprite cupcake;
    public int savedPlayer;

    public virtual void Awake()
    {
        // An unsaved key reads as 0 and is handled like 1. Values of 5 and above, including the 5
        // and 6 the six-character selectors save, hit no branch and leave all four objects as they
        // are.
        savedPlayer = PlayerPrefs.GetInt("selectedPlayer");
        // All four objects must be active when Awake runs, because GameObject.Find skips inactive
        // ones and a null here makes the SetActive calls throw.
        Player1Object = GameObject.Find("Player1");
        Player2Object = GameObject.Find("Player2");
        Player3Object = GameObject.Find("Player3");
        Player4Object = GameObject.Find("Player4");
        if (savedPlayer == 0) {
            Player1Object.SetActive(true);
            Player2Object.SetActive(false);
            Player3Object.SetActive(false);
            Player4Object.SetActive(false);
        }
        else if (savedPlayer == 1) {
            Player1Object.SetActive(true);
            Player2Object.SetActive(false);
            Player3Object.SetActive(false);
            Player4Object.SetActive(false);
        }
        else if (savedPlayer == 2) {
            Player2Object.SetActive(true);
            Player1Object.SetActive(false);
            Player3Object.SetActive(false);
            Player4Object.SetActive(false);
        }
        else if (savedPlayer == 3) {
            Player3Object.SetActive(true);
            Player1Object.SetActive(false);
            Player2Object.SetActive(false);
            Player4Object.SetActive(false);
        }
        else if (savedPlayer == 4) {
            Player4Object.SetActive(true);
            Player1Object.SetActive(false);
            Player2Object.SetActive(false);
            Player3Object.SetActive(false);
        }
    }

    public virtual void Main()
    {
    }
}
