/*
 * Loads the scene named "Gameplay" whenever OpenGamePlayLevel is called.
 */
using UnityEngine;

[System.Serializable]
public class LevelLoader : UnityEngine.MonoBehaviour
{
	public virtual void OpenGamePlayLevel()
	{
		Application.LoadLevel("Gameplay");
	}
}
