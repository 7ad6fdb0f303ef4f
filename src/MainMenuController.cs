/*
 * Gotomainmenu activates the container object and every object beneath it.
 */
using System;
using UnityEngine;

[Serializable]
public class MainMenuController : MonoBehaviour
{
    public GameObject container;

    public virtual void Gotomainmenu()
    {
        container.SetActiveRecursively(true);
    }

    public virtual void Main()
    {
    }
}
