using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in and GameManager are static: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test loads a level through the player's level builders and plays it with the
/// player's commands, so the scripts run as the program joins them.</summary>
public class GameTests
{
    /// <summary>
    /// Holds every Console line printed during one test; xUnit builds a new instance for each test,
    /// so each test's counts start from zero.
    /// </summary>
    readonly StringWriter printed = new StringWriter();

    public GameTests()
    {
        // Console is redirected before the reset and any load, so lines printed by the first
        // Engine.Load are counted too.
        Console.SetOut(printed);
        Engine.Reset();
        Levels.Register();
        // GameManager is static and outlives a test, so its ad flag and timer are put back here;
        // tests that need an ad set isAdReady themselves.
        GameManager.Instance.isAdReady = false;
        GameManager.Instance.TimerObject = 60;
    }

    static void Play(params string[] commands)
    {
        foreach (string command in commands) Program.Run(command);
    }

    /// <summary>Plays the commands; before each drag, the item dragged has Drag and the items
    /// dragged after it have none yet.</summary>
    static void Cook(params string[] commands)
    {
        // Lists the item of each drag in order, taken as the second space-separated word: "drag
        // Oil 0 0" gives Oil.
        string[] dragged = commands.Where(c => c.StartsWith("drag ")).Select(c => c.Split(' ')[1]).ToArray();
        int next = 0;
        foreach (string command in commands)
        {
            if (command.StartsWith("drag "))
            {
                // Before the n-th drag its item must already carry Drag, and each item dragged
                // later must not carry it yet, which proves that items unlock one at a time in
                // cooking order. The Where skips later drags of the same item, so a repeated name
                // does not fail its own check.
                Assert.NotNull(Find(dragged[next]).GetComponent<Drag>());
                foreach (string later in dragged.Skip(next + 1).Where(item => item != dragged[next]))
                {
                    Assert.Null(Find(later).GetComponent<Drag>());
                }
                // next advances only on drag commands, so it stays in step with the dragged array.
                next++;
            }
            Play(command);
        }
    }

    static GameObject Find(string name) => GameObject.Find(name);
    static float Alpha(string name) => Find(name).GetComponent<tk2dSprite>().color.a;
    static string Sprite(string name) => Find(name).GetComponent<tk2dSprite>().spriteName;
    static int Children(string name) => Find(name).transform.childCount;
    /// <summary>
    /// True when |x| &lt; Camera.Width and |y| &lt; Camera.Height for the world position; the tests
    /// use it to see whether buttons, texts and the spoon have moved into or out of the view.
    /// </summary>
    static bool InView(string name) => Math.Abs(Find(name).transform.position.x) < Camera.Width && Math.Abs(Find(name).transform.position.y) < Camera.Height;
    /// <summary>
    /// Counts only whole lines equal to line, so a longer line that merely contains it counts 0.
    /// </summary>
    int Count(string line) => printed.ToString().Split('\n').Count(l => l == line);

    /// <summary>
    /// Taps(3) gives three "tap 0 -1.5" commands.
    /// </summary>
    static string[] Taps(int count) => Enumerable.Repeat("tap 0 -1.5", count).ToArray();

    [Fact]
    public void MenuAsksForAnAdStartsTheMusicOnceAndItsButtonsWork()
    {
        GameManager.Instance.isAdReady = true;
        Engine.Load(0);
        Assert.Equal(1, Count("ad chartboost"));
        Play("click Play", "wait 3");
        Assert.Equal(1, Count("nothing at Play"));
        Assert.True(Find("Bg_Sound").GetComponent<AudioSource>().isPlaying);
        Play("click More", "wait 1");
        Assert.Equal(1, Count("url https://play.google.com/store/search?q=dorrivex"));
        Play("click Play", "wait 1");
        Assert.Equal(1, Count("level 1"));
        Engine.Load(0);
        Play("wait 1");
        // Across both loads of the menu the music line has been printed only once.
        Assert.Equal(1, Count("sound Bg_Sound"));
    }

    [Fact]
    public void MeatSauceIsCookedInOrderAndNextLoadsLevelTwo()
    {
        Engine.Load(1);
        Cook("wait 4", "drag Oil 0 0", "wait 7", "click Stove_btn", "wait 1", "drag Onion-bg 0 0", "wait 4",
            "drag Leaf-bg 0 0", "wait 4", "drag Meat-bg 0 0", "wait 4", "drag Sugar-bg 0 0", "wait 7",
            "drag Salt2 0 0", "wait 4", "drag Salt3 0 0", "wait 4", "drag Ketchup 0 0", "wait 7", "drag Spoon 0 -0.3 6", "wait 2");
        // Meat and Onion have faded to below zero alpha, while Bowl2 is at full alpha.
        Assert.True(Alpha("Meat") < 0 && Alpha("Onion") < 0 && Alpha("Bowl2") >= 1);
        Assert.Equal(-2.89f, Find("Spoon").transform.position.x, 3);
        Assert.True(Cursor.visible);
        GameManager.Instance.isAdReady = true;
        GameManager.Instance.TimerObject = 5;
        // With an ad ready and the shared timer lowered to 5, Next shows one interstitial and
        // loads level 2, and the timer reads 60 again afterwards.
        Play("click Next", "wait 1");
        Assert.Equal(1, Count("ad interstitial"));
        Assert.Equal(1, Count("level 2"));
        Assert.Equal(60, GameManager.Instance.TimerObject);
    }

    [Fact]
    public void AnItemLetGoOutsideThePanOrOnItsEdgeGoesBackAndOneWithoutDragStays()
    {
        Engine.Load(1);
        // Onion-bg is dragged before its turn and prints "nothing at", so it stays at x 4.041952;
        // Oil, let go below the pan at (0, -3), ends back at x -2.954279.
        Play("wait 4", "drag Onion-bg 0 0", "drag Oil 0 -3", "wait 1");
        Assert.Equal(1, Count("nothing at Onion-bg"));
        Assert.Equal(4.041952f, Find("Onion-bg").transform.position.x, 3);
        Assert.Equal(-2.954279f, Find("Oil").transform.position.x, 3);
        // Oil is put on the pan's edge and let go there; it keeps its Drag and no oil sound is
        // printed, so the drop was not accepted.
        Find("Oil").transform.position = new Vector3(-1.53f, 0, 0);
        Play("drag Oil -1.53 0", "wait 2");
        Assert.NotNull(Find("Oil").GetComponent<Drag>());
        Assert.Equal(0, Count("sound Oil_Sound"));
    }

    [Fact]
    public void WhiteSauceIsStirredInOrderAndNextLoadsLevelThree()
    {
        Engine.Load(2);
        Cook("wait 3", "click Stove_btn", "wait 1", "drag Butter-bg 0 0", "wait 6", "drag Sugar-bg 0 0", "wait 7",
            "drag Egg 0 0", "wait 2", "drag Milk1 0 0", "wait 7", "drag Spoon2 -0.1 -0.8 3", "wait 1", "drag Salt4 0 0", "wait 4");
        Assert.True(Alpha("Butter") < 0 && Alpha("Butter_in") >= 1);
        Assert.Equal("Eg", Sprite("Egg"));
        Assert.Equal("pan-6", Sprite("Bowl"));
        Assert.Equal(1, Count("sound Well_Sound"));
        GameManager.Instance.isAdReady = true;
        Play("click Next", "wait 1");
        Assert.Equal(1, Count("ad chartboost"));
        Assert.Equal(1, Count("level 3"));
    }

    [Fact]
    public void PastaIsSpoonedPieceByPieceAndNextLoadsLevelFour()
    {
        Engine.Load(3);
        Cook("wait 3", "click Button1", "wait 1", "drag Water 0 0", "wait 6", "drag Salt 0 0", "wait 4", "drag Plate 0 0", "wait 5");
        Assert.Equal("water-bottle-with-out-cap", Sprite("Water"));
        Assert.Equal(6, Children("Bowl"));
        // Taking the empty spoon to the plate first leaves Count_Spoon at 0.
        Play("drag Spoon4 3.3 -2");
        Assert.Equal(0, GameManager.Instance.Count_Spoon);
        // Each round the spoon picks up one piece in the bowl, then a further drag and a move to
        // (3.3, -2) leave that piece on the plate, so after six rounds the plate has six children.
        for (int piece = 1; piece <= 6; piece++)
        {
            Play("drag Spoon4 0 0.1");
            Assert.Equal(1, Children("Spoon4"));
            Play("drag Spoon4 0 0.1", "drag Spoon4 3.3 -2");
            Assert.Equal(piece, Children("Plate"));
        }
        Play("wait 2");
        Assert.Equal(1, Count("sound Well_Sound"));
        Assert.False(InView("Spoon4"));
        GameManager.Instance.isAdReady = true;
        Play("click Next", "wait 1");
        Assert.Equal(1, Count("ad interstitial"));
        Assert.Equal(1, Count("level 4"));
    }

    [Fact]
    public void LasagnaIsLayeredBakedAndNextLoadsLevelFive()
    {
        Engine.Load(4);
        Cook("wait 3", "drag P1 0.2 -1.6", "drag P2 0.2 -1.6", "drag P3 0.2 -1.6", "drag P4 0.2 -1.6", "drag P5 0.2 -1.6", "drag P6 0.2 -1.6", "wait 1",
            "drag Bowl2 0 -1.6", "wait 5", "drag Bowlf 0 -1.6", "wait 5");
        // One round of six sheets, a bowl and a topping brings Count_Pasta to 7, and a second
        // round to 14.
        Assert.Equal(7, GameManager.Instance.Count_Pasta);
        Cook("drag P7 0.2 -1.6", "drag P8 0.2 -1.6", "drag P9 0.2 -1.6", "drag P10 0.2 -1.6", "drag P11 0.2 -1.6", "drag P12 0.2 -1.6", "wait 1",
            "drag Bowl2 0 -1.6", "wait 5", "drag Bowlf 0 -1.6", "wait 5");
        Assert.Equal(14, GameManager.Instance.Count_Pasta);
        Assert.Equal(13, Children("Tray"));
        // P7 no longer carries Drag once it has been placed.
        Assert.Null(Find("P7").GetComponent<Drag>());
        Play("drag Tray 0.2 0", "click Oven", "wait 1", "drag Tray 0.2 0", "wait 1", "click On_Btn", "wait 12");
        // The bake countdown is printed through the text mesh, and both "Time: 9" and "Time: 0"
        // appear exactly once during the 12 seconds waited.
        Assert.Equal(1, Count("text Time1 Time: 9"));
        Assert.Equal(1, Count("text Time1 Time: 0"));
        Assert.Equal("layer-after-baked", Sprite("Layer6"));
        Assert.Equal("oven-open", Sprite("Oven"));
        Play("click Next", "wait 1");
        Assert.Equal(1, Count("level 5"));
    }

    [Fact]
    public void DecoratingPlacesThePickedItemAndResetClearsIt()
    {
        Engine.Load(5);
        Play("wait 1", "click Btn3");
        Assert.NotNull(Find("Panel5"));
        // Reset removes the item just placed, leaving the plate empty. The next tap places the
        // same picked item again, which is why Item5(Clone) is the plate's first child after Next.
        Play("click Pick5", "tap 0 -1.5", "click Reset", "wait 5");
        Assert.Equal(0, Children("Plate"));
        Play("tap 0 -1.5", "click Next", "wait 1");
        Assert.Equal(1, Count("level 6"));
        Assert.Equal("Item5(Clone)", Find("Plate").transform.GetChild(0).name);
    }

    [Fact]
    public void OnlyTapsInsideThePlateAreaPlaceAndOnlyAfterAnItemIsPicked()
    {
        Engine.Load(5);
        // A tap before any item is picked places nothing.
        Play("wait 1", "tap 0 -1.5", "click Btn4");
        Assert.Equal(0, Children("Plate"));
        Assert.NotNull(Find("Panel3"));
        Play("click Btn5");
        Assert.NotNull(Find("Panel4"));
        Assert.Null(Find("Panel3"));
        // Of these five taps only one lands inside the plate area, so exactly one Item4 clone is
        // placed.
        Play("click Pick4", "tap 0 0", "tap -3 -1.5", "tap 0 -2.8", "tap 2.5 -1.5", "tap -1 -1");
        Assert.Equal(new[] { "Item4(Clone)" }, Enumerable.Range(0, Children("Plate")).Select(i => Find("Plate").transform.GetChild(i).name));
        // Clicking Btn1 picks nothing, so the following tap leaves the count at 1.
        Play("click Btn1", "tap 0 -1.5");
        Assert.Equal(1, Children("Plate"));
    }

    [Fact]
    public void EatingTakesBitesAndTheEndButtonsWork()
    {
        GameManager.Instance.isAdReady = true;
        Engine.Load(6);
        Play("wait 2");
        Assert.Equal(1, Count("ad unity"));
        // Three bites print the eating sound once. The end buttons are still out of view after 19
        // taps (3 + 16), and the 20th tap leaves 20 children in Mask2 and brings them in.
        Play(Taps(3));
        Assert.Equal(1, Count("sound Eat_Sound"));
        Play("wait 2");
        Assert.False(InView("Text1"));
        Play(Taps(16));
        Play("wait 3");
        Assert.False(InView("Replay"));
        Play(Taps(1));
        Play("wait 3");
        Assert.Equal(20, Children("Mask2"));
        Assert.True(InView("Replay") && InView("Home") && InView("Rate") && InView("Eat_Icon"));
        Play("click Eat_Icon", "wait 1");
        // Eat_Icon clears the bites and hides the end buttons, and 20 further taps bring the
        // buttons back for Rate and Replay.
        Assert.Equal(0, Children("Mask2"));
        Assert.False(InView("Replay") || InView("Home") || InView("Rate") || InView("Eat_Icon"));
        Play(Taps(20));
        Play("wait 3", "click Rate", "wait 1", "click Replay", "wait 1");
        Assert.Equal(1, Count("url https://play.google.com/store/apps/details?id=com.dorrivex.cook.baked.lasagna.game.maker"));
        Assert.Equal(1, Count("level 1"));
    }

    [Fact]
    public void TheDecoratedDishIsCarriedIntoLevelSixAndDroppedAtHome()
    {
        Engine.Load(5);
        Play("wait 1", "click Btn1", "click Pick1", "tap 0 -1.5", "tap 1 -1", "wait 5", "click Next", "wait 1");
        Assert.NotNull(Find("Scene6"));
        // The two items tapped onto the plate travel with it into level 6, and after Home loads
        // level 0 no Plate1 is left.
        Assert.Equal(2, Children("Plate"));
        Play(Taps(20));
        Play("wait 3", "click Home", "wait 1");
        Assert.Equal(1, Count("level 0"));
        Assert.Null(Find("Plate1"));
    }

    [Fact]
    public void AnAdIsShownAtMostOnceAMinute()
    {
        Engine.Load(0);
        // At 59 s the ad flag is still clear; 2 s later it is set. The Unity ad then prints, while
        // the Chartboost call made straight after does not. An interstitial 59 s later is refused,
        // and one 61 s later prints, which leaves exactly two ad lines.
        Play("wait 59");
        Assert.False(GameManager.Instance.isAdReady);
        Play("wait 2");
        AdsHandler.Instance.ShowUnityAd();
        AdsHandler.Instance.ShowChartbost();
        Play("wait 59");
        AdsHandler.Instance.ShowIntestitial();
        Play("wait 2");
        AdsHandler.Instance.ShowIntestitial();
        Assert.Equal(new[] { "ad unity", "ad interstitial" }, printed.ToString().Split('\n').Where(l => l.StartsWith("ad ")));
    }

    [Fact]
    public void EscapeGoesBackOneLevel()
    {
        // Escape in each of levels 1 to 5 goes back one level, from level 1 to the menu, and no
        // Plate1 remains at the end.
        for (int level = 1; level <= 5; level++)
        {
            Engine.Load(level);
            Play("wait 1", "key Escape");
            Assert.NotNull(Find(level == 1 ? "Main_Menu" : "Scene" + (level - 1)));
        }
        Assert.Null(Find("Plate1"));
    }
}
