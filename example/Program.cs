// The start: does the engine's part. It builds each scene in code, loads "main",
// and plays frames from the commands read on standard input (see README.md).
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

static class Program
{
    static void Main()
    {
        // The invariant culture makes float.Parse read "0.5" and the Vector3 output print "(1.5,
        // 2, 0)" the same way on any machine, so commands and printed lines stay in one fixed
        // format.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        // Each scene name maps to a builder that only creates objects; Load runs the builder and
        // then calls Start on every script it made, so builders can set fields that Start will
        // read.
        Engine.Scenes["main"] = Hub;
        Engine.Scenes["switch"] = Switch;
        Engine.Scenes["wa-pu"] = Warp;
        Engine.Scenes["iraira"] = Iraira;
        Engine.Scenes["toumei"] = Toumei;
        Engine.Load("main");
        string line;
        // The loop ends at the end of input or once Application.Quit has set Engine.Quit; any
        // commands after that are never read.
        while (!Engine.Quit && (line = Console.ReadLine()) != null)
        {
            var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) continue;
            // Commands other than these five fall through the switch and are ignored.
            switch (words[0])
            {
                case "key":
                    Engine.Frame(Enum.Parse<KeyCode>(words[1]));
                    break;
                case "hit":
                    // Find returns only an active object, so a name that is missing or inactive
                    // gives null, and that frame runs with no touch.
                    Engine.Frame(KeyCode.None, GameObject.Find(words[1]));
                    break;
                case "move":
                    // The first active object tagged Player is moved, and then one frame runs so
                    // that its scripts see the new position.
                    Engine.Player.transform.position = new Vector3(float.Parse(words[1]), float.Parse(words[2]), float.Parse(words[3]));
                    Engine.Frame();
                    break;
                case "wait":
                    // Seconds become frames at 60 per second, so "wait 2.5" runs 150 frames. With
                    // timeScale 0 the frames still run, but Time.time does not advance.
                    for (int i = (int)Math.Round(float.Parse(words[1]) * 60); i > 0 && !Engine.Quit; i--)
                        Engine.Frame();
                    break;
                case "show":
                    Show();
                    break;
            }
        }
    }

    /// <summary>
    /// Inactive objects are left out, and so are their children. Each line shows the name, the
    /// position and any Text, Camera or MeshRenderer, with the text and whether the component is
    /// enabled.
    /// </summary>
    static void Show()
    {
        Console.WriteLine("show " + Engine.SceneName + " timeScale " + Time.timeScale);
        foreach (var obj in Engine.Objects.Where(o => o.activeInHierarchy))
        {
            var line = obj.name + " " + obj.transform.position;
            var parts = new Behaviour[] { obj.GetComponent<Text>(), obj.GetComponent<Camera>(), obj.GetComponent<MeshRenderer>() };
            foreach (var part in parts.Where(p => p != null))
                line += " " + part.GetType().Name + (part is Text text ? " \"" + text.text + "\"" : "") + (part.enabled ? " on" : " off");
            Console.WriteLine(line);
        }
    }

    /// <summary>
    /// The GameObject constructor already adds the object to Engine.Objects, so every object made
    /// here is in the scene that is being built.
    /// </summary>
    static GameObject Make(string name, GameObject parent = null)
    {
        var obj = new GameObject(name);
        if (parent != null) obj.transform.SetParent(parent.transform);
        return obj;
    }

    static T Make<T>(string name, GameObject parent = null) where T : Component, new()
    {
        return Make(name, parent).AddComponent<T>();
    }

    static void Tagged(params string[] names)
    {
        foreach (var name in names)
            Make(name).tag = name;
    }

    // The hub: title, stage pads, ranking boards and the player that walks between them.
    static void Hub()
    {
        // Scripts get Update in the order of Engine.Objects, so the order of the Make calls in
        // this builder is also their order within a frame.
        Make<check>("check");
        Make<title>("title");
        Make<Text>("TextTitle");
        Make<Text>("Textsousa");
        var stageall = Make("stageall");
        for (int i = 1; i <= 4; i++)
            Make("stage" + i + "try", stageall).SetActive(false);
        var result = Make("result", Make("Result"));
        result.SetActive(false);
        // texts[0] is the board's heading, and texts[1] to texts[5] are the five places in order.
        var texts = new[] { "ResultText", "firsts", "seconds", "thirds", "fourths", "fifths" }.Select(n => Make<Text>(n, result)).ToArray();
        Make<Camera>("ca1", Make("ca"));
        for (int i = 1; i <= 4; i++)
            Make("stage" + i);
        for (int i = 1; i <= 4; i++)
            Make("score" + i);
        var prefab = new GameObject("Players") { tag = "Player" };
        var select = prefab.AddComponent<stage>();
        var board = prefab.AddComponent<ranking>();
        // Both fields point at the prefab itself. Instantiate copies the fields as they are, so
        // the clone's fields still point at this prefab and not at the clone.
        select.Players = board.Players = prefab;
        board.Result = texts[0];
        board.firsts = texts[1];
        board.seconds = texts[2];
        board.thirds = texts[3];
        board.fourths = texts[4];
        board.fifths = texts[5];
        // Removing the prefab keeps it out of Find, Player, Start and Update, while it can still
        // be copied.
        Engine.Remove(prefab);
        // The copy is named "Players(Clone)" and is then renamed, so Show prints it as mainplayer.
        Object.Instantiate(prefab, new Vector3(0, 2, 0), Quaternion.identity).name = "mainplayer";
        Pause();
        Make<sousa>("sousa");
        Make<camera>("camera");
        Make<QuitOnEscape>("QuitOnEscape");
        Make<trialcheck>("trialcheck");
    }

    // TextX, imagex and the scripts that pause; made after the player, so that a pause holds.
    static void Pause()
    {
        Make<Text>("TextX");
        Make("imagex");
        Make<XKeyToggle>("XKeyToggle");
        Make<PauseController>("PauseController");
    }

    // A stage's player prefab, with jewerly; the stage adds its own script.
    static GameObject PlayerPrefab()
    {
        var prefab = new GameObject("player") { tag = "Player" };
        prefab.AddComponent<jewerly>();
        // Like the hub prefab, this one stays outside the scene; each stage adds its own script
        // before Stage instantiates it.
        Engine.Remove(prefab);
        return prefab;
    }

    // What every stage holds: the player, the timer, the pause, quit and the Emerald.
    static void Stage(GameObject prefab)
    {
        Object.Instantiate(prefab, new Vector3(0, 2, 0), Quaternion.identity).name = "player";
        Make<Text>("TextSC");
        Pause();
        var timer = Make<timetrial>("timer");
        // The timer's Text is a child of the timer object and starts at "00:00".
        Make<Text>("Text", timer.gameObject).text = "00:00";
        Make<QuitOnEscape>("QuitOnEscape");
        Make("Emerald");
    }

    /// <summary>
    /// The GameObject is returned rather than the AudioSource, and AudioSource.Play prints this
    /// name as "sound NAME".
    /// </summary>
    static GameObject Sound(string name)
    {
        return Make<AudioSource>(name).gameObject;
    }

    static void Switch()
    {
        Tagged("switch1", "switch11", "switch2", "switch22", "switch3", "switch33");
        var script = PlayerPrefab().AddComponent<swich>();
        // PlayClipAtPoint prints the clip's name, so this name is what the output shows.
        script.sound1 = new AudioClip { name = "sound1" };
        Stage(script.gameObject);
    }

    static void Warp()
    {
        Tagged("wa-pu1", "wa-pu2", "wa-pu3", "wa-pu4");
        var script = PlayerPrefab().AddComponent<CollisionSpawner>();
        script.players = script.gameObject;
        script.PickupSound1 = Sound("PickupSound1");
        script.PickupSound2 = Sound("PickupSound2");
        script.PickupSound3 = Sound("PickupSound3");
        script.PickupSound4 = Sound("PickupSound4");
        script.FallSound = Sound("FallSound");
        Stage(script.gameObject);
    }

    static void Iraira()
    {
        Make("check1");
        Make("check2");
        var across = Make<HorizontalMover>("platform1");
        across.speed = 0.5f;
        across.LeftX = -10;
        across.RightX = 10;
        var up = Make<VerticalMover>("platform2");
        up.speed = 0.5f;
        up.transform.position = new Vector3(0, 2, 0);
        var script = PlayerPrefab().AddComponent<checkpoint>();
        script.players = script.gameObject;
        script.FirstSound = Sound("FirstSound");
        script.SecondSound = Sound("SecondSound");
        script.ThirdSound = Sound("ThirdSound");
        Stage(script.gameObject);
    }

    static void Toumei()
    {
        // The renderer is added already disabled, so the first Show lists "MeshRenderer off".
        Make<kashi>("walls").gameObject.AddComponent<MeshRenderer>().enabled = false;
        Make<sound>("cue").Clip = new AudioClip { name = "cue" };
        Stage(PlayerPrefab());
    }
}
