/*
 * Loads the scene named "GamePlay" when Levelopen is called; Update does nothing.
 */
using UnityEngine;

[System.Serializable]
public class Openlevel : UnityEngine.MonoBehaviour
{
	public virtual void Levelopen()
	{
		Application.LoadLevel("GamePlay");
	}

	public virtual void Update()
	{
	}
}
