/*
 * Turns a left-mouse release over one of six named colliders into a saved character choice. Update
 * casts a ray from the main camera through the cursor, and the name of the collider it hits within
 * 100 units decides which SelectedCharacterN runs. Each of those writes its number into
 * selectedPlayer and into the "selectedPlayer" PlayerPrefs key, which the spawner scripts read in
 * their Awake.
 */
using System;
using UnityEngine;

[Serializable]
public class CharacterSelect : MonoBehaviour
{
    public int selectedPlayer;
    public Type Slot1Type = typeof(GameObject);
    public Type Slot2Type = typeof(GameObject);
    public Type Slot3Type = typeof(GameObject);
    public Type Slot4Type = typeof(GameObject);

    public virtual void Update()
    {
        // GetMouseButtonUp is true only on the frame the button is released, so pressing and
        // holding selects nothing until release.
        if (Input.GetMouseButtonUp(0)) {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            // Physics.Raycast hits only 3D colliders; a click that misses, or hits beyond 100
            // units, leaves the stored choice as it was.
            if (Physics.Raycast(ray, out hit, 100)) {
                // Names are compared exactly, so an object renamed to "player1" or "Player1 (1)"
                // can no longer be selected.
                if (hit.collider.name == "Player1")
                    SelectedCharacter1();
                if (hit.collider.name == "Player2")
                    SelectedCharacter2();
                if (hit.collider.name == "Player3")
                    SelectedCharacter3();
                if (hit.collider.name == "Player4")
                    SelectedCharacter4();
                if (hit.collider.name == "Player5")
                    SelectedCharacter5();
                if (hit.collider.name == "Player6")
                    SelectedCharacter6();
            }
        }
    }

    public virtual void SelectedCharacter1()
    {
        Debug.Log("Character 1 SELECTED");
        selectedPlayer = 1;
        PlayerPrefs.SetInt("selectedPlayer", selectedPlayer);
    }

    public virtual void SelectedCharacter2()
    {
        Debug.Log("Character 2 SELECTED");
        selectedPlayer = 2;
        PlayerPrefs.SetInt("selectedPlayer", selectedPlayer);
    }

    public virtual void SelectedCharacter3()
    {
        Debug.Log("Character 3 SELECTED");
        selectedPlayer = 3;
        PlayerPrefs.SetInt("selectedPlayer", selectedPlayer);
    }

    public virtual void SelectedCharacter4()
    {
        Debug.Log("Character 4 SELECTED");
        selectedPlayer = 4;
        PlayerPrefs.SetInt("selectedPlayer", selectedPlayer);
    }

    public virtual void SelectedCharacter5()
    {
        Debug.Log("Character 5 SELECTED");
        selectedPlayer = 5;
        PlayerPrefs.SetInt("selectedPlayer", selectedPlayer);
    }

    public virtual void SelectedCharacter6()
    {
        Debug.Log("Character 6 SELECTED");
        selectedPlayer = 6;
        PlayerPrefs.SetInt("selectedPlayer", selectedPlayer);
    }

    public virtual void Main()
    {
    }
}
