/*
 * Closes the application whenever GoToMainMenu is called.
 */
using UnityEngine;

[System.Serializable]
public class FuncionesBotonesQuit : UnityEngine.MonoBehaviour
{
	public virtual void GoToMainMenu()
	{
		Application.Quit();
	}
}
