/// <summary>
/// The campaign's texts and numbers: the briefings, the battle reports and what each tactic costs.
/// </summary>
public static class Story
{
    /// <summary>
    /// The tactics of Token1 to Token8.
    /// </summary>
    private static readonly string[] tactics = { "infantry assault", "artillery barrage", "sniper team", "minefield", "air raid", "propaganda drop", "sabotage squad", "night raid" };

    /// <summary>
    /// Percent of the forces lost, by situation (rows 1 to 5) and tactic (Token1 to Token8).
    /// </summary>
    private static readonly int[,] losses =
    {
        { 30, 10, 20, 25, 15, 20, 15, 25 }, // 1: infantry dug in behind open ground
        { 35, 20, 5, 30, 20, 25, 15, 20 },  // 2: marksmen in ruins
        { 40, 25, 30, 5, 15, 35, 20, 25 },  // 3: armour on a road
        { 40, 20, 30, 35, 5, 25, 20, 15 },  // 4: a fort with walls but no roof cover
        { 20, 35, 25, 30, 30, 5, 20, 15 },  // 5: tired, unpaid conscripts
    };

    /// <summary>
    /// The situation of each battle, as GameController passes it to Casualties.
    /// </summary>
    private static readonly int[][] situations = { new[] { 1, 2, 3, 4, 5 }, new[] { 5, 3, 3, 4, 5, 1 } };

    private static readonly string[][] places =
    {
        new[] { "Aldmoor", "Fennick", "the river road", "Crow Hill", "Harlow" },
        new[] { "Saltmere", "the Grey Valley", "Ketter Pass", "Dunmar", "Elden", "the capital's trenches" },
    };

    private static readonly string[][] startTexts =
    {
        new[]
        {
            "HIGH COMMAND TO THE BUNKER:\nYou take command of the Northern Army today. Five enemy camps block the road to the border. Answer each briefing with a tactic.",
            "Briefing 1: The enemy is dug in behind trenches across the open fields of Aldmoor. Any man who crosses them in daylight will be cut down.",
            "Briefing 2: Enemy marksmen hold the ruined village of Fennick and pick off our scouts from every window.",
            "Briefing 3: An enemy tank column is rolling down the river road toward our flank. Our guns cannot pierce its armour.",
            "Briefing 4: The enemy holds the concrete fort on Crow Hill. Its walls shrug off our shells, but its yard lies open to the sky.",
            "Briefing 5: The last camp, at Harlow, is held by young conscripts. They are hungry, unpaid and homesick.",
        },
        new[]
        {
            "HIGH COMMAND TO THE BUNKER:\nWell done. Fresh troops join you at the border. Six camps stand between you and the enemy capital.",
            "Briefing 1: The harbour town of Saltmere is held by sailors who have not been paid for months.",
            "Briefing 2: Enemy tanks are gathering on the one road through the Grey Valley.",
            "Briefing 3: An armoured supply convoy is about to cross Ketter Pass on its narrow mountain road.",
            "Briefing 4: The coastal fort of Dunmar guards the last bridge. Its thick walls outlast any shelling, but it has no guns against aircraft.",
            "Briefing 5: Frightened militia boys man the barricades at Elden. They want to go home.",
            "Briefing 6: The last trench line lies before the capital, with open fields on every side.",
            "HIGH COMMAND TO THE BUNKER:\nThe capital has fallen and the war is over. Your soldiers are going home. Thank you, Commander.",
        },
    };

    public static string GetStartText(int level, int step, string token)
    {
        return startTexts[level - 1][step];
    }

    /// <summary>
    /// The report of one battle: where it was fought, with which tactic and how it went.
    /// </summary>
    public static string GetEndText(int level, int battle, string token)
    {
        int lost = Casualties(situations[level - 1][battle - 1], token);
        string outcome = lost <= 10 ? "worked, and our losses were light." : lost <= 20 ? "succeeded, but at a price." : "failed and cost many lives.";
        return "Report from " + places[level - 1][battle - 1] + ": the " + tactics[Tactic(token)] + " " + outcome;
    }

    /// <summary>
    /// Percent of the forces that the tactic costs in a situation from 1 to 5.
    /// </summary>
    public static int Casualties(int situation, string token)
    {
        return losses[situation - 1, Tactic(token)];
    }

    public static string GetDefeatText()
    {
        return "HIGH COMMAND TO THE BUNKER:\nYour army is destroyed and the front has collapsed. You are relieved of your command. Your successor will be given one more tactic.";
    }

    /// <summary>
    /// "Token1" is tactic 0, "Token8" tactic 7.
    /// </summary>
    private static int Tactic(string token)
    {
        return int.Parse(token.Substring("Token".Length)) - 1;
    }
}
