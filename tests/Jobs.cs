/*
 * Drives the game through Player.Run and checks the objects it leaves behind. Console output and
 * errors go to string writers before Player.Start, so printed scene lines can be read through
 * Last, and any script exception that Engine.Catch logs fails the test in Dispose. Match leads
 * from the splash through the pre-game sliders into a match, and Pick and Round feed numbers
 * through the number board. Text, On and At read back a text, a button's interactable flag or a
 * local position by slash path.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Each test starts a fresh player, types the commands of one job the game offers as a user
// would, and reads the objects back. The engine's state is global, so the tests stand in one class,
// which xunit runs one test at a time.
public class Jobs : IDisposable
{
    /// <summary>
    /// These are the positions the tests expect hidden objects at: most hidden things sit at
    /// offscreen, while a closed number board sits at the opposite corner.
    /// </summary>
    static readonly Vector2 offscreen = new Vector2(5000, 5000), boardhidden = new Vector2(-5000, -5000);
    readonly StringWriter output = new StringWriter(), errors = new StringWriter();

    public Jobs()
    {
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Console.SetOut(output);
        Console.SetError(errors);
        // Engine.Reset inside Player.Start clears the global object and coroutine lists, so
        // nothing carries over from an earlier test.
        Player.Start();
    }

    // No script threw while the test ran.
    public void Dispose() => Assert.Equal("", errors.ToString());

    string Last => output.ToString().Trim().Split('\n').Last();

    /// <summary>
    /// Player.Run runs each command's own frames, one after a click or slide, so the next command
    /// sees what the click produced.
    /// </summary>
    static void Type(params string[] lines) => Array.ForEach(lines, Player.Run);
    static string Text(string path) => Player.Find(path).GetComponent<Text>().text;
    static bool On(string path) => Player.Find(path).GetComponent<Button>().interactable;
    static Vector2 At(string path) => Player.Find(path).transform.localPosition;

    /// <summary>
    /// wait 3 is Frames(3) = 150 frames, enough to leave the splash; the sliders clamp and round,
    /// so pawns 7 would become 5 and limit 0 would become -1.
    /// </summary>
    static void Match(int pawns, int limit) =>
        Type("wait 3", "click play", $"slide pawn_quantity {pawns}", $"slide score_limit {limit}", "click play");

    static void Pick(int pawn, int number) => Type($"click pawn{pawn}/icon", $"click box{number}", "click locknumber");

    // Pawn i locks numbers[i] (none where it is negative), then the numbers, the sum and the root are
    // revealed.
    static void Round(params int[] numbers)
    {
        for (int i = 0; i < numbers.Length; i++)
        {
            if (numbers[i] >= 0)
            {
                Pick(i, numbers[i]);
            }
        }
        Type("click rootbutton", "click numberrevealed", "click sumrevealed");
    }

    [Fact]
    public void SplashGivesWayToStartScreenAfterThreeSeconds()
    {
        // Start ran one frame and wait 2.9 adds 145, so the splash still shows after 146 frames;
        // wait 0.1 adds 5 more, enough for the start screen.
        Type("wait 2.9");
        Assert.Equal("scene Splash", Last);
        Type("wait 0.1");
        Assert.Equal("scene StartScreen", Last);
        AudioSource audio = Player.Find("Audio Source").GetComponent<AudioSource>();
        Assert.Equal("(Start screen&other menu)Routine", audio.clip.name);
        Assert.True(audio.isPlaying);
    }

    [Fact]
    public void StartScreenMenu()
    {
        Type("wait 3", "click rules", "click back", "click about", "click back", "click exit");
        Assert.EndsWith("scene Rule\nscene StartScreen\nscene About\nscene StartScreen\nquit\n", output.ToString());
        Assert.True(Player.done);
    }

    [Fact]
    public void PreGameBackDropsInitAndPlayKeepsTheSettings()
    {
        // back carries two listeners, init.backdestroyinit and menu.back, so init goes away and
        // the start screen loads.
        Type("wait 3", "click play", "click back");
        Assert.Equal("scene StartScreen", Last);
        Assert.Null(GameObject.Find("init"));
        Type("click play", "slide pawn_quantity 3", "slide score_limit -2");
        Assert.Equal("3", Text("pawntext"));
        Assert.Equal("-2", Text("scoretext"));
        Type("click play");
        // A Single load removes every root object not marked keep, so init, pawntext and the music
        // object found here were all kept through DontDestroyOnLoad.
        PreGame init = GameObject.Find("init").GetComponent<PreGame>();
        Assert.Equal((3u, -2), (init.pawncount, init.scorelimit));
        Assert.NotNull(GameObject.Find("game"));
        Assert.NotNull(GameObject.Find("pawntext"));
        Assert.Equal("(In Game)Routine_2", GameObject.Find("Audio Source").GetComponent<AudioSource>().clip.name);
    }

    [Fact]
    public void MatchSetUp()
    {
        Match(3, -2);
        Assert.Equal("Round 1", Text("roundtext"));
        // These values fit three pawns 120° apart on a circle of radius 240: pawn2 at 240° has x =
        // 240·cos 240° = -120 and y = 240·sin 240° ≈ -207.846.
        Assert.Equal(new Vector2(240, 0), At("pawn0"));
        Assert.Equal(-120, At("pawn2").x, 3);
        Assert.Equal(-207.846, At("pawn2").y, 3);
        string[] icons = new[] { 0, 1, 2 }.Select(i => Player.Find($"pawn{i}/icon").GetComponent<Image>().sprite.name).ToArray();
        // Intersect yields distinct names, so a count of 3 means three different icons, all taken
        // from CharacterSpace.tolist.
        Assert.Equal(3, icons.Intersect(CharacterSpace.tolist).Count());
        Assert.Equal(icons, new[] { 0, 1, 2 }.Select(i => Player.Find($"pawnscore{i}/icon").GetComponent<Image>().sprite.name));
        Assert.Equal(boardhidden, At("numberboard"));
        Assert.Equal("numberboard", GameObject.Find("box100").transform.parent.gameObject.name);
        Assert.Equal(At("box0") + new Vector2(-450, -50), At("box1"));
        Assert.Equal(At("box0") + new Vector2(0, -500), At("box100"));
    }

    [Fact]
    public void PickingANumber()
    {
        Match(2, -1);
        Type("click pawn0/icon");
        Assert.Equal(new Vector2(0, -25), At("numberboard"));
        Assert.Equal("pawn0\nis picking number", Text("titlenumberboard"));
        Assert.False(On("locknumber"));
        Type("wait 1");
        // This is one click frame plus 50 waited frames, 1.02 s of game time.
        Assert.Equal("00:28", Text("timer"));
        Type("click box12");
        Assert.True(On("locknumber"));
        Type("click locknumber");
        Assert.Equal(boardhidden, At("numberboard"));
        Assert.False(On("pawn0/icon"));
        Assert.Equal(offscreen, At("rootbutton"));
        Pick(1, 20);
        Assert.Equal(offscreen, At("direction"));
        Assert.NotEqual(offscreen, At("rootbutton"));
    }

    [Fact]
    public void TimeOutLocksARandomNumber()
    {
        Match(2, -1);
        // wait 29 is 1450 frames, so pawn1 is still picking; two more seconds pass its time limit
        // and a number is locked for it.
        Type("click pawn1/icon", "wait 29");
        Assert.True(On("pawn1/icon"));
        Type("wait 2");
        Assert.False(On("pawn1/icon"));
        Assert.Equal(boardhidden, At("numberboard"));
        Pick(0, 5);
        Type("click rootbutton");
        Assert.InRange(int.Parse(Text("pawn1/icon/pawnnumber")), 0, 99);
    }

    [Fact]
    public void RevealShowsNumbersSumRootAndTheClosest()
    {
        Match(3, -2);
        Pick(0, 10);
        Pick(1, 20);
        Pick(2, 30);
        Type("click rootbutton");
        Assert.Equal("20", Text("pawn1/icon/pawnnumber"));
        Type("click numberrevealed");
        Assert.Equal("The SUM of all Pawn's number is \n60", Text("sumrevealed/text"));
        Type("click sumrevealed");
        // The numbers give 10 + 20 + 30 = 60, and √60 ≈ 7.746 shows as 7.7; pawn0's 10 is 2.3 away
        // from it, nearer than 20 or 30.
        Assert.Equal("The Square Root of 60 is 7.7\nThe Closest one is pawn0", Text("rootrevealed/text"));
        Assert.Equal("7.7", Text("rootresult"));
    }

    [Fact]
    public void ScoringAndNextRound()
    {
        Match(3, -2);
        Round(10, 20, 30);
        Type("click rootrevealed");
        // pawn0 keeps 0 while the others drop to -1, above the limit of -2; the winner mark's
        // world position is pawn0's (240, 0) plus a local (0, 80).
        Assert.Equal(new[] { "0", "-1", "-1" }, new[] { 0, 1, 2 }.Select(i => Text($"pawnscore{i}/score")));
        Assert.Equal("Round 2", Text("roundtext"));
        Assert.Equal("pawn0\nWIN", Text("winnerrevealed/text"));
        Assert.Equal(new Vector2(240, 80), Player.Find("pawn0/winner").transform.position);
        Type("click nextroundbutton");
        Assert.Equal("", Text("pawn2/icon/pawnnumber"));
        Assert.True(On("pawn2/icon"));
        Assert.Equal(offscreen, Player.Find("pawn0/winner").transform.position);
    }

    [Fact]
    public void LastPawnLeftEndsTheMatch()
    {
        Match(2, -1);
        GameObject init = GameObject.Find("init");
        // The sum 51 gives √51 ≈ 7.14, so pawn0's 1 is closest; pawn1 falls to -1, the limit,
        // which leaves pawn0 alone at the centre at four times its size.
        Round(1, 50);
        Type("click rootrevealed");
        Assert.NotEqual(offscreen, At("ultimatewinner"));
        Assert.NotEqual(offscreen, At("nextgame"));
        Assert.Equal(new Vector2(0, 0), At("pawn0"));
        Assert.Equal(new Vector2(4, 4), Player.Find("pawn0").transform.localScale);
        Assert.True(On("pawn0/icon"));
        Assert.Equal(offscreen, Player.Find("pawn1").transform.position);
        Type("click nextgame");
        Assert.Equal("scene PreGame", Last);
        Assert.NotSame(init, GameObject.Find("init"));
        Type("click play");
        Round(1, 50);
        Type("click rootrevealed", "click ultimatewinner/closegame");
        Assert.Equal("scene StartScreen", Last);
        Assert.Null(GameObject.Find("init"));
        Assert.Equal("(Start screen&other menu)Routine", GameObject.Find("Audio Source").GetComponent<AudioSource>().clip.name);
    }

    [Fact]
    public void EliminatedPawnIsNeverTheClosest()
    {
        Match(3, -1);
        Round(0, 1, 3);
        // The root of 4 is 2: pawn1 (1) and pawn2 (3) are both 1 away and tie, while pawn0 (0) is
        // 2 away, loses a point and reaches the limit of -1.
        Assert.Equal("The Square Root of 4 is 2\npawn1 and pawn2 is the closest one \n so this round is a TIE", Text("rootrevealed/text"));
        Type("click rootrevealed");
        Assert.Equal("\nTIE", Text("winnerrevealed/text"));
        Assert.Equal(new[] { "-1", "0", "0" }, new[] { 0, 1, 2 }.Select(i => Text($"pawnscore{i}/score")));
        Assert.Equal(Color.red, Player.Find("pawnscore0/bgscore").GetComponent<Image>().color);
        Assert.Equal(new Vector2(240, 5), Player.Find("pawn0/eliminated").transform.position);
        Type("click nextroundbutton");
        Assert.False(On("pawn0/icon"));
        Round(-1, 6, 10);
        Assert.Equal("The Square Root of 16 is 4\nThe Closest one is pawn1", Text("rootrevealed/text"));
    }

    [Fact]
    public void LockingEndsThatPawnsTimer()
    {
        Match(2, -1);
        // wait 31 runs past the time limit after pawn0 locked, yet nothing is locked for pawn1 and
        // the root button stays hidden.
        Type("click pawn0/icon", "click box5", "click locknumber", "wait 31");
        Assert.Equal(offscreen, At("rootbutton"));
        Assert.True(On("pawn1/icon"));
    }

    [Fact]
    public void OnlyTheLockedNumberIsBarredInLaterRounds()
    {
        Match(2, -2);
        Type("click pawn0/icon", "click box5", "click box7", "click locknumber");
        // pawn0 locked 7, the last box it picked; only pawn1 picks here: 7 + 20 = 27 with root ≈
        // 5.2, so pawn1 drops to -1, above the limit of -2, and a second round follows.
        Round(-1, 20);
        Type("click rootrevealed", "click nextroundbutton", "click pawn0/icon");
        Assert.True(On("box5"));
        Assert.False(On("box7"));
    }
}
