// The two scenes of the build list, made in code as Unity would load them, with each script's inspector fields
// wired as the scene would wire them: 0 the menu, 1 the game; and the encounter node prefab.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// There is one item more than the five slots, and each name also picks its button's sprite,
    /// "Item" plus the name.
    /// </summary>
    public static readonly string[] Items = { "Sword", "Rope", "Torch", "Potion", "Amulet", "Lantern" };
    private static readonly string[] Heroes = { "Knight", "Thief", "Priest", "Ranger", "Bard" };
    /// <summary>
    /// Rows follow Heroes, and the columns are str, cun and moral as assigned below: the Thief's
    /// {3, 6, 3} gives str 3, cun 6, moral 3.
    /// </summary>
    private static readonly int[,] Stats = { { 6, 2, 4 }, { 3, 6, 3 }, { 2, 3, 6 }, { 4, 4, 4 }, { 3, 4, 5 } };

    /// <summary>
    /// Build index 0. This runs inside LoadScene before any object is woken, so every field below
    /// is set before the scripts' Awake.
    /// </summary>
    public static void Menu()
    {
        Make("Logo", sprite: "Logo").AddComponent<LogoSwitchColor>();
        // Both story panels start as hidden roots, and Next is Story1's child, so it can be found
        // and gets frames only once Story1 is shown.
        GameObject story1 = Make("Story1", active: false, text: "Five heroes set out to cross a land of encounters.");
        GameObject story2 = Make("Story2", active: false, text: "Give each one an item, then choose your road layer by layer.");
        Make("Play", sprite: "PlayBI").AddComponent<StartGame>().firstPanel = story1;
        Make("Next", story1, text: "Next").AddComponent<cont_02>().nexyPanel = story2;
        Make("Continue", story2, sprite: "ContinueBA").AddComponent<LastButton>();
        Make("Options", sprite: "OptionsBI").AddComponent<OptionsButton>();
        Make("Help", sprite: "HelpBI").AddComponent<HelpButton>();

        // Return is the hidden panel's child, so it can be hovered or clicked only while the
        // credits are open.
        GameObject creditsPanel = Make("CreditsPanel", active: false, text: "Made by the developers of the encounter card game.");
        CreditsButton credits = Make("Credits", sprite: "CreditsBI").AddComponent<CreditsButton>();
        credits.activateThis = creditsPanel;
        // These are sprite names: the tests expect CreditsBA while the button is hovered and
        // CreditsBI once the pointer leaves.
        credits.THIS = "CreditsBA";
        credits.THAT = "CreditsBI";
        RETURNBUTTON back = Make("Return", creditsPanel, sprite: "ReturnBI").AddComponent<RETURNBUTTON>();
        // Here THIS is the panel itself, while THOOT and THOT are sprite names.
        back.THIS = creditsPanel;
        back.THOOT = "ReturnBA";
        back.THOT = "ReturnBI";
        Make("Quit", sprite: "QuitBI").AddComponent<QuitButton>();

        MenuBehaiv menu = Make("Menu").AddComponent<MenuBehaiv>();
        Make("AboutButton", menu.gameObject, text: "About", onClick: menu.OpenAbout);
        Make("DescriptionButton", menu.gameObject, text: "Description", onClick: menu.OpenDescription);
        menu.quit = Make("QuitGameButton", menu.gameObject, text: "Quit game", onClick: menu.QuitGame);
        // The third argument makes About and Description start hidden under the menu object.
        menu.about = Make("About", menu.gameObject, false, text: "A card game of five heroes and their items.");
        Make("CloseAbout", menu.about, text: "Close", onClick: menu.CloseAbout);
        menu.description = Make("Description", menu.gameObject, false, text: "Pick a node, then the hero who meets its encounter.");
        Make("CloseDescription", menu.description, text: "Close", onClick: menu.CloseDescription);

        // Make adds the Image first, so the Button finds it through image, and soundOn is the
        // loaded SoundOn sprite.
        SoundManager sound = Make("Music", sprite: "SoundOn").AddComponent<SoundManager>();
        sound.Music = sound.gameObject.AddComponent<Button>();
        sound.soundOn = sound.Music.image.sprite;
        sound.soundOff = Resources.Load<Sprite>("SoundOff");
        sound.Music.onClick.AddListener(sound.UpdateUI);
    }

    /// <summary>
    /// Build index 1, wired in full before LoadScene wakes the roots.
    /// </summary>
    public static void Game()
    {
        GameManager manager = Make("GameManager").AddComponent<GameManager>();
        // The empty sprite name still adds an Image, which the tests expect to show one of Map1 to
        // Map5 after the fifth item.
        GameObject map = Make("Map", sprite: "");
        // There are ten layers 90 apart upward, with three positions 100 apart in each:
        // Level3/Pos2 sits at (100, 270) in the map, and in the tests a cleared layer moves the
        // map down 90.
        for (int level = 0; level < 10; level++)
        {
            GameObject layer = Make("Level" + level, map);
            layer.transform.localPosition = new Vector3(0, 90 * level, 0);
            for (int position = 0; position < 3; position++)
            {
                Make("Pos" + position, layer).transform.localPosition = new Vector3(100 * position - 100, 0, 0);
            }
        }

        GameObject encounter = Make("Encounter");
        encounter.AddComponent<OneHeroEncounter>();
        GameObject encImage = Make("EncImage", encounter, sprite: "");
        List<CardManager> cards = new List<CardManager>();
        for (int i = 0; i < Heroes.Length; i++)
        {
            // Cards are made directly, not by Make, to get a RectTransform; x runs from -200 for
            // H1 to 200 for H5.
            GameObject card = new GameObject("H" + (i + 1), typeof(RectTransform));
            card.transform.SetParent(encounter.transform);
            card.transform.localPosition = new Vector3(100 * i - 200, -150, 0);
            card.AddComponent<Image>().sprite = Resources.Load<Sprite>(Heroes[i]);
            cards.Add(card.AddComponent<CardManager>());
            AHero hero = card.AddComponent<AHero>();
            hero.heroName = Heroes[i];
            hero.str = Stats[i, 0];
            hero.cun = Stats[i, 1];
            hero.moral = Stats[i, 2];
            // Each stat text gets its own updater, pointed at that Text.
            GameObject cun = Make("Cun", card, text: "");
            cun.AddComponent<StatUpdaterCUN>().statText = cun.GetComponent<Text>();
            GameObject mrl = Make("Mrl", card, text: "");
            mrl.AddComponent<StatUpdaterMRL>().statText = mrl.GetComponent<Text>();
            GameObject str = Make("Str", card, text: "");
            str.AddComponent<StatUpdaterSTR>().statText = str.GetComponent<Text>();
        }
        GameObject encInfo = Make("EncInfo", encounter);
        Make("Text", encInfo, text: "Choose five items for your heroes.");

        GameObject next = Make("ContinueButton", active: false, text: "Continue");
        next.AddComponent<ContButton>().gameManager = manager.gameObject;
        GameObject itemsList = Make("ItemsList");
        GameObject itemsSide = Make("ItemsSide");
        foreach (string item in Items)
        {
            // The buttons are children of ItemsList, so hiding the list hides all six.
            ItemSelectButton choose = Make(item, itemsList, sprite: "Item" + item).AddComponent<ItemSelectButton>();
            choose.gameManager = manager.gameObject;
            choose.ItemsSide = itemsSide;
        }
        for (int slot = 0; slot < 5; slot++)
        {
            Make("Slot" + slot, itemsSide, sprite: "");
        }
        // The tests expect each click to take back the last item chosen.
        Make("RemoveButton", text: "Remove", onClick: () => manager.RemoveItem(""));

        GameObject final = Make("FinalEncounter", active: false);
        final.AddComponent<FinalEncounter>();
        string[] texts = { "The final encounter", "The last gate stands before your heroes.", "Behind it waits what they crossed the land for.",
            "Each carries the scars of the road.", "Together they step through.", "The road is behind them." };
        for (int i = 0; i < texts.Length; i++)
        {
            // Only Text1 starts shown, and the tests step through Text2 to Text5 one click at a
            // time.
            Make("Text" + i, final, i == 1, text: texts[i]);
        }
        Make("EndButton", final, false).AddComponent<SpriteRenderer>();
        Make("GameOver", final, false, text: "A hero has fallen. Game over.");

        // The prefab is taken out of the scene list, so Find, the frames and LoadScene's waking
        // skip it; the copies Instantiate makes, named Node(Clone), join the list and are woken.
        GameObject node = Make("Node", sprite: "Node");
        Engine.objects.Remove(node);
        node.AddComponent<OneHeroEncounter>();
        node.AddComponent<Button_New>();

        manager.h1 = cards[0].gameObject;
        manager.h2 = cards[1].gameObject;
        manager.h3 = cards[2].gameObject;
        manager.h4 = cards[3].gameObject;
        manager.h5 = cards[4].gameObject;
        manager.nodePrefab = node;
        manager.Map = map;
        manager.Encounter = encounter;
        manager.ContinueButton = next;
        manager.ItemsSide = itemsSide;
        manager.ItemsList = itemsList;
        manager.finalEnc = final;
        foreach (CardManager card in cards)
        {
            card.gameManager = manager.gameObject;
            card.ContinueButton = next;
            card.finalEnc = final;
        }
        // The generator is added last, yet it is woken with the rest, once its fields below are
        // set.
        MapGenerator generator = map.AddComponent<MapGenerator>();
        generator.nodePrefab = node;
        generator.gameManager = manager.gameObject;
        generator.Encounter = encounter;
        generator.Map = map;
        generator.EncImage = encImage;
        generator.EncInfo = encInfo;
        generator.finalEnc = final;
    }

    private static GameObject Make(string name, GameObject parent = null, bool active = true, string sprite = null, string text = null, Action onClick = null)
    {
        GameObject made = new GameObject(name);
        made.transform.SetParent(parent?.transform);
        // Activation is set before any component is added, so it wakes nothing; the scripts wake
        // when LoadScene wakes the roots.
        made.SetActive(active);
        if (sprite != null)
        {
            // Without a matching png under Assets/Resources the sprite stays null.
            made.AddComponent<Image>().sprite = Resources.Load<Sprite>(sprite);
        }
        if (text != null)
        {
            made.AddComponent<Text>().text = text;
        }
        if (onClick != null)
        {
            made.AddComponent<Button>().onClick.AddListener(onClick);
        }
        return made;
    }
}
