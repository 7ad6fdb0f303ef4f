/*
 * Backs a selection screen for six characters. Each CupN method shows its preview object and that
 * object's children, hides the other five, and saves N under "selectedPlayer". Each SelectedCupN
 * only saves its number and leaves the visible objects as they are. The numbers 1 to 6 are the
 * values that CharacterSpawner's branches respond to.
 */
using System;
using UnityEngine;

[Serializable]
public class CupCakeChoose : MonoBehaviour
{
    /// <summary>
    /// Holds the last choice made through this component; other scenes read the PlayerPrefs copy,
    /// not this field.
    /// </summary>
    public int selectedPlayer;
    public GameObject CupObject1;
    public GameObject CupObject2;
    public GameObject CupObject3;
    public GameObject CupObject4;
    public GameObject CupObject5;
    public GameObject CupObject6;

    /// <summary>
    /// All six CupObject fields must be assigned. Each CupN touches every one of them, and an empty
    /// field throws before the choice is saved.
    /// </summary>
    public virtual void Cup1()
    {
        CupObject1.SetActiveRecursively(true);
        CupObject2.SetActiveRecursively(false);
        CupObject3.SetActiveRecursively(false);
        CupObject4.SetActiveRecursively(false);
        CupObject5.SetActiveRecursively(false);
        CupObject6.SetActiveRecursively(false);
        // Saving comes after the visibility changes, so if one of the calls above throws, the
        // previously saved choice stays in place.
        selectedPlayer = 1;
        PlayerPrefs.SetInt("selectedPlayer", selectedPlayer);
    }

    public virtual void Cup2()
    {
        // Cup2 to Cup6 log the choice; Cup1 saves without logging.
        Debug.Log("Character 2 SELECTED");
        CupObject1.SetActiveRecursively(false);
        CupObject2.SetActiveRecursively(true);
        CupObject3.SetActiveRecursively(false);
        CupObject4.SetActiveRecursively(false);
        CupObject5.SetActiveRecursively(false);
        CupObject6.SetActiveRecursively(false);
        selectedPlayer = 2;
        PlayerPrefs.SetInt("selectedPlayer", selectedPlayer);
    }

    public virtual void Cup3()
    {
        Debug.Log("Character 3 SELECTED");
        CupObject1.SetActiveRecursively(false);
        CupObject2.SetActiveRecursively(false);
        CupObject3.SetActiveRecursively(true);
        CupObject4.SetActiveRecursively(false);
        CupObject5.SetActiveRecursively(false);
        CupObject6.SetActiveRecursively(false);
        selectedPlayer = 3;
        PlayerPrefs.SetInt("selectedPlayer", selectedPlayer);
    }

    public virtual void Cup4()
    {
        Debug.Log("Character 4 SELECTED");
        CupObject1.SetActiveRecursively(false);
        CupObject2.SetActiveRecursively(false);
        CupObject3.SetActiveRecursively(false);
        CupObject4.SetActiveRecursively(true);
        CupObject5.SetActiveRecursively(false);
        CupObject6.SetActiveRecursively(false);
        selectedPlayer = 4;
        PlayerPrefs.SetInt("selectedPlayer", selectedPlayer);
    }

    public virtual void Cup5()
    {
        Debug.Log("Character 5 SELECTED");
        CupObject1.SetActiveRecursively(false);
        CupObject2.SetActiveRecursively(false);
        CupObject3.SetActiveRecursively(false);
        CupObject4.SetActiveRecursively(false);
        CupObject5.SetActiveRecursively(true);
        CupObject6.SetActiveRecursively(false);
        selectedPlayer = 5;
        PlayerPrefs.SetInt("selectedPlayer", selectedPlayer);
    }

    public virtual void Cup6()
    {
        Debug.Log("Character 6 SELECTED");
        CupObject1.SetActiveRecursively(false);
        CupObject2.SetActiveRecursively(false);
        CupObject3.SetActiveRecursively(false);
        CupObject4.SetActiveRecursively(false);
        CupObject5.SetActiveRecursively(false);
        CupObject6.SetActiveRecursively(true);
        selectedPlayer = 6;
        PlayerPrefs.SetInt("selectedPlayer", selectedPlayer);
    }

    public virtual void SelectedCup1()
    {
        // Logs the same message as the matching CupN, so the console can't tell whether the
        // preview changed.
        Debug.Log("Character 1 SELECTED");
        selectedPlayer = 1;
        PlayerPrefs.SetInt("selectedPlayer", selectedPlayer);
    }

    public virtual void SelectedCup2()
    {
        Debug.Log("Character 2 SELECTED");
        selectedPlayer = 2;
        PlayerPrefs.SetInt("selectedPlayer", selectedPlayer);
    }

    /// <summary>
    /// Stores 3, the same number Cup3 saves, without changing which objects are shown.
    /// </summary>
    public virtual void SelectedCup33()
    {
        Debug.Log("Character 3 SELECTED");
        selectedPlayer = 3;
        PlayerPrefs.SetInt("selectedPlayer", selectedPlayer);
    }

    public virtual void SelectedCup4()
    {
        Debug.Log("Character 4 SELECTED");
        selectedPlayer = 4;
        PlayerPrefs.SetInt("selectedPlayer", selectedPlayer);
    }

    public virtual void SelectedCup5()
    {
        Debug.Log("Character 5 SELECTED");
        selectedPlayer = 5;
        PlayerPrefs.SetInt("selectedPlayer", selectedPlayer);
    }

    public virtual void SelectedCup6()
    {
        Debug.Log("Character 6 SELECTED");
        selectedPlayer = 6;
        PlayerPrefs.SetInt("selectedPlayer", selectedPlayer);
    }

    public virtual void Main()
    {
    }
}
