using System;
using UnityEngine;

/// <summary>
/// Reads the shared "selectedPlayer" choice and shows the second character object only when that
/// choice is 2.
/// </summary>
[Serializable]
public class CharacterSpawnerfinal : MonoBehaviour
{
    public GameObject Player2Object;
    public int savedPlayer;

    public virtual void Awake()
    {
        // PlayerPrefs.GetInt returns 0 when the key was never saved, so a fresh install hides the
        // object.
        savedPlayer = PlayerPrefs.GetInt("selectedPlayer");
        // GameObject.Find only finds active objects, so "Player2" must be active in the scene when
        // Awake runs.
        Player2Object = GameObject.Find("Player2");
        if (savedPlayer == 2)
            Player2Object.SetActive(true);
        else
            Player2Object.SetActive(false);
    }

    public virtual void Main()
    {
    }
}
