/*
 * On load, enables the buttonusar canvas only when the saved "candyrocket" value equals 1.
 */
using UnityEngine;

[System.Serializable]
public class scorespawn : UnityEngine.MonoBehaviour
{
	public Canvas buttonusar;
	public Canvas buttonbuy2;

	public virtual void Awake()
	{
		if (PlayerPrefs.GetInt("candyrocket") == 1) buttonusar.enabled = true;
	}
}
