// The player's part, on the engine stand-in: builds the scenes in code, sends the scripts the
// engine's messages and reads one command a line: load SCENE, click NAME, touch A B, show.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Game
{
    /// <summary>
    /// Maps each name that Main's argument, a load command or a level request can name to the
    /// method that builds that scene. Lookups are case-sensitive, so Gameplay and GamePlay are two
    /// scenes. A name that is not a key makes Load print no scene and keeps the old scene.
    /// </summary>
    private static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>
    {
        { "Menu", Menu }, { "CupCakeSelect", CupCakeSelect }, { "CupCakeSelect2", CupCakeSelect2 },
        { "GamePlay2finalisimo", GamePlay2finalisimo }, { "Gameplay", Gameplay }, { "GamePlay", GamePlay },
    };
    // The scripts that fill their GameObject fields themselves with GameObject.Find.
    private static readonly Type[] findsItsOwn = { typeof(CharacterSpawner), typeof(CharacterSpawner1), typeof(CharacterSpawnerfinal) };
    // Each button of the scene: the object whose script has the handler, and the object that must be active to click it.
    private static Dictionary<string, string[]> buttons = new Dictionary<string, string[]>();

    /// <summary>
    /// Without an argument the game starts in Menu. One Frame runs before the first command, so the
    /// first Update and OnGUI come without input, and each command brings one more frame. Reading
    /// stops at end of input or once a script calls Application.Quit. Main never resets
    /// quitRequested, so a caller that runs it again must clear it first.
    /// </summary>
    public static void Main(string[] args)
    {
        Load(args.Length > 0 ? args[0] : "Menu");
        Frame();
        string line;
        while (!Application.quitRequested && (line = Console.ReadLine()) != null)
            Command(line);
    }

    private static void Command(string line)
    {
        // Removing empty entries lets extra spaces pass. Any other word count or keyword prints
        // the usage line.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 2 && words[0] == "load")
            Load(words[1]);
        else if (words.Length == 2 && words[0] == "click")
            Click(words[1]);
        else if (words.Length == 3 && words[0] == "touch")
            Touch(words[1], words[2]);
        else if (words.Length == 1 && words[0] == "show")
            Show();
        else
            Console.WriteLine("commands: load SCENE, click NAME, touch A B, show");
        // This frame runs even after a bad command. A click that Click just set is seen by this
        // frame's Update and then cleared.
        Frame();
    }

    private static void Load(string name)
    {
        // An unknown name returns before anything is cleared, so the current scene stays as it
        // was.
        Action build;
        if (!scenes.TryGetValue(name, out build))
        {
            Console.WriteLine("no scene " + name);
            return;
        }
        // GameObject's constructor adds to this same list, so the list must be cleared before
        // build runs, or the old objects would still be found and sent messages.
        GameObject.all.Clear();
        buttons.Clear();
        build();
        Console.WriteLine("scene " + name);
        // Awake, Main and Start each go to every active object before the next message starts, so
        // each Start runs after all Awake calls.
        Send("Awake");
        Send("Main");
        Send("Start");
    }

    private static void Frame()
    {
        // Update comes before OnGUI in every frame.
        Send("Update");
        Send("OnGUI");
        // Clearing the flag after the messages makes a click last exactly one frame.
        Input.leftButtonUp = false;
        string next = Application.levelToLoad;
        Application.levelToLoad = null;
        // A level requested during this frame is built after it and gets a frame of its own at
        // once. That frame may request yet another level, which the recursion follows.
        if (next != null)
        {
            Load(next);
            Frame();
        }
    }

    private static void Send(string message)
    {
        // A copy is walked because handlers may create or destroy objects. Objects added during
        // the pass are not reached. One destroyed earlier in the same pass fails
        // activeInHierarchy, which checks membership in the list, so it is skipped.
        foreach (GameObject o in GameObject.all.ToArray())
        {
            if (o.activeInHierarchy)
                o.SendMessage(message);
        }
    }

    private static void Click(string name)
    {
        string[] button;
        // A name in the button table calls the script method of that same name on the target
        // object. It does so only if the gate is active, since Find returns active objects only,
        // any Button on the gate is interactable and any Canvas on it is enabled. For example,
        // click Cup3 with HighScore.button3 still inactive prints Cup3 can't be clicked.
        if (buttons.TryGetValue(name, out button))
        {
            GameObject gate = GameObject.Find(button[1]);
            Button b = gate == null ? null : gate.GetComponent<Button>();
            Canvas c = gate == null ? null : gate.GetComponent<Canvas>();
            if (gate == null || (b != null && !b.interactable) || (c != null && !c.enabled))
                Console.WriteLine(name + " can't be clicked");
            else
                GameObject.Find(button[0]).SendMessage(name);
            return;
        }
        GameObject o = GameObject.Find(name);
        if (o == null)
        {
            Console.WriteLine("no " + name + " here");
            return;
        }
        Input.mousePosition = o.position;
        Input.leftButtonUp = true;
    }

    private static void Touch(string a, string b)
    {
        // Both objects must be active. The first one missing is the one named in the message.
        GameObject first = GameObject.Find(a), second = GameObject.Find(b);
        if (first == null || second == null)
        {
            Console.WriteLine("no " + (first == null ? a : b) + " here");
            return;
        }
        // The 3D and 2D checks are independent. A pair that shares neither collider kind receives
        // nothing and prints nothing.
        Contact<Collider>(first, second, "OnTriggerEnter");
        Contact<Collider2D>(first, second, "OnTriggerEnter2D");
    }

    private static void Contact<T>(GameObject a, GameObject b, string message) where T : Component
    {
        T ca = a.GetComponent<T>(), cb = b.GetComponent<T>();
        if (ca == null || cb == null)
            return;
        // Each side receives the other side's collider, and a receives it first.
        a.SendMessage(message, cb);
        b.SendMessage(message, ca);
    }

    private static void Show()
    {
        // The output has one line per active object, in creation order. A line holds the name,
        // followed by the text of any Text and TextMesh, canvas state and button state, so a bare
        // GameObject part prints just its name.
        foreach (GameObject o in GameObject.all)
        {
            if (!o.activeInHierarchy)
                continue;
            string line = o.name;
            foreach (Component c in o.GetComponents())
            {
                if (c is Text)
                    line += " \"" + ((Text)c).text + "\"";
                if (c is TextMesh)
                    line += " \"" + ((TextMesh)c).text + "\"";
                if (c is Canvas)
                    line += ((Canvas)c).enabled ? " canvas on" : " canvas off";
                if (c is Button)
                    line += ((Button)c).interactable ? " interactable" : " not interactable";
            }
            Console.WriteLine(line);
        }
    }

    // An object with these components; a script's GameObject, Text, TextMesh, Canvas and Button
    // fields each get an object of their own named "Script.field", GameObjects inactive and canvases disabled.
    private static GameObject Obj(string name, params Type[] components)
    {
        GameObject o = new GameObject(name);
        foreach (Type type in components)
        {
            Component script = o.AddComponent(type);
            // Non-script components such as colliders and cameras get no parts of their own.
            if (!(script is MonoBehaviour) || Array.IndexOf(findsItsOwn, type) >= 0)
                continue;
            // DeclaredOnly keeps to fields the script type declares itself. Without it, the
            // inherited public Component.gameObject field would be overwritten with a new part.
            foreach (FieldInfo f in type.GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
            {
                // Fields of other types, such as numbers, strings, sprites or arrays, keep their
                // defaults.
                if (f.FieldType != typeof(GameObject) && !f.FieldType.IsSubclassOf(typeof(Component)))
                    continue;
                GameObject part = new GameObject(type.Name + "." + f.Name);
                // A GameObject field's part starts inactive, so Find and Show miss it until the
                // script activates it. A component field's part starts active.
                part.SetActive(f.FieldType != typeof(GameObject));
                Component c = f.FieldType == typeof(GameObject) ? null : part.AddComponent(f.FieldType);
                if (c is Canvas)
                    ((Canvas)c).enabled = false;
                // The field holds the component where there is one and the part itself otherwise.
                // For example, Score.canvasmenu holds a disabled Canvas on an active object of
                // that name.
                f.SetValue(script, (object)c ?? part);
            }
        }
        return o;
    }

    private static void Objects(string name, int count, string tag, params Type[] components)
    {
        // Numbering starts at 1, so Coin with count 3 gives Coin1, Coin2 and Coin3, all with the
        // same tag.
        for (int i = 1; i <= count; i++)
            Obj(name + i, components).tag = tag;
    }

    private static void Nest(string child, string parent)
    {
        // Both names are searched in the full list, inactive objects included. A child under an
        // inactive parent stays hidden from Find and Show until the parent is active too.
        GameObject.all.Find(o => o.name == child).parent = GameObject.all.Find(o => o.name == parent);
    }

    private static void Buttons(string target, params string[] names)
    {
        // Each of these buttons gates on its own target, which has no Button or Canvas, so it can
        // be clicked whenever the target object is active.
        foreach (string name in names)
            buttons[name] = new[] { target, target };
    }

    // The button of character n, shown once HighScore unlocks it.
    private static void Character(string target, string name, int n)
    {
        // For example, Character("CupCakeChoose", "Cup3", 3) gates on HighScore.button3. Character
        // 1 gates on the target itself and can always be clicked.
        buttons[name] = new[] { target, n == 1 ? target : "HighScore.button" + n };
    }

    private static void Menu()
    {
        Obj("MainMenuController", typeof(MainMenuController));
        Obj("CupcakeUnlockMenu", typeof(CupcakeUnlockMenu));
        for (int i = 2; i <= 4; i++)
            Nest("CupcakeUnlockMenu.cupcake" + i, "CupcakeUnlockMenu.selectcontainer");
        Obj("MenuScore", typeof(MenuScore));
        Obj("menucandyfinal", typeof(menucandyfinal));
        Obj("LevelLoader", typeof(LevelLoader));
        Obj("Openlevel", typeof(Openlevel));
        Obj("FuncionesBotonesQuit", typeof(FuncionesBotonesQuit));
        Buttons("MainMenuController", "Gotomainmenu");
        Buttons("CupcakeUnlockMenu", "Selectcaca");
        Buttons("LevelLoader", "OpenGamePlayLevel");
        Buttons("Openlevel", "Levelopen");
        Buttons("FuncionesBotonesQuit", "GoToMainMenu");
    }

    private static void CupCakeSelect()
    {
        GameObject camera = Obj("MainCamera", typeof(Camera));
        camera.tag = "MainCamera";
        // The camera sits at x = y = 0, so a click ray at a player's position goes straight down z
        // through that player.
        camera.position = new Vector3(0, 0, -50);
        for (int i = 1; i <= 6; i++)
            Obj("Player" + i, typeof(BoxCollider)).position = new Vector3(100 * i, 0, 0);
        Obj("CharacterSelect", typeof(CharacterSelect));
        Obj("CupCakeChoose", typeof(CupCakeChoose));
        Obj("HighScore", typeof(HighScore));
        for (int i = 1; i <= 6; i++)
        {
            Character("CupCakeChoose", "Cup" + i, i);
            // Click calls the method named by the button, so character 3's selected button must
            // carry that exact name.
            Character("CupCakeChoose", i == 3 ? "SelectedCup33" : "SelectedCup" + i, i);
        }
        Buttons("HighScore", "Gameplay", "NextPage");
    }

    private static void CupCakeSelect2()
    {
        Obj("CupCakeChoose2", typeof(CupCakeChoose2));
        Obj("HighScore", typeof(HighScore));
        Obj("scorespawn", typeof(scorespawn));
        for (int i = 1; i <= 12; i++)
        {
            Character("CupCakeChoose2", "Cup" + i, i);
            Character("CupCakeChoose2", "SelectedCup" + i, i);
        }
        Buttons("CupCakeChoose2", "Candy1Buy", "Candy2Buy");
        foreach (string n in new[] { "1", "2" })
        {
            // For the first candy the text object has no number (buttontexto), while for the
            // second it is buttontexto2.
            Nest("CupCakeChoose2.botonbuy" + n, "CupCakeChoose2.buttonbuy" + n);
            Nest("CupCakeChoose2.buttontexto" + (n == "1" ? "" : n), "CupCakeChoose2.buttonbuy" + n);
            // A use click needs the matching botonbuy part active, and that part sits under
            // buttonbuy.
            buttons["Candy" + n + "buyactive"] = new[] { "CupCakeChoose2", "CupCakeChoose2.botonbuy" + n };
        }
        buttons["Candy2"] = new[] { "CupCakeChoose2", "scorespawn.buttonusar" };
        Buttons("HighScore", "Gameplay", "Back");
    }

    private static void GamePlay2finalisimo()
    {
        // Player1 to Player6 are plain objects for the spawner to choose among. They are distinct
        // from the tagged Player that touch uses.
        Objects("Player", 6, "Untagged");
        Obj("CharacterSpawner", typeof(CharacterSpawner));
        Obj("PlayerSkinSelector", typeof(PlayerSkinSelector));
        Obj("Player", typeof(Collider2D), typeof(CoinScore)).tag = "Player";
        Objects("Candy", 3, "candy", typeof(Collider2D));
        Obj("Collectable", typeof(Collider2D), typeof(Colectables));
        Obj("Rock", typeof(Collider2D));
    }

    private static void Gameplay()
    {
        Objects("Player", 4, "Untagged");
        Obj("CharacterSpawner1", typeof(CharacterSpawner1));
        Obj("Player", typeof(Collider), typeof(Score), typeof(CoinCollector));
        Objects("Coin", 3, "coin", typeof(Collider));
        Objects("Chest", 2, "Chest", typeof(Collider));
        Obj("Rock", typeof(Collider));
    }

    private static void GamePlay()
    {
        Obj("Player2");
        Obj("CharacterSpawnerfinal", typeof(CharacterSpawnerfinal));
        Obj("Player", typeof(Collider), typeof(scorescorisimo));
        // Coin1 to Coin5 all share the coin tag.
        Objects("Coin", 5, "coin", typeof(Collider));
        Obj("Rock", typeof(Collider));
    }
}
