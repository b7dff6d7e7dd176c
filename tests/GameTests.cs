/*
 * These tests cover the game scene, each on a freshly loaded build index 1, since xUnit makes a
 * new instance per test and the constructor reloads. They play command lines such as "click H1"
 * through Player's Play, or call the scripts directly, and check the objects, sprites, texts and
 * stats that result. The helpers reach the cards, encounter and map through the manager's fields.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using static Player;

public class GameTests
{
    public GameTests()
    {
        Program.Load(1);
    }

    /// <summary>
    /// The manager is looked up on every use, so it follows a reload inside a test.
    /// </summary>
    private static GameManager manager => GameObject.Find("GameManager").GetComponent<GameManager>();

    private static GameObject[] Cards => new[] { manager.h1, manager.h2, manager.h3, manager.h4, manager.h5 };

    private static AHero Hero(int card) => Cards[card - 1].GetComponent<AHero>();

    private static AHero Ready(int card, int cun = 3, int moral = 3, int str = 3, string item = "Sword")
    {
        AHero hero = Hero(card);
        (hero.cun, hero.moral, hero.str, hero.item) = (cun, moral, str, item);
        return hero;
    }

    /// <summary>
    /// Meet swaps in a test encounter with one minimum in all three places and -2 with the given
    /// stat name: with minimum 9 and "Cun", a 3, 3, 3 hero with a Sword fails and drops to cun 1.
    /// </summary>
    private static OneHeroEncounter Meet(string item, int minimum, string penaltyStat)
    {
        OneHeroEncounter encounter = manager.Encounter.GetComponent<OneHeroEncounter>();
        encounter.LoadOneHeroEncounter(new OneHeroEncounter("Test", "A test", item, minimum, minimum, minimum, -2, penaltyStat, "Failed", "Passed", "EncCave", "Node"));
        return encounter;
    }

    /// <summary>
    /// Positions without a clone are skipped, so a level yields 0 to 3 nodes.
    /// </summary>
    private static List<GameObject> Nodes(int level) =>
        Enumerable.Range(0, 3).Select(position => GameObject.Find($"Map/Level{level}/Pos{position}/Node(Clone)")).Where(node => node != null).ToList();

    private static void ChooseItems() => Play("click Sword", "click Rope", "click Torch", "click Potion", "click Amulet");

    [Fact]
    public void ItemButtonsFillTheSlotsAndRemoveTakesTheLastBack()
    {
        // A second Sword click adds nothing, so only two slots fill.
        Play("click Sword", "click Rope", "click Sword");
        Assert.Equal(new[] { "Sword", "Rope" }, manager.itemsList);
        Assert.Equal(("ItemSword", "ItemRope"), (Sprite("Slot0"), Sprite("Slot1")));
        Assert.Null(Sprite("Slot2"));
        Play("click RemoveButton");
        Assert.Equal(new[] { "Sword" }, manager.itemsList);
        Assert.Null(Sprite("Slot1"));
        // The third Remove finds the list empty and must leave index at 0.
        Play("click RemoveButton", "click RemoveButton");
        Assert.Empty(manager.itemsList);
        Assert.Equal(0, manager.index);
    }

    [Fact]
    public void TheFifthItemSetsOutOnTheMap()
    {
        Play("click Sword", "click Rope", "click Torch", "click Potion");
        Assert.Empty(Nodes(0));
        Play("click Amulet");
        Assert.False(Shown("ItemsList"));
        Assert.Equal(new[] { "Sword", "Rope", "Torch", "Potion", "Amulet" }, Cards.Select(card => card.GetComponent<AHero>().item));
        Assert.Matches("^Map[1-5]$", Sprite("Map"));
        // Column 1 of each sheet row is an encounter text, and the drawn nodes must take distinct
        // texts from it.
        string[] sheet = File.ReadAllLines("Assets/Resources/EncounterSheet.csv").Select(line => line.Split(',')[1]).ToArray();
        List<string> drawn = Nodes(0).Select(node => node.GetComponent<OneHeroEncounter>().getEncText()).ToList();
        Assert.InRange(drawn.Count, 1, 3);
        Assert.Subset(sheet.ToHashSet(), drawn.ToHashSet());
        Assert.Equal(drawn.Count, drawn.Distinct().Count());
    }

    [Fact]
    public void ANodeOpensItsEncounter()
    {
        ChooseItems();
        Assert.False(Shown("Encounter"));
        OneHeroEncounter drawn = Nodes(0)[0].GetComponent<OneHeroEncounter>();
        // Find matches the end of an active object's path, so a path from the level down picks the
        // node.
        Play("click Level0/Pos0/Node(Clone)");
        Assert.Equal(drawn.getEncText(), Text("EncInfo/Text"));
        Assert.Equal(drawn.getEncImage(), Sprite("EncImage"));
        Assert.False(Shown("Level0"));
    }

    [Fact]
    public void AHeroCardRisesAndMeetsTheEncounter()
    {
        Transform card = manager.h1.transform;
        float rest = card.position.y;
        // After the hover and 30 frames, H1 must stand 31.5 above rest; hovering EncImage sends it
        // OnMouseExit, and it must settle back.
        Play("hover H1", "wait 30");
        Assert.Equal(rest + 31.5f, card.position.y);
        Play("hover EncImage", "wait 30");
        Assert.Equal(rest, card.position.y);

        Meet("Rope", 9, "Cun");
        Ready(1, item: "Rope");
        Ready(2);
        Play("click H1");
        Assert.Equal("Passed", Text("EncInfo/Text"));
        Assert.True(Shown("ContinueButton"));
        // H2's stats would fail minimum 9, yet after the pass its click must change neither the
        // result nor its cun.
        Play("click H2");
        Assert.Equal(("Passed", 3), (Text("EncInfo/Text"), Hero(2).cun));

        // A fresh scene means the failing hero meets an encounter not yet resolved.
        Program.Load(1);
        Meet("Rope", 9, "Cun");
        Ready(1, 1, 1, 1);
        Play("click H1");
        Assert.Equal("Failed", Text("EncInfo/Text"));
        Assert.True(Shown("FinalEncounter/GameOver"));
    }

    [Fact]
    public void EncountredPassesOnTheItemOrAStatAndPenalisesTheNamedStat()
    {
        OneHeroEncounter encounter = Meet("Rope", 9, "Cun");
        encounter.SetHeroSelected(Ready(1, item: "Rope"));
        Assert.True(encounter.Encountred());
        // Str 10 meets minimum 9 without the item, and a pass leaves the stats untouched.
        encounter.SetHeroSelected(Ready(1, str: 10));
        Assert.True(encounter.Encountred());
        Assert.Equal((3, 3, 10), (Hero(1).cun, Hero(1).moral, Hero(1).str));

        foreach ((string stat, int cun, int moral, int str) in new[] { ("Cun", 1, 3, 3), ("Mrl", 3, 1, 3), ("Str", 3, 3, 1) })
        {
            AHero hero = Ready(1);
            // Meet reloads the same component, so encounter still refers to it; each failure takes
            // 2 only from the named stat, 3 to 1.
            Meet("Rope", 9, stat).SetHeroSelected(hero);
            Assert.False(encounter.Encountred());
            Assert.Equal((cun, moral, str), (hero.cun, hero.moral, hero.str));
        }
    }

    [Fact]
    public void StatTextsFollowTheHeroes()
    {
        for (int card = 1; card <= 5; card++)
        {
            AHero hero = Hero(card);
            Assert.Equal((hero.cun.ToString(), hero.moral.ToString(), hero.str.ToString()), (Text($"H{card}/Cun"), Text($"H{card}/Mrl"), Text($"H{card}/Str")));
        }
        Meet("Rope", 9, "Mrl");
        Ready(3);
        Play("click H3");
        // The Mrl penalty takes moral from 3 to 1, and the text must follow.
        Assert.Equal("1", Text("H3/Mrl"));
    }

    [Fact]
    public void ContinueEndsTheEncounterAndScrollsToTheNextLayer()
    {
        ChooseItems();
        Ready(1, 20, 20, 20);
        float top = manager.Map.transform.position.y;
        Play("click Level0/Pos0/Node(Clone)", "click H1", "click ContinueButton");
        Assert.False(Shown("Encounter") || Shown("ContinueButton"));
        Assert.DoesNotContain(Cards, card => card.GetComponent<CardManager>().cardSelected);
        Play("wait 90");
        // After the wait the map must stand 90 lower, the spacing between layers in Scenes.Game,
        // and the next layer's nodes must be drawn.
        Assert.Equal(top - 90, manager.Map.transform.position.y);
        Assert.InRange(Nodes(1).Count, 1, 3);
    }

    [Fact]
    public void AWholeRunEndsInTheFinalEncounterAndBackInTheMenu()
    {
        ChooseItems();
        Ready(1, 20, 20, 20);
        // Eight cleared layers lead into the final encounter, and each click on it then shows the
        // next text and hides the one before.
        for (int level = 0; level < 8; level++)
        {
            Assert.False(Shown("FinalEncounter"));
            Play($"click Level{level}/Pos0/Node(Clone)", "click H1", "click ContinueButton");
        }
        for (int text = 2; text <= 5; text++)
        {
            Play("click FinalEncounter");
            Assert.True(Shown("Text" + text) && !Shown("Text" + (text - 1)));
        }
        Play("click FinalEncounter");
        Assert.Equal("EndButton", GameObject.Find("EndButton").GetComponent<SpriteRenderer>().sprite.name);
        Play("click FinalEncounter");
        Assert.True(Shown("Logo"));
    }

    [Fact]
    public void TheNinthNextLayerMarksTheLastEncounter()
    {
        MapGenerator generator = manager.Map.GetComponent<MapGenerator>();
        List<OneHeroEncounter> stash = manager.EncounterStash.stash;
        // Calls 1 to 8 must each take 1 to 3 encounters from the stash and the ninth none, and
        // only then is lastEnc set; clearing one node after that opens the final encounter.
        for (int call = 1; call <= 9; call++)
        {
            Assert.False(manager.lastEnc);
            int before = stash.Count;
            generator.GenerateNextLayer();
            Assert.InRange(before - stash.Count, call < 9 ? 1 : 0, call < 9 ? 3 : 0);
        }
        Assert.True(manager.lastEnc);
        ChooseItems();
        Ready(1, 20, 20, 20);
        Play("click Level0/Pos0/Node(Clone)", "click H1", "click ContinueButton");
        Assert.True(Shown("FinalEncounter"));

        // Linking one adapter to another must list it among the first one's next nodes.
        EncounterNodeAdapter node = new EncounterNodeAdapter(stash[0]), next = new EncounterNodeAdapter(stash[1]);
        node.add(next);
        Assert.Contains(next, node.GetNextNodes());
    }
}
