/*
 * Sits on a pickup. When an object tagged "Player" enters its trigger, it adds one to its own
 * candy field, shows "Score: " plus that count and destroys itself.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Colectables : MonoBehaviour
{
    public int candy;
    public Text candyscore;

    public virtual void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player") {
            Debug.Log("Other object is a coin");
            candy++;
            candyscore.text = "Score: " + candy;
            Debug.Log("Coin is now " + candy);
            Destroy(gameObject);
        }
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
