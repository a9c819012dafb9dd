/*
 * xUnit tests that drive the example's Bunker with its typed commands and check the scene, the fax
 * page and the sound sources through the UnityEngine stub's static state. xUnit makes a new
 * GameTests for each test, and the Bunker field resets Engine and rebuilds the scene, so tests
 * share no game state; since Engine is static, the assembly attribute turns off parallel runs.
 * Start and Fight chain the commands that reach a briefing or finish a battle, while Page, Source,
 * Near and Faces read or compare what the game shows. Expected percentages follow from Story's
 * loss table.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test builds the example's scene and plays it with the example's typed commands.
/// </summary>
public class GameTests
{
    /// <summary>
    /// Built anew for each test, so each starts at the first frame's menu.
    /// </summary>
    private readonly Bunker bunker = new Bunker();

    private string Play(params string[] commands)
    {
        StringWriter output = new StringWriter();
        foreach (string command in commands)
            bunker.Command(command, output);
        return output.ToString();
    }

    /// <summary>
    /// START, then the opening and the first briefing are typed out and ejected.
    /// </summary>
    private string Start()
    {
        // Each wait 10 runs 500 frames, time for 400 characters at the fax's 40 a second, so the
        // page is whole before Box006 ejects it.
        return Play("click START", "wait 10", "click Box006", "wait 10", "click Box006");
    }

    /// <summary>
    /// Clicks the tactic, then ejects two whole pages: the report and the message after it.
    /// </summary>
    private string Fight(params string[] tokens)
    {
        // The outputs are joined so one assertion can search every page printed.
        return string.Concat(tokens.Select(token => Play("click " + token, "wait 10", "click Box006", "wait 10", "click Box006")));
    }

    private static string Page
    {
        get { return GameObject.Find("Zettel").GetComponent<TextMesh>().text; }
    }

    private static AudioSource Source(string name)
    {
        return GameObject.Find(name).GetComponent<AudioSource>();
    }

    private static void Near(Vector3 expected, Vector3 actual)
    {
        Assert.True((expected - actual).magnitude < 0.01f, "expected " + expected + ", got " + actual);
    }

    /// <summary>
    /// The camera's facing is the direction from it to the object.
    /// </summary>
    private static void Faces(string name)
    {
        Transform camera = GameObject.Find("Main Camera").transform;
        Vector3 toTarget = GameObject.Find(name).transform.position - camera.position;
        // Both sides are unit length, so Near compares directions only.
        Near(toTarget * (1.0f / toTarget.magnitude), camera.forward);
    }

    [Fact]
    public void MenuStartLaysOutTokensAndExitOrEscapeQuits()
    {
        // After the first frame the camera is expected at the menu view, away from its placed (0,
        // 1.3, -1.0).
        Near(new Vector3(-1.8f, 1.3f, -1.3f), GameObject.Find("Main Camera").transform.position);
        Faces("lookMenu");
        string output = Play("click START", "wait 10");
        Near(new Vector3(0.2f, 0.6f, 0.35f), GameObject.Find("Token1").transform.position);
        Near(new Vector3(0.5f, 0.6f, 0.35f), GameObject.Find("Token2").transform.position);
        // Only Token1 and Token2 are expected on the board at the first start; Token3 waits far
        // off.
        Near(new Vector3(100.0f, 100.0f, 100.0f), GameObject.Find("Token3").transform.position);
        Assert.Equal(Story.GetStartText(1, 0, string.Empty), Page);
        Play("click EXIT");
        Assert.True(Engine.quitCalled);
        // Reset so the next assertion shows esc alone sets the flag.
        Engine.quitCalled = false;
        Play("esc");
        Assert.True(Engine.quitCalled);
    }

    [Fact]
    public void PointerAndRightClickTurnTheViewOnlyOutsideTheMenu()
    {
        Play("mouse 0.05 0.5", "right", "wait 4");
        Near(new Vector3(-1.8f, 1.3f, -1.3f), GameObject.Find("Main Camera").transform.position);
        Faces("lookMenu");
        Play("click START", "wait 4");
        // Pointer fractions and the view each should give; 0.05 across is 96 of 1920 pixels.
        string[][] bands = { new[] { "0.05 0.5", "lookLeft" }, new[] { "0.15 0.5", "lookLeftClose" }, new[] { "0.85 0.5", "lookRightClose" }, new[] { "0.95 0.5", "lookRight" }, new[] { "0.5 0.95", "lookUp" }, new[] { "0.5 0.5", "lookMiddle" } };
        foreach (string[] band in bands)
        {
            Play("mouse " + band[0], "wait 4");
            Faces(band[1]);
        }
        // The first right click is expected to face the fax, the second to return to the placed
        // position.
        Play("right", "wait 3");
        Near(new Vector3(0.767f, 1.111f, -0.212f), GameObject.Find("Main Camera").transform.position);
        Faces("lookFax");
        Play("right", "wait 3");
        Near(new Vector3(0.0f, 1.3f, -1.0f), GameObject.Find("Main Camera").transform.position);
    }

    [Fact]
    public void FaxTypesPausesAndEjectsOnlyWholePages()
    {
        string opening = Story.GetStartText(1, 0, string.Empty);
        Play("click START", "wait 0.5");
        // xUnit's StartsWith takes the expected start first, so this checks the typed page is a
        // prefix of the opening.
        Assert.StartsWith(Page, opening);
        // 25 frames at 0.8 characters each type about 20, well short of the page.
        Assert.True(Page.Length > 0 && Page.Length < opening.Length);
        Assert.True(Source("fax").isPlaying);
        Play("click Box007");
        string stoppedAt = Page;
        Play("wait 2");
        Assert.Equal(stoppedAt, Page);
        Assert.False(Source("fax").isPlaying);
        // Box006 is ignored while the page still types, so the page keeps growing once Box007
        // resumes it.
        Play("click Box007", "click Box006", "wait 0.5");
        Assert.True(Page.Length > stoppedAt.Length);
        Assert.True(Source("fax").isPlaying);
        Play("wait 10");
        Assert.Equal(opening, Page);
        Assert.False(Source("fax").isPlaying);
        Play("click Box006", "wait 10");
        Assert.Equal(Story.GetStartText(1, 1, string.Empty), Page);
    }

    [Fact]
    public void LevelOneBattlesTakeLossesAndMoveTheArmyToEachCamp()
    {
        Start();
        GameObject[] camps = GameObject.FindGameObjectsWithTag("Lager");
        Assert.Equal(5, camps.Length);
        // Turns compare as two-decimal strings, so at least two camps must face visibly different
        // ways.
        Assert.True(camps.Select(camp => camp.transform.forward.ToString()).Distinct().Count() > 1);
        Play("click Token2");
        Vector3 before = GameObject.Find("Army(Clone)").transform.position;
        Play("wait 0.5");
        Vector3 target = camps[0].transform.position + new Vector3(0.0f, 0.17f, 0.0f);
        // After 25 frames the army is expected 0.25 closer to a point 0.17 above the camp, to
        // three decimals.
        Assert.Equal(0.25f, (target - before).magnitude - (target - GameObject.Find("Army(Clone)").transform.position).magnitude, 3);
        Play("wait 10");
        Near(target, GameObject.Find("Army(Clone)").transform.position);
        Assert.Contains("Report from Aldmoor: the artillery barrage", Page);
        // Token2 in situation 1 costs 10, so 100 minus 10 gives the 90.
        Assert.EndsWith("You have 90% of your forces left", Page);
        // Battles 2 to 5 are situations 2 to 5: Token2 costs 20, 25 and 20, giving 70, 45 and 25,
        // then Token1 costs 20, giving the expected 5.
        string output = Play("click Box006", "wait 10", "click Box006") + Fight("Token2", "Token2", "Token2", "Token1");
        Assert.Contains("You have 70% of your forces left", output);
        Assert.Contains("You have 5% of your forces left", output);
        Assert.Contains(Story.GetStartText(2, 0, string.Empty) + "\n \nYou have 55% of your forces left", output);
        Assert.Equal(6, GameObject.FindGameObjectsWithTag("Lager").Length);
    }

    [Fact]
    public void LevelTwoCanBeWonOnceMoreTokensAreLaidOut()
    {
        // Each pass loses 30, 35 and 40 in situations 1 to 3, a defeat; the run below then uses
        // tokens up to Token4.
        for (int defeat = 0; defeat < 2; defeat++)
        {
            Start();
            Fight("Token1", "Token1", "Token1");
        }
        string output = Start() + Fight("Token2", "Token3", "Token4", "Token2", "Token1", "Token1", "Token4", "Token4", "Token2", "Token1", "Token2");
        Assert.Contains("You have 90% of your forces left", output);
        Assert.Contains("You have 10% of your forces left", output);
        // Step 7 of level two is the closing text, expected fully typed with the fax sound
        // stopped.
        Assert.Equal(Story.GetStartText(2, 7, string.Empty), Page);
        Assert.False(Source("fax").isPlaying);
    }

    [Fact]
    public void DefeatPrintsItsTextReturnsToTheMenuAndAddsAToken()
    {
        Start();
        string output = Fight("Token1", "Token1", "Token1");
        // Losses of 30, 35 and 40 add to 105, yet the page is expected to show 0%, not a negative
        // share.
        Assert.Contains("You have 0% of your forces left", output);
        Assert.Contains(Story.GetDefeatText(), output);
        // Briefing 4 never prints: the defeat takes its place.
        Assert.DoesNotContain(Story.GetStartText(1, 4, string.Empty), output);
        Play("right", "wait 4");
        Near(new Vector3(-1.8f, 1.3f, -1.3f), GameObject.Find("Main Camera").transform.position);
        Play("click START");
        // After one defeat Token3 is expected on the board, Token4 still off it, and five camps
        // rather than ten.
        Near(new Vector3(0.2f, 0.6f, 0.1f), GameObject.Find("Token3").transform.position);
        Near(new Vector3(100.0f, 100.0f, 100.0f), GameObject.Find("Token4").transform.position);
        Assert.Equal(5, GameObject.FindGameObjectsWithTag("Lager").Length);
    }

    [Fact]
    public void TacticTokensPlayTheirBattleSounds()
    {
        Play("click START", "click Token1");
        Assert.True(Source("gun").isPlaying);
        Play("click Token2");
        Assert.True(Source("artillery").isPlaying && Source("lightbulb").isPlaying);
        // The stub Rigidbody keeps each push as velocity, so these are the sums of the pushes.
        Near(new Vector3(200.0f, 0.0f, 0.0f), GameObject.Find("lampenschirm").GetComponent<Rigidbody>().velocity);
        Near(new Vector3(0.0f, 0.0f, 200.0f), GameObject.Find("leuchtstoffroehreRB").GetComponent<Rigidbody>().velocity);
        Play("click Token3", "click Token4", "click Token5");
        Assert.True(Source("snipe").isPlaying && Source("mine").isPlaying && Source("airplane").isPlaying);
        Assert.False(Source("propaganda").isPlaying);
    }

    [Fact]
    public void EarplugsMuffleAndHalveFaxAndAmbientUntilClickedAgain()
    {
        Play("click Ohrenstoepsel");
        // Only ambient is listed, the fax not playing.
        Assert.Equal("ambient plays at volume 0.5, muffled\n", Play("sounds"));
        Assert.Equal(0.5f, Source("fax").volume);
        Assert.True(GameObject.Find("fax").GetComponent<AudioLowPassFilter>().enabled);
        Play("click Ohrenstoepsel");
        Assert.Equal("ambient plays at volume 1\n", Play("sounds"));
        Assert.Equal(1.0f, Source("fax").volume);
        Assert.False(GameObject.Find("fax").GetComponent<AudioLowPassFilter>().enabled);
    }

    [Fact]
    public void UnknownCommandsAndObjectsAreSaidAndSkipped()
    {
        // Neither command runs a frame, so nothing can call Application.Quit.
        Assert.Equal("Unknown command: jump\nThere is no object Token9\n", Play("jump", "click Token9"));
        Assert.False(Engine.quitCalled);
    }
}
