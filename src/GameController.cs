/*
 * Runs the game's main loop: it moves the camera between a menu pose, a base pose and a fax pose,
 * and plays each level as a numbered series of steps that print story pages through the
 * ZettelManager and move the army marker between camp markers on the map. Every frame Update reads
 * input, turns the camera, then calls the handler for the current level. Most steps run only when
 * the printer reports canPrint, and combat steps also wait for a token name that ClickToken
 * stores. Casualties are taken from one shared percentage of forces. When it reaches zero, a
 * defeat page is printed, the game returns to the menu, and the next InitGame reveals one more
 * token.
 */
using UnityEngine;

public class GameController : MonoBehaviour
{

    public GameObject map;
    public GameObject lagerPrefab;
    public GameObject armyPrefab;
    public GameObject lookLeft;
    public GameObject lookLeftClose;
    public GameObject lookRight;
    public GameObject lookRightClose;
    public GameObject lookMiddle;
    public GameObject lookUp;
    public GameObject lookFax;
    public GameObject lookMenu;
    /// <summary>
    /// Highest step whose one-time action has already run; -1 means step 0 (the level setup) is
    /// still pending. Each step checks levelStepDone against its own number, so its body runs once
    /// even though the level handler is called every frame.
    /// </summary>
    private int levelStepDone = -1;
    /// <summary>
    /// Number of tokens InitGame puts on the board. It starts at two (Token1 and Token2), and
    /// PlayerDead raises it by one; values above eight reveal nothing more.
    /// </summary>
    private int playerLevel = 2;

    private Sound sound;
    private GameObject[] camps;
    private ZettelManager zm;
    private ArmyController am;
    /// <summary>
    /// Current level: 1 and 2 have handlers in Update, PlayerDead sets -1, and the end of level 2
    /// sets 3, which no handler covers.
    /// </summary>
    private int level;
    /// <summary>
    /// Step inside the current level: odd steps print a briefing page, and even steps from 2 up
    /// wait for a token and then resolve a mission.
    /// </summary>
    private int levelStep;
    private GameObject army;
    /// <summary>
    /// Name of the last clicked token, or empty while no choice is pending; combat steps wait until
    /// it is non-empty and clear it after use.
    /// </summary>
    private string token = string.Empty;
    private bool lookAtFax = false;
    /// <summary>
    /// Defeat sequence flags: PlayerDead sets waitForDeath, and deadPrinted records that the defeat
    /// page was sent, so the page prints once.
    /// </summary>
    private bool waitForDeath = false;
    private bool deadPrinted = false;
    /// <summary>
    /// Camera pose captured in Start before the move to the menu; outside the menu the camera
    /// returns here whenever it is not looking at the fax.
    /// </summary>
    private Vector3 basePosition;

    private bool inMenu = true;
    private Vector3 MenuPosition = new Vector3(-1.8f, 1.3f, -1.3f);

    /// <summary>
    /// Remaining forces as a percentage. It starts at 100, level 2 adds 50, and casualties can push
    /// it below zero, which is why every printout clamps it with Mathf.Max.
    /// </summary>
    private int EinheitenÜbrig = 100;

    // Start is called before the first frame update
    void Start()
    {
        // The scene must contain an active object named Soundplayer with a Sound component,
        // because GameObject.Find returns null otherwise.
        sound = GameObject.Find("Soundplayer").GetComponent<Sound>();
        army = Instantiate(armyPrefab);
        zm = gameObject.GetComponent<ZettelManager>();
        am = army.GetComponent<ArmyController>();
        // The position is stored before the move to MenuPosition, so basePosition holds the
        // camera's placed pose and not the menu pose.
        basePosition = gameObject.transform.position;
        gameObject.transform.position = MenuPosition;
        gameObject.transform.LookAt(lookMenu.transform.position);
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Mouse1) && !inMenu)
        {
            lookAtFax = !lookAtFax;
        }
        Vector3 targetDir = Vector3.zero;
        // Viewport x runs from 0 to 1 across the screen. The outer bands are tested before the
        // inner ones. For example, x = 0.95 turns toward lookRight, while x = 0.85 fails the first
        // two tests and turns toward lookRightClose. The top band applies only when x is between
        // 0.2 and 0.8.
        Vector3 mousePos = Camera.main.ScreenToViewportPoint(Input.mousePosition);
        if (mousePos.x < 0.1f && !inMenu)
        {
            targetDir = lookLeft.transform.position - gameObject.transform.position;
        }
        else if (mousePos.x > 0.9 && !inMenu)
        {
            targetDir = lookRight.transform.position - gameObject.transform.position;
        }
        else if (mousePos.x > 0.8 && !inMenu)
        {
            targetDir = lookRightClose.transform.position - gameObject.transform.position;
        }
        else if (mousePos.x < 0.2 && !inMenu)
        {
            targetDir = lookLeftClose.transform.position - gameObject.transform.position;
        }
        else if (mousePos.y > 0.9 && !inMenu)
        {
            targetDir = lookUp.transform.position - gameObject.transform.position;
        }
        else if (!inMenu)
        {
            targetDir = lookMiddle.transform.position - gameObject.transform.position;
        }

        // The fax view overrides the mouse-chosen direction and slides the camera toward a fixed
        // point at one unit per second; otherwise the camera slides back to basePosition at the
        // same speed.
        if (lookAtFax && !inMenu)
        {
            gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, new Vector3(0.767f, 1.111f, -0.212f), 1.0f * Time.deltaTime);
            targetDir = lookFax.transform.position - gameObject.transform.position;
        }
        else if (!inMenu)
        {
            gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, basePosition, 1.0f * Time.deltaTime);
        }

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.Quit();
        }

        // This block runs after the mouse and fax logic and replaces targetDir, so the menu pose
        // always wins.
        if (inMenu)
        {
            targetDir = lookMenu.transform.position - gameObject.transform.position;
            gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, MenuPosition, 1.0f * Time.deltaTime);
        }

        // RotateTowards turns the forward vector by at most step radians per frame, about 57
        // degrees per second. A zero magnitude delta keeps the vector's length.
        float step = 1.0f * Time.deltaTime;
        Vector3 newDir = Vector3.RotateTowards(transform.forward, targetDir, step, 0.0f);
        transform.rotation = Quaternion.LookRotation(newDir);

        // Levelscript Start

        if (level == 1)
        {
            DoLevel1();
        }

        if (level == 2)
        {
            // This check follows the level-1 check in the same frame, so when DoLevel1 ends with
            // NextLevel, the level-2 setup starts at once.
            DoLevel2();
        }

        // Waits for a free printer and prints the defeat page once. When the printer is free
        // again, the game returns to the menu; a START click clears both flags.
        if (waitForDeath && zm.canPrint && !deadPrinted)
        {
            zm.Print(Story.GetDefeatText());
            deadPrinted = true;
        }
        if (waitForDeath && deadPrinted && zm.canPrint)
        {
            inMenu = true;
        }
    }

    /// <summary>
    /// Resets only the step counters to the start of level 1; camps, forces and tokens are left as
    /// they are.
    /// </summary>
    private void ResetBoard()
    {
        levelStep = 0;
        levelStepDone = -1;
        level = 1;

    }

    /// <summary>
    /// Sends the level to its step 0 and destroys the current camps, so camps must have been filled
    /// by that level's setup first.
    /// </summary>
    private void NextLevel()
    {
        levelStep = 0;
        levelStepDone = -1;
        level++;
        foreach (var item in camps)
        {
            Destroy(item);
        }
    }

    /// <summary>
    /// Step 0 places the army and five camps. After that, briefing steps and mission steps
    /// alternate up to step 11, which moves on to level 2.
    /// </summary>
    private void DoLevel1()
    {
        if (levelStep == 0 && levelStepDone < 0)
        {
            // Clears any earlier click, so mission 1 waits for a fresh choice.
            token = string.Empty;
            army.transform.position = new Vector3(-0.767f, 0.687f, -0.227f);
            // The target equals the spawn point, but MoveToTarget adds 0.17 to y, so the marker
            // rises to y = 0.857 and stays there.
            am.MoveToTarget(new Vector3(-0.767f, 0.687f, -0.227f));
            camps = new GameObject[5];
            camps[0] = Instantiate(lagerPrefab, map.transform);
            camps[0].transform.localPosition = new Vector3(-0.35f, 0.0f, 0.1f);
            camps[1] = Instantiate(lagerPrefab, map.transform);
            camps[1].transform.localPosition = new Vector3(-0.1f, 0.0f, 0.25f);
            camps[2] = Instantiate(lagerPrefab, map.transform);
            camps[2].transform.localPosition = new Vector3(0.0f, 0.0f, -0.25f);
            camps[3] = Instantiate(lagerPrefab, map.transform);
            camps[3].transform.localPosition = new Vector3(0.3f, 0.0f, -0.15f);
            camps[4] = Instantiate(lagerPrefab, map.transform);
            camps[4].transform.localPosition = new Vector3(0.3f, 0.0f, 0.2f);
            // Step 0 prints without checking canPrint, unlike the later steps.
            zm.Print(Story.GetStartText(level, 0, string.Empty));
            levelStepDone = 0;
            levelStep = 1;
        }
        if (levelStep == 1 && levelStepDone < 1)
        {
            if (zm.canPrint)
            {
                zm.Print(Story.GetStartText(level, 1, string.Empty));
                levelStepDone++;
                levelStep++;
            }
        }

        // Mission 1 resolves once a token is set and the printer is free. The token's casualties
        // are subtracted, the army moves to the camp and the result page shows the clamped
        // remainder. For example, if Casualties returns 30, 70% is shown; a total of -10 is shown
        // as 0%.
        if (levelStep == 2 && levelStepDone < 2 && !token.Equals(string.Empty))
        {
            if (zm.canPrint)
            {
                EinheitenÜbrig -= Story.Casualties(1, token);
                am.MoveToTarget(camps[0].transform.position);
                zm.Print(Story.GetEndText(level, 1, token) + "\n \nYou have " + Mathf.Max(EinheitenÜbrig, 0) + "% of your forces left");
                // On defeat the method returns before the counters advance. Level -1 then keeps
                // this handler from running again.
                if (CheckDead())
                    return;
                levelStepDone++;
                // Clearing the token makes the next mission wait for a new click.
                token = string.Empty;
                levelStep++;
            }
        }
        if (levelStep == 3 && levelStepDone < 3)
        {
            if (zm.canPrint)
            {
                zm.Print(Story.GetStartText(level, 2, string.Empty));
                levelStepDone++;
                levelStep++;
            }
        }

        if (levelStep == 4 && levelStepDone < 4 && !token.Equals(string.Empty))
        {
            if (zm.canPrint)
            {
                EinheitenÜbrig -= Story.Casualties(2, token);
                am.MoveToTarget(camps[1].transform.position);
                zm.Print(Story.GetEndText(level, 2, token) + "\n \nYou have " + Mathf.Max(EinheitenÜbrig, 0) + "% of your forces left");
                if (CheckDead())
                    return;
                levelStepDone++;
                token = string.Empty;
                levelStep++;
            }
        }
        if (levelStep == 5 && levelStepDone < 5)
        {
            if (zm.canPrint)
            {
                // This briefing passes token, which step 4 just cleared, so it can only hold a
                // token clicked while this page waited for the printer.
                zm.Print(Story.GetStartText(level, 3, token));
                levelStepDone++;
                levelStep++;
            }
        }

        if (levelStep == 6 && levelStepDone < 6 && !token.Equals(string.Empty))
        {
            if (zm.canPrint)
            {
                EinheitenÜbrig -= Story.Casualties(3, token);
                am.MoveToTarget(camps[2].transform.position);
                zm.Print(Story.GetEndText(level, 3, token) + "\n \nYou have " + Mathf.Max(EinheitenÜbrig, 0) + "% of your forces left");
                if (CheckDead())
                    return;
                levelStepDone++;
                token = string.Empty;
                levelStep++;
            }
        }
        if (levelStep == 7 && levelStepDone < 7)
        {
            if (zm.canPrint)
            {
                zm.Print(Story.GetStartText(level, 4, token));
                levelStepDone++;
                levelStep++;
            }
        }

        if (levelStep == 8 && levelStepDone < 8 && !token.Equals(string.Empty))
        {
            if (zm.canPrint)
            {
                EinheitenÜbrig -= Story.Casualties(4, token);
                am.MoveToTarget(camps[3].transform.position);
                zm.Print(Story.GetEndText(level, 4, token) + "\n \nYou have " + Mathf.Max(EinheitenÜbrig, 0) + "% of your forces left");
                if (CheckDead())
                    return;
                levelStepDone++;
                token = string.Empty;
                levelStep++;
            }
        }
        if (levelStep == 9 && levelStepDone < 9)
        {
            if (zm.canPrint)
            {
                zm.Print(Story.GetStartText(level, 5, token));
                levelStepDone++;
                levelStep++;
            }
        }

        if (levelStep == 10 && levelStepDone < 10 && !token.Equals(string.Empty))
        {
            if (zm.canPrint)
            {
                EinheitenÜbrig -= Story.Casualties(5, token);
                am.MoveToTarget(camps[4].transform.position);
                zm.Print(Story.GetEndText(level, 5, token) + "\n \nYou have " + Mathf.Max(EinheitenÜbrig, 0) + "% of your forces left");
                if (CheckDead())
                    return;
                levelStepDone++;
                token = string.Empty;
                levelStep++;
            }
        }
        // Step 11 has no levelStepDone guard, because NextLevel changes level and this handler is
        // not called again.
        if (levelStep == 11)
        {
            if (zm.canPrint)
            {
                NextLevel();
            }
        }
    }


    /// <summary>
    /// Uses the same step pattern as level 1, with six camps and a closing page. The first argument
    /// to Story.Casualties here is 5, 3, 3, 4, 5 and 1 for missions 1 to 6, not the mission number.
    /// </summary>
    private void DoLevel2()
    {
        if (levelStep == 0 && levelStepDone < 0)
        {
            token = string.Empty;
            army.transform.position = new Vector3(-1.0f, 0.687f, 0.3f);
            am.MoveToTarget(new Vector3(-1.0f, 0.687f, 0.3f));
            camps = new GameObject[6];
            camps[0] = Instantiate(lagerPrefab, map.transform);
            camps[0].transform.localPosition = new Vector3(-0.3f, 0.6f, 0.0f);
            camps[1] = Instantiate(lagerPrefab, map.transform);
            camps[1].transform.localPosition = new Vector3(-0.1f, 0.6f, -0.35f);
            camps[2] = Instantiate(lagerPrefab, map.transform);
            camps[2].transform.localPosition = new Vector3(0.0f, 0.6f, -0.1f);
            camps[3] = Instantiate(lagerPrefab, map.transform);
            camps[3].transform.localPosition = new Vector3(0.3f, 0.6f, -0.3f);
            camps[4] = Instantiate(lagerPrefab, map.transform);
            camps[4].transform.localPosition = new Vector3(0.3f, 0.6f, 0.3f);
            camps[5] = Instantiate(lagerPrefab, map.transform);
            camps[5].transform.localPosition = new Vector3(-0.05f, 0.6f, 0.3f);
            // Level 2 adds 50 points before its briefing, so 40 left after level 1 becomes 90.
            EinheitenÜbrig += 50;
            zm.Print(Story.GetStartText(level, 0, string.Empty) + "\n \nYou have " + Mathf.Max(EinheitenÜbrig, 0) + "% of your forces left");
            if (CheckDead())
                return;
            levelStepDone = 0;
            levelStep = 1;
        }
        if (levelStep == 1 && levelStepDone < 1)
        {
            if (zm.canPrint)
            {
                zm.Print(Story.GetStartText(level, 1, string.Empty));
                levelStepDone++;
                levelStep++;
            }
        }

        if (levelStep == 2 && levelStepDone < 2 && !token.Equals(string.Empty))
        {
            if (zm.canPrint)
            {
                EinheitenÜbrig -= Story.Casualties(5, token);
                am.MoveToTarget(camps[0].transform.position);
                zm.Print(Story.GetEndText(level, 1, token) + "\n \nYou have " + Mathf.Max(EinheitenÜbrig, 0) + "% of your forces left");
                if (CheckDead())
                    return;
                levelStepDone++;
                token = string.Empty;
                levelStep++;
            }
        }
        if (levelStep == 3 && levelStepDone < 3)
        {
            if (zm.canPrint)
            {
                zm.Print(Story.GetStartText(level, 2, string.Empty));
                levelStepDone++;
                levelStep++;
            }
        }

        if (levelStep == 4 && levelStepDone < 4 && !token.Equals(string.Empty))
        {
            if (zm.canPrint)
            {
                EinheitenÜbrig -= Story.Casualties(3, token);
                am.MoveToTarget(camps[1].transform.position);
                zm.Print(Story.GetEndText(level, 2, token) + "\n \nYou have " + Mathf.Max(EinheitenÜbrig, 0) + "% of your forces left");
                if (CheckDead())
                    return;
                levelStepDone++;
                token = string.Empty;
                levelStep++;
            }
        }
        if (levelStep == 5 && levelStepDone < 5)
        {
            if (zm.canPrint)
            {
                zm.Print(Story.GetStartText(level, 3, token));
                levelStepDone++;
                levelStep++;
            }
        }

        if (levelStep == 6 && levelStepDone < 6 && !token.Equals(string.Empty))
        {
            if (zm.canPrint)
            {
                EinheitenÜbrig -= Story.Casualties(3, token);
                am.MoveToTarget(camps[2].transform.position);
                zm.Print(Story.GetEndText(level, 3, token) + "\n \nYou have " + Mathf.Max(EinheitenÜbrig, 0) + "% of your forces left");
                if (CheckDead())
                    return;
                levelStepDone++;
                token = string.Empty;
                levelStep++;
            }
        }
        if (levelStep == 7 && levelStepDone < 7)
        {
            if (zm.canPrint)
            {
                zm.Print(Story.GetStartText(level, 4, token));
                levelStepDone++;
                levelStep++;
            }
        }

        if (levelStep == 8 && levelStepDone < 8 && !token.Equals(string.Empty))
        {
            if (zm.canPrint)
            {
                EinheitenÜbrig -= Story.Casualties(4, token);
                am.MoveToTarget(camps[3].transform.position);
                zm.Print(Story.GetEndText(level, 4, token) + "\n \nYou have " + Mathf.Max(EinheitenÜbrig, 0) + "% of your forces left");
                if (CheckDead())
                    return;
                levelStepDone++;
                token = string.Empty;
                levelStep++;
            }
        }
        if (levelStep == 9 && levelStepDone < 9)
        {
            if (zm.canPrint)
            {
                zm.Print(Story.GetStartText(level, 5, token));
                levelStepDone++;
                levelStep++;
            }
        }

        if (levelStep == 10 && levelStepDone < 10 && !token.Equals(string.Empty))
        {
            if (zm.canPrint)
            {
                EinheitenÜbrig -= Story.Casualties(5, token);
                am.MoveToTarget(camps[4].transform.position);
                zm.Print(Story.GetEndText(level, 5, token) + "\n \nYou have " + Mathf.Max(EinheitenÜbrig, 0) + "% of your forces left");
                if (CheckDead())
                    return;
                levelStepDone++;
                token = string.Empty;
                levelStep++;
            }
        }
        if (levelStep == 11 && levelStepDone < 11)
        {
            if (zm.canPrint)
            {
                zm.Print(Story.GetStartText(level, 6, token));
                levelStepDone++;
                levelStep++;
            }
        }

        if (levelStep == 12 && levelStepDone < 12 && !token.Equals(string.Empty))
        {
            if (zm.canPrint)
            {
                EinheitenÜbrig -= Story.Casualties(1, token);
                am.MoveToTarget(camps[5].transform.position);
                zm.Print(Story.GetEndText(level, 6, token) + "\n \nYou have " + Mathf.Max(EinheitenÜbrig, 0) + "% of your forces left");
                if (CheckDead())
                    return;
                levelStepDone++;
                token = string.Empty;
                levelStep++;
            }
        }
        // NextLevel sets level 3, which no handler covers, so the closing page is the last
        // printout. This is the only Print call that passes true as a second argument, and it
        // stops the fax sound.
        if (levelStep == 13)
        {
            if (zm.canPrint)
            {
                NextLevel();
                zm.Print(Story.GetStartText(2, 7, string.Empty), true);
                sound.stopFaxSound();
            }
        }
    }


    /// <summary>
    /// Plays the artillery and lightbulb clips and pushes two rigidbodies found by name: the shade
    /// along x and the tube along z, each with a force of 200 in the default force mode. Both
    /// objects must exist in the scene.
    /// </summary>
    public void ShakeLampenSchirm()
    {
        sound.playArtillerySound();
        sound.playLightbulbSound();
        GameObject.Find("lampenschirm").GetComponent<Rigidbody>().AddForce(new Vector3(200.0f, 0.0f, 0.0f));
        GameObject.Find("leuchtstoffroehreRB").GetComponent<Rigidbody>().AddForce(new Vector3(0.0f, 0.0f, 200.0f));
    }

    /// <summary>
    /// START resets the flags and the board and runs the level-1 setup. EXIT quits. Any other name
    /// becomes the pending choice for the next combat step, and a later click before that step
    /// replaces it.
    /// </summary>
    public void ClickToken(string tokenName)
    {
        if (tokenName == "START")
        {
            deadPrinted = false;
            waitForDeath = false;
            lookAtFax = false;
            inMenu = false;
            InitGame();
            EinheitenÜbrig = 100;
            level = 1;
            // Running DoLevel1 here performs step 0 immediately; the next Update call skips step 0
            // because levelStepDone is then 0.
            DoLevel1();
            return;
        }
        if (tokenName == "EXIT")
        {
            Application.Quit();
            return;
        }
        token = tokenName;
    }

    /// <summary>
    /// Returns true when forces are at or below zero, after starting the defeat sequence through
    /// PlayerDead.
    /// </summary>
    private bool CheckDead()
    {
        if (EinheitenÜbrig <= 0)
        {
            PlayerDead();
            return true;
        }
        return false;
    }

    private void PlayerDead()
    {
        // Forces are set to 1, and level -1 stops both level handlers, so Update runs only the
        // defeat sequence.
        EinheitenÜbrig = 1;
        level = -1;
        waitForDeath = true;
        // Each defeat unlocks one more token for the next run; after two defeats, playerLevel is 4
        // and Token1 to Token4 are shown.
        playerLevel++;
        token = string.Empty;
    }

    /// <summary>
    /// Hides all eight tokens and info panels at 100 on every axis, then shows the first
    /// playerLevel of them. Tokens go in two columns at x 0.2 and 0.5 and rows at z 0.35, 0.1,
    /// -0.15 and -0.4. For example, playerLevel 3 shows Token3 at (0.2, 0.6, 0.1).
    /// </summary>
    private void InitGame()
    {
        level = 1;
        levelStep = 0;
        levelStepDone = -1;
        EinheitenÜbrig = 100;

        // Each named object must exist and be active, because GameObject.Find returns null
        // otherwise and the lines below use the result directly.
        GameObject t1 = GameObject.Find("Token1");
        GameObject t2 = GameObject.Find("Token2");
        GameObject t3 = GameObject.Find("Token3");
        GameObject t4 = GameObject.Find("Token4");
        GameObject t5 = GameObject.Find("Token5");
        GameObject t6 = GameObject.Find("Token6");
        GameObject t7 = GameObject.Find("Token7");
        GameObject t8 = GameObject.Find("Token8");

        t1.transform.position = new Vector3(100.0f, 100.0f, 100.0f);
        t2.transform.position = new Vector3(100.0f, 100.0f, 100.0f);
        t3.transform.position = new Vector3(100.0f, 100.0f, 100.0f);
        t4.transform.position = new Vector3(100.0f, 100.0f, 100.0f);
        t5.transform.position = new Vector3(100.0f, 100.0f, 100.0f);
        t6.transform.position = new Vector3(100.0f, 100.0f, 100.0f);
        t7.transform.position = new Vector3(100.0f, 100.0f, 100.0f);
        t8.transform.position = new Vector3(100.0f, 100.0f, 100.0f);

        if (playerLevel >= 1)
            t1.transform.position = new Vector3(0.2f, 0.6f, 0.35f);
        if (playerLevel >= 2)
            t2.transform.position = new Vector3(0.5f, 0.6f, 0.35f);
        if (playerLevel >= 3)
            t3.transform.position = new Vector3(0.2f, 0.6f, 0.1f);
        if (playerLevel >= 4)
            t4.transform.position = new Vector3(0.5f, 0.6f, 0.1f);
        if (playerLevel >= 5)
            t5.transform.position = new Vector3(0.2f, 0.6f, -0.15f);
        if (playerLevel >= 6)
            t6.transform.position = new Vector3(0.5f, 0.6f, -0.15f);
        if (playerLevel >= 7)
            t7.transform.position = new Vector3(0.2f, 0.6f, -0.4f);
        if (playerLevel >= 8)
            t8.transform.position = new Vector3(0.5f, 0.6f, -0.4f);

        GameObject info1 = GameObject.Find("Info1");
        GameObject info2 = GameObject.Find("Info2");
        GameObject info3 = GameObject.Find("Info3");
        GameObject info4 = GameObject.Find("Info4");
        GameObject info5 = GameObject.Find("Info5");
        GameObject info6 = GameObject.Find("Info6");
        GameObject info7 = GameObject.Find("Info7");
        GameObject info8 = GameObject.Find("Info8");

        // Info panels move in local space relative to their parents, while tokens move in world
        // space.
        info1.transform.localPosition = new Vector3(100.0f, 100.0f, 100.0f);
        info2.transform.localPosition = new Vector3(100.0f, 100.0f, 100.0f);
        info3.transform.localPosition = new Vector3(100.0f, 100.0f, 100.0f);
        info4.transform.localPosition = new Vector3(100.0f, 100.0f, 100.0f);
        info5.transform.localPosition = new Vector3(100.0f, 100.0f, 100.0f);
        info6.transform.localPosition = new Vector3(100.0f, 100.0f, 100.0f);
        info7.transform.localPosition = new Vector3(100.0f, 100.0f, 100.0f);
        info8.transform.localPosition = new Vector3(100.0f, 100.0f, 100.0f);

        // The token positions here repeat those set above. Each revealed token's info panel takes
        // a local y of 0.25, 0, -0.25 or -0.5, with z 1.2 for panels 5 to 8.
        if (playerLevel >= 1)
        {
            t1.transform.position = new Vector3(0.2f, 0.6f, 0.35f);
            info1.transform.localPosition = new Vector3(0.0f, 0.25f, 0.0f);
        }

        if (playerLevel >= 2)
        {
            t2.transform.position = new Vector3(0.5f, 0.6f, 0.35f);
            info2.transform.localPosition = Vector3.zero;
        }

        if (playerLevel >= 3)
        {
            t3.transform.position = new Vector3(0.2f, 0.6f, 0.1f);
            info3.transform.localPosition = new Vector3(0.0f, -0.25f, 0.0f);
        }

        if (playerLevel >= 4)
        {
            t4.transform.position = new Vector3(0.5f, 0.6f, 0.1f);
            info4.transform.localPosition = new Vector3(0.0f, -0.5f, 0.0f);
        }

        if (playerLevel >= 5)
        {
            t5.transform.position = new Vector3(0.2f, 0.6f, -0.15f);
            info5.transform.localPosition = new Vector3(0.0f, 0.25f, 1.2f);
        }

        if (playerLevel >= 6)
        {
            t6.transform.position = new Vector3(0.5f, 0.6f, -0.15f);
            info6.transform.localPosition = new Vector3(0.0f, 0.0f, 1.2f);
        }

        if (playerLevel >= 7)
        {
            t7.transform.position = new Vector3(0.2f, 0.6f, -0.4f);
            info7.transform.localPosition = new Vector3(0.0f, -0.25f, 1.2f);
        }

        if (playerLevel >= 8)
        {
            t8.transform.position = new Vector3(0.5f, 0.6f, -0.4f);
            info8.transform.localPosition = new Vector3(0.0f, -0.5f, 1.2f);
        }

        // Removes every object tagged Lager. PlayerDead does not destroy camps, so camps from a
        // lost run are removed here only if they carry that tag.
        foreach (var item in GameObject.FindGameObjectsWithTag("Lager"))
        {
            Destroy(item);
        }
    }
}
