/*
 * Counts trigger hits with objects tagged "Chest", destroying each one, and draws the running
 * count on screen every GUI pass.
 */
using UnityEngine;

[System.Serializable]
public class CoinCollector : UnityEngine.MonoBehaviour
{
	public int coin = 0;

	public virtual void OnTriggerEnter(Collider other)
	{
		Debug.Log("OnTriggerEnter() was called");
		if ((other.tag == "Chest"))
		{
			Debug.Log("Other object is a coin");
			coin++;
			Debug.Log(("Score is now " + coin));
			Destroy(other.gameObject);
		}
	}

	public virtual void OnGUI()
	{
		GUILayout.Label("coin = " + coin);
	}
}
