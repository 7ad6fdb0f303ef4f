/*
 * Shows the character chosen in an earlier scene and hides the other five. Awake reads the number
 * saved under "selectedPlayer" and looks up the objects named Player1 to Player6. It then
 * activates the object whose number matches and deactivates the rest.
 */
using System;
using UnityEngine;

[Serializable]
public class CharacterSpawner : MonoBehaviour
{
    public GameObject cupcake1;
    public GameObject cupcake2;
    public GameObject cupcake3;
    public GameObject cupcake4;
    public GameObject cupcake5;
    public GameObject cupcake6;
    public int savedPlayer;

    public virtual void Awake()
    {
        // GetInt returns 0 when the key was never set, and the first branch treats 0 like 1, so a
        // fresh install shows Player1.
        savedPlayer = PlayerPrefs.GetInt("selectedPlayer");
        // GameObject.Find skips inactive objects, so all six must be active when this runs. All
        // lookups happen before any SetActive(false), because a lookup after that call would
        // return null. A missing or inactive object gives null here, and the SetActive calls below
        // then throw.
        cupcake1 = GameObject.Find("Player1");
        cupcake2 = GameObject.Find("Player2");
        cupcake3 = GameObject.Find("Player3");
        cupcake4 = GameObject.Find("Player4");
        cupcake5 = GameObject.Find("Player5");
        cupcake6 = GameObject.Find("Player6");
        // A saved value outside 0 to 6, such as 13 or 14 written by CupCakeChoose2, matches no
        // branch and leaves all six objects in their scene state.
        if (savedPlayer == 0) {
            cupcake1.SetActive(true);
            cupcake2.SetActive(false);
            cupcake3.SetActive(false);
            cupcake4.SetActive(false);
            cupcake5.SetActive(false);
            cupcake6.SetActive(false);
        }
        else if (savedPlayer == 1) {
            cupcake1.SetActive(true);
            cupcake2.SetActive(false);
            cupcake3.SetActive(false);
            cupcake4.SetActive(false);
            cupcake5.SetActive(false);
            cupcake6.SetActive(false);
        }
        else if (savedPlayer == 2) {
            cupcake2.SetActive(true);
            cupcake1.SetActive(false);
            cupcake3.SetActive(false);
            cupcake4.SetActive(false);
            cupcake5.SetActive(false);
            cupcake6.SetActive(false);
        }
        else if (savedPlayer == 3) {
            cupcake1.SetActive(false);
            cupcake2.SetActive(false);
            cupcake3.SetActive(true);
            cupcake4.SetActive(false);
            cupcake5.SetActive(false);
            cupcake6.SetActive(false);
        }
        else if (savedPlayer == 4) {
            cupcake1.SetActive(false);
            cupcake2.SetActive(false);
            cupcake3.SetActive(false);
            cupcake4.SetActive(true);
            cupcake5.SetActive(false);
            cupcake6.SetActive(false);
        }
        else if (savedPlayer == 5) {
            cupcake1.SetActive(false);
            cupcake2.SetActive(false);
            cupcake3.SetActive(false);
            cupcake4.SetActive(false);
            cupcake5.SetActive(true);
            cupcake6.SetActive(false);
        }
        else if (savedPlayer == 6) {
            cupcake1.SetActive(false);
            cupcake2.SetActive(false);
            cupcake3.SetActive(false);
            cupcake4.SetActive(false);
            cupcake5.SetActive(false);
            cupcake6.SetActive(true);
        }
    }

    public virtual void Main()
    {
    }
}
