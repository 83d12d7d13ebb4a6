// The start: plays Unity's part for the scenes "Menu" and "Game", a frame of typed input a line.
using static System.Reflection.BindingFlags;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Runs the scripts one frame per input line: the line's words feed Input, any active script's
// public, declared method named exactly as the whole line is invoked, and then each script gets
// Update. Trigger enter and exit calls for the player come from comparing its touching colliders
// between frames, a requested scene then replaces the current one, and every object not tagged
// Coin is printed, followed by the cursor flag.
Player player = null;
var touching = new List<Collider>();
Load("Menu");
for (string line; (line = Console.ReadLine()) != null;)
{
    Input.words = line.Split(' ');
    foreach (var script in Scripts())
        script.GetType().GetMethod(line, Instance | Public | DeclaredOnly)?.Invoke(script, null);
    foreach (var script in Scripts())
        Call(script, "Update");
    if (player)
    {
        // Touching counts colliders within 0.5 of the player's position, so a watermelon at z=1
        // enters once the player passes z=0.5; the player's own collider is dropped.
        var now = Physics.Touching(player.transform.position).Where(c => c.gameObject != player.gameObject).ToList();
        foreach (var other in now.Except(touching))
            Call(player, "OnTriggerEnter", other);
        foreach (var other in touching.Except(now))
            Call(player, "OnTriggerExit", other);
        touching = now;
    }
    if (SceneManager.requested != null)
        Load(SceneManager.requested);
    foreach (var o in GameObject.scene.Where(o => o.tag != "Coin"))
        Console.WriteLine($"{o.name} {o.active} {o.transform.position} {o.transform.eulerAngles} {o.GetComponent<Text>()?.text}".TrimEnd());
    Console.WriteLine("cursor " + Cursor.visible);
}

List<MonoBehaviour> Scripts() => GameObject.scene.Where(o => o.active).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

// Non-public methods are included so private Update, Start and trigger handlers are found; a
// script lacking the method is skipped.
void Call(object script, string method, params object[] args) => script.GetType().GetMethod(method, Instance | NonPublic | Public)?.Invoke(script, args);

GameObject Place(string name, float x, float y, float z)
{
    var placed = new GameObject(name);
    placed.transform.position = new(x, y, z);
    placed.AddComponent<Collider>();
    return placed;
}

void Load(string name)
{
    GameObject.scene.Clear();
    SceneManager.requested = null;
    // Clearing touching keeps colliders from the old scene from producing exit calls on the new
    // player.
    touching.Clear();
    player = null;
    if (name == "Menu")
        new GameObject("MainMenu").AddComponent<MenuScript>().panel = new GameObject("Options") { active = false };
    else
    {
        new GameObject("Canvas").AddComponent<GameMenuScript>().menu = new GameObject("PauseMenu") { active = false };
        player = Place("Player", 0, 0, 0).AddComponent<Player>();
        player.gameObject.AddComponent<Rigidbody>();
        (player.head = new GameObject("Head")).transform.position = new(0, 1, 0);
        player.head.transform.SetParent(player.transform);
        player.text = new GameObject("Counter").AddComponent<Text>();
        player.infoText = new GameObject("Info").AddComponent<Text>();
        for (int z = 1; z <= 40; z++)
            Place("Watermelon", 0, 0, z).tag = "Coin";
        player.Exit = Place("ExitDoor", 0, 0, 42);
        Place("Box", 0, 1, -2).AddComponent<Rigidbody>();
    }
    // Start runs only after the whole scene is built, so the references set above are already in
    // place.
    foreach (var script in Scripts())
        Call(script, "Start");
}
