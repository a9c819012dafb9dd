// The host's part, in place of the engine's scene and window: builds the scene that the scripts
// find by name, runs the engine stand-in's frame loop, takes typed commands and prints what the
// game shows.
using System;
using System.Globalization;
using System.IO;
using UnityEngine;

/// <summary>
/// Builds the scene by hand and plays it one frame a command; it keeps the fax page and the text
/// last printed from it, so a command's output ends with the page only when that text has changed.
/// </summary>
public class Bunker
{
    /// <summary>
    /// Seconds a frame: 50 frames a second.
    /// </summary>
    public const float FrameTime = 0.02f;

    private readonly TextMesh page;
    /// <summary>
    /// Starts empty, so no page prints until the fax first shows text; after that any change, an
    /// emptied page included, prints again.
    /// </summary>
    private string printed = string.Empty;

    public static void Main()
    {
        Bunker bunker = new Bunker();
        Console.WriteLine("Commands: click NAME, right, mouse X Y, esc, wait S, where NAME, sounds");
        string line;
        // quitCalled is checked before ReadLine, so once a script calls Application.Quit no
        // further line is read.
        while (!Engine.quitCalled && (line = Console.ReadLine()) != null)
        {
            bunker.Command(line, Console.Out);
        }
    }

    /// <summary>
    /// Builds the scene and runs its first frame, which opens the menu.
    /// </summary>
    public Bunker()
    {
        // Clears the static scene, input and started behaviours, so a second Bunker in the same
        // process, as each test makes, starts from nothing.
        Engine.Reset();
        GameObject camera = Place("Main Camera", 0.0f, 1.3f, -1.0f);
        // Camera.main looks for this tag and MouseTo relies on it, so the camera must exist before
        // the pointer is placed below.
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        // TokenController looks for this component on the object named Main Camera, so name and
        // component must stay together.
        GameController game = camera.AddComponent<GameController>();
        page = new GameObject("Zettel").AddComponent<TextMesh>();
        camera.AddComponent<ZettelManager>().page = page;
        game.map = Place("Map", -0.5f, 0.52f, 0.0f);
        // As prefabs these stay out of the scene, hidden from Find and FindGameObjectsWithTag;
        // Instantiate's copies join it as Lager(Clone) and Army(Clone), tag and field values
        // copied.
        game.lagerPrefab = new GameObject("Lager", true);
        game.lagerPrefab.tag = "Lager";
        game.lagerPrefab.AddComponent<LagerController>();
        game.armyPrefab = new GameObject("Army", true);
        game.armyPrefab.AddComponent<ArmyController>();
        game.lookLeft = Place("lookLeft", -2.0f, 1.2f, -0.6f);
        game.lookLeftClose = Place("lookLeftClose", -1.0f, 0.9f, 0.2f);
        game.lookRight = Place("lookRight", 2.0f, 1.2f, -0.6f);
        game.lookRightClose = Place("lookRightClose", 1.0f, 0.9f, 0.2f);
        game.lookMiddle = Place("lookMiddle", 0.0f, 0.6f, 0.0f);
        game.lookUp = Place("lookUp", 0.0f, 2.5f, 0.0f);
        game.lookFax = Place("lookFax", 0.9f, 0.75f, 0.1f);
        game.lookMenu = Place("lookMenu", -2.6f, 1.2f, -1.6f);

        // Made before the sources, since Source finds Soundplayer by name to parent each one.
        Sound sound = new GameObject("Soundplayer").AddComponent<Sound>();
        sound.ambient = Source("ambient");
        // Only ambient and fax get a filter, which the sounds command reports as muffled while
        // enabled.
        sound.ambient.gameObject.AddComponent<AudioLowPassFilter>();
        sound.fax = Source("fax");
        sound.fax.gameObject.AddComponent<AudioLowPassFilter>();
        sound.airplane = Source("airplane");
        sound.artillery = Source("artillery");
        sound.lightbulb = Source("lightbulb");
        sound.gun = Source("gun");
        sound.mine = Source("mine");
        sound.propaganda = Source("propaganda");
        sound.snipe = Source("snipe");
        // The ambient sound plays from the start, as the scene's source does on its own.
        sound.ambient.Play();

        new GameObject("START").AddComponent<TokenController>();
        new GameObject("EXIT").AddComponent<TokenController>();
        // Story turns the number after Token into a tactic index; the Info objects carry no
        // component.
        for (int i = 1; i <= 8; i++)
        {
            new GameObject("Token" + i).AddComponent<TokenController>();
            new GameObject("Info" + i);
        }
        new GameObject("Box006").AddComponent<FaxButtonController>();
        new GameObject("Box007").AddComponent<FaxButtonController>();
        new GameObject("Ohrenstoepsel").AddComponent<OhrenStoepselController>();
        new GameObject("lampenschirm").AddComponent<Rigidbody>();
        new GameObject("leuchtstoffroehreRB").AddComponent<Rigidbody>();
        // The pointer starts at the centre: half of the stub camera's 1920 by 1080 is (960, 540).
        MouseTo(0.5f, 0.5f);
        // This first frame calls Start on every behaviour added above, each being new to the
        // engine's started set.
        Engine.Frame(FrameTime);
    }

    /// <summary>
    /// Carries out one typed command; each takes one frame but wait. Then prints the fax page if
    /// its text has changed.
    /// </summary>
    public void Command(string line, TextWriter output)
    {
        // Split at the first space only, so the rest may hold spaces; an empty line leaves
        // words[0] empty and ends as an unknown command.
        string[] words = line.Trim().Split(' ', 2);
        string rest = words.Length > 1 ? words[1].Trim() : string.Empty;
        // Used only by mouse and wait; a rest that is not all numbers gives none, so such a
        // command falls through to unknown.
        float[] numbers = Numbers(rest);
        if ((words[0] == "click" || words[0] == "where") && GameObject.Find(rest) == null)
        {
            output.WriteLine("There is no object " + rest);
        }
        else if (words[0] == "click")
        {
            // OnMouseOver runs on this object's behaviours in the frame where Mouse0 is down;
            // pointed stays set until a mouse command clears it.
            Engine.pointed = GameObject.Find(rest);
            Frame(KeyCode.Mouse0);
        }
        else if (line.Trim() == "right")
        {
            Frame(KeyCode.Mouse1);
        }
        else if (line.Trim() == "esc")
        {
            Frame(KeyCode.Escape);
        }
        else if (words[0] == "mouse" && numbers.Length == 2)
        {
            Engine.pointed = null;
            MouseTo(numbers[0], numbers[1]);
            Engine.Frame(FrameTime);
        }
        else if (words[0] == "wait" && numbers.Length == 1)
        {
            // Frames are S over 0.02, rounded: wait 10 runs 500, wait 0.5 runs 25, a negative time
            // none; a quit stops it at once.
            for (int frame = 0; frame < Math.Round(numbers[0] / FrameTime) && !Engine.quitCalled; frame++)
                Engine.Frame(FrameTime);
        }
        else if (words[0] == "where")
        {
            foreach (GameObject item in Engine.scene.FindAll(o => o.name == rest))
            {
                Rigidbody body = item.GetComponent<Rigidbody>();
                output.WriteLine(rest + " at " + item.transform.position + " facing " + item.transform.forward + (body == null ? string.Empty : " moving " + body.velocity));
            }
        }
        else if (line.Trim() == "sounds")
        {
            // Goes through the scene in order; the invariant culture prints 0.5 with a point and
            // 1.0 as 1.
            foreach (GameObject item in Engine.scene)
            {
                AudioSource source = item.GetComponent<AudioSource>();
                AudioLowPassFilter filter = item.GetComponent<AudioLowPassFilter>();
                if (source != null && source.isPlaying)
                    output.WriteLine(item.name + " plays at volume " + source.volume.ToString(CultureInfo.InvariantCulture) + (filter != null && filter.enabled ? ", muffled" : string.Empty));
            }
        }
        else
        {
            output.WriteLine("Unknown command: " + line);
        }
        // Checked after every command, unknown ones too.
        if (page.text != printed)
        {
            printed = page.text;
            output.WriteLine("+---------- fax ----------\n" + printed + "\n+-------------------------");
        }
    }

    /// <summary>
    /// The numbers in text, or none if any word is not a number.
    /// </summary>
    private static float[] Numbers(string text)
    {
        string[] words = text.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        float[] numbers = new float[words.Length];
        for (int i = 0; i < words.Length; i++)
        {
            // With the invariant culture 0,5 fails, and one bad word voids the whole list.
            if (!float.TryParse(words[i], NumberStyles.Float, CultureInfo.InvariantCulture, out numbers[i]))
                return new float[0];
        }
        return numbers;
    }

    private static void Frame(KeyCode key)
    {
        // Down for this one frame only: Engine.Frame clears keysDown at its end.
        Engine.keysDown.Add(key);
        Engine.Frame(FrameTime);
    }

    private static void MouseTo(float x, float y)
    {
        // Fractions become pixels: 0.05 by 0.5 gives (96, 540) on the stub's 1920 by 1080.
        Engine.mousePosition = new Vector3(x * Camera.main.pixelWidth, y * Camera.main.pixelHeight, 0.0f);
    }

    private static GameObject Place(string name, float x, float y, float z)
    {
        GameObject item = new GameObject(name);
        item.transform.position = new Vector3(x, y, z);
        return item;
    }

    /// <summary>
    /// Each sound on its own object under Soundplayer, so that the fax's and the ambient's filters
    /// are their own.
    /// </summary>
    private static AudioSource Source(string name)
    {
        GameObject item = new GameObject(name);
        // No position is set, so each source sits at Soundplayer's own position.
        item.transform.parent = GameObject.Find("Soundplayer").transform;
        return item.AddComponent<AudioSource>();
    }
}
