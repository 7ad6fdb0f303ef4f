/*
 * Handles a second selection page: twelve numbered characters plus two purchasable extras, saved
 * as 13 and 14. CupN and SelectedCupN only save their number under "selectedPlayer"; Candy1,
 * Candy2, SelectedCandy1 and SelectedCandy2 save 13 or 14. Purchases are PlayerPrefs flags:
 * "candy1buyactive" and "candyrocket" hold 1 once bought, and "candyfinal" is the candy balance
 * CoinScore also writes. Update rereads these every frame to set the labels and the two buttons'
 * interactable state. The buyactive methods spend candy, set the flag and load a scene.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class CupCakeChoose2 : MonoBehaviour
{
    public int selectedPlayer;
    public GameObject buttonbuy1;
    public GameObject buttonbuy2;
    /// <summary>
    /// Mirrors the "candy1buyactive" flag and is refreshed in Start, Awake and every Update; the
    /// checks below read PlayerPrefs directly instead of this field.
    /// </summary>
    public int candy1buyed;
    public int candyrocketbuyed;
    public Text buttontexto;
    public Text buttontexto2;
    public Button botonbuy1;
    public Button botonbuy2;

    public virtual void Start()
    {
        candy1buyed = PlayerPrefs.GetInt("candy1buyactive");
        candyrocketbuyed = PlayerPrefs.GetInt("candyrocket");
    }

    public virtual void Awake()
    {
        // Awake runs before Start, so labels come from the stored flags before the first frame. A
        // flag of 0 gives "Buy", 1 gives "Use", and any other value leaves the label as authored.
        candy1buyed = PlayerPrefs.GetInt("candy1buyactive");
        candyrocketbuyed = PlayerPrefs.GetInt("candyrocket");
        if (PlayerPrefs.GetInt("candy1buyactive") == 0)
            buttontexto.text = "Buy";
        if (PlayerPrefs.GetInt("candy1buyactive") == 1)
            buttontexto.text = "Use";
        // This interactable setting lasts only until the first Update, which recomputes it from
        // the candy balance.
        botonbuy1.interactable = true;
        if (PlayerPrefs.GetInt("candyrocket") == 0)
            buttontexto2.text = "Buy";
        if (PlayerPrefs.GetInt("candyrocket") == 1)
            buttontexto2.text = "Use";
        botonbuy2.interactable = true;
    }

    public virtual void Update()
    {
        candy1buyed = PlayerPrefs.GetInt("candy1buyactive");
        candyrocketbuyed = PlayerPrefs.GetInt("candyrocket");
        // Each purchase button is enabled when the balance reaches the price; below the price it
        // is enabled only if already bought. Example at price 35: a balance of 20 with flag 0 ends
        // false. A balance of 20 with flag 1 goes false, then true. A balance of 40 gives true
        // whatever the flag.
        if (PlayerPrefs.GetInt("candyfinal") <= 34)
            botonbuy1.interactable = false;
        if (PlayerPrefs.GetInt("candyfinal") >= 35)
            botonbuy1.interactable = true;
        else if (PlayerPrefs.GetInt("candy1buyactive") == 1)
            botonbuy1.interactable = true;
        // Update writes only "Buy", and only while the flag is 0. "Use" is set only in Awake, so a
        // flag that turns 1 mid-scene keeps the old text until Awake runs again.
        if (PlayerPrefs.GetInt("candy1buyactive") == 0)
            buttontexto.text = "Buy";
        // Same pattern as the first button, with a price of 80 and the "candyrocket" flag.
        if (PlayerPrefs.GetInt("candyfinal") <= 79)
            botonbuy2.interactable = false;
        if (PlayerPrefs.GetInt("candyfinal") >= 80)
            botonbuy2.interactable = true;
        else if (PlayerPrefs.GetInt("candyrocket") == 1)
            botonbuy2.interactable = true;
        if (PlayerPrefs.GetInt("candyrocket") == 0)
            buttontexto2.text = "Buy";
    }

    /// <summary>
    /// Saves 13 without reading "candy1buyactive"; Candy1buyactive is the method that checks the
    /// flag.
    /// </summary>
    public virtual void Candy1()
    {
        Debug.Log("Character 13 SELECTED");
        selectedPlayer = 13;
        PlayerPrefs.SetInt("selectedPlayer", selectedPlayer);
    }

    public virtual void Candy2()
    {
        Debug.Log("Character 14 SELECTED");
        selectedPlayer = 14;
        PlayerPrefs.SetInt("selectedPlayer", selectedPlayer);
    }

    /// <summary>
    /// Each CupN here matches SelectedCupN: it logs and saves its number without changing any
    /// object. Numbers above 6 match no branch in CharacterSpawner or CharacterSpawner1.
    /// </summary>
    public virtual void Cup1()
    {
        Debug.Log("Character 1 SELECTED");
        selectedPlayer = 1;
        PlayerPrefs.SetInt("selectedPlayer", selectedPlayer);
    }

    public virtual void Cup2()
    {
        Debug.Log("Character 2 SELECTED");
        selectedPlayer = 2;
        PlayerPrefs.SetInt("selectedPlayer", selectedPlayer);
    }

    public virtual void Cup3()
    {
        Debug.Log("Character 3 SELECTED");
        selectedPlayer = 3;
        PlayerPrefs.SetInt("selectedPlayer", selectedPlayer);
    }

    public virtual void Cup4()
    {
        Debug.Log("Character 4 SELECTED");
        selectedPlayer = 4;
        PlayerPrefs.SetInt("selectedPlayer", selectedPlayer);
    }

    public virtual void Cup5()
    {
        Debug.Log("Character 5 SELECTED");
        selectedPlayer = 5;
        PlayerPrefs.SetInt("selectedPlayer", selectedPlayer);
    }

    public virtual void Cup6()
    {
        Debug.Log("Character 6 SELECTED");
        selectedPlayer = 6;
        PlayerPrefs.SetInt("selectedPlayer", selectedPlayer);
    }

    public virtual void Cup7()
    {
        Debug.Log("Character 7 SELECTED");
        selectedPlayer = 7;
        PlayerPrefs.SetInt("selectedPlayer", selectedPlayer);
    }

    public virtual void Cup8()
    {
        Debug.Log("Character 8 SELECTED");
        selectedPlayer = 8;
        PlayerPrefs.SetInt("selectedPlayer", selectedPlayer);
    }

    public virtual void Cup9()
    {
        Debug.Log("Character 9 SELECTED");
        selectedPlayer = 9;
        PlayerPrefs.SetInt("selectedPlayer", selectedPlayer);
    }

    public virtual void Cup10()
    {
        Debug.Log("Character 10 SELECTED");
        selectedPlayer = 10;
        PlayerPrefs.SetInt("selectedPlayer", selectedPlayer);
    }

    public virtual void Cup11()
    {
        Debug.Log("Character 11 SELECTED");
        selectedPlayer = 11;
        PlayerPrefs.SetInt("selectedPlayer", selectedPlayer);
    }

    public virtual void Cup12()
    {
        Debug.Log("Character 12 SELECTED");
        selectedPlayer = 12;
        PlayerPrefs.SetInt("selectedPlayer", selectedPlayer);
    }

    public virtual void SelectedCup1()
    {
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

    public virtual void SelectedCup3()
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

    public virtual void SelectedCup7()
    {
        Debug.Log("Character 7 SELECTED");
        selectedPlayer = 7;
        PlayerPrefs.SetInt("selectedPlayer", selectedPlayer);
    }

    public virtual void SelectedCup8()
    {
        Debug.Log("Character 8 SELECTED");
        selectedPlayer = 8;
        PlayerPrefs.SetInt("selectedPlayer", selectedPlayer);
    }

    public virtual void SelectedCup9()
    {
        Debug.Log("Character 9 SELECTED");
        selectedPlayer = 9;
        PlayerPrefs.SetInt("selectedPlayer", selectedPlayer);
    }

    public virtual void SelectedCup10()
    {
        Debug.Log("Character 10 SELECTED");
        selectedPlayer = 10;
        PlayerPrefs.SetInt("selectedPlayer", selectedPlayer);
    }

    public virtual void SelectedCup11()
    {
        Debug.Log("Character 11 SELECTED");
        selectedPlayer = 11;
        PlayerPrefs.SetInt("selectedPlayer", selectedPlayer);
    }

    public virtual void SelectedCup12()
    {
        Debug.Log("Character 12 SELECTED");
        selectedPlayer = 12;
        PlayerPrefs.SetInt("selectedPlayer", selectedPlayer);
    }

    public virtual void SelectedCandy1()
    {
        Debug.Log("Character 13 SELECTED");
        selectedPlayer = 13;
        PlayerPrefs.SetInt("selectedPlayer", selectedPlayer);
    }

    public virtual void SelectedCandy2()
    {
        Debug.Log("Character 14 SELECTED");
        selectedPlayer = 14;
        PlayerPrefs.SetInt("selectedPlayer", selectedPlayer);
    }

    /// <summary>
    /// Only reveals buttonbuy1, as Candy2Buy does buttonbuy2; nothing is spent or saved until a
    /// buyactive method runs.
    /// </summary>
    public virtual void Candy1Buy()
    {
        buttonbuy1.SetActive(true);
    }

    public virtual void Candy2Buy()
    {
        buttonbuy2.SetActive(true);
    }

    public virtual void Candy1buyactive()
    {
        // A press with the flag at 0 sets it to 1, takes 35 from "candyfinal" and loads
        // "GamePlay2finalisimo". Example: a balance of 50 becomes 15. The 35 is the same figure
        // Update uses to enable botonbuy1.
        if (PlayerPrefs.GetInt("candy1buyactive") == 0) {
            candy1buyed = 1;
            PlayerPrefs.GetInt("candy1buyactive");
            PlayerPrefs.SetInt("candy1buyactive", candy1buyed);
            PlayerPrefs.SetInt("candyfinal", PlayerPrefs.GetInt("candyfinal") - 35);
            Application.LoadLevel("GamePlay2finalisimo");
        }
        // The block above has just set the flag to 1, so this check also passes in the same call
        // and buying also saves 13. Later presses skip the purchase and only select.
        if (PlayerPrefs.GetInt("candy1buyactive") == 1) {
            Debug.Log("Character 13 SELECTED");
            selectedPlayer = 13;
            PlayerPrefs.SetInt("selectedPlayer", selectedPlayer);
        }
    }

    public virtual void Candy2buyactive()
    {
        // Same flow at a price of 80 with "candyrocket": a balance of 100 becomes 20, and the
        // check below then saves 14.
        if (PlayerPrefs.GetInt("candyrocket") == 0) {
            candyrocketbuyed = 1;
            PlayerPrefs.GetInt("candyrocket");
            PlayerPrefs.SetInt("candyrocket", candyrocketbuyed);
            PlayerPrefs.SetInt("candyfinal", PlayerPrefs.GetInt("candyfinal") - 80);
            Application.LoadLevel("GamePlay2finalisimo");
        }
        if (PlayerPrefs.GetInt("candyrocket") == 1) {
            Debug.Log("Character 14 Selected");
            selectedPlayer = 14;
            PlayerPrefs.SetInt("selectedPlayer", selectedPlayer);
        }
    }

    public virtual void Main()
    {
    }
}
