/*
 * These tests cover the menu scene, each on a freshly loaded build index 0: hovering swaps each
 * button's sprite between its BA and BI names, clicks open and close panels and load the game, and
 * both quit buttons raise Application.quitting.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;
using static Player;

public class MenuTests
{
    public MenuTests()
    {
        Program.Load(0);
    }

    [Fact]
    public void HoveringHighlightsLogoOptionsAndHelp()
    {
        Play("hover Logo");
        Assert.Equal("LogoL", Sprite("Logo"));
        Play("hover Options");
        // Hovering Options sends OnMouseExit to Logo, restoring its sprite.
        Assert.Equal(("Logo", "OptionsBA"), (Sprite("Logo"), Sprite("Options")));
        Play("hover Help");
        Assert.Equal(("OptionsBI", "HelpBA"), (Sprite("Options"), Sprite("Help")));
        Play("click Options");
        // A click also hovers its target, so Help loses its highlight.
        Assert.Equal(("OptionsBA", "HelpBI"), (Sprite("Options"), Sprite("Help")));
        Play("click Help");
        Assert.Equal("HelpBA", Sprite("Help"));
    }

    [Fact]
    public void PlayOpensTheStory()
    {
        Play("hover Play");
        Assert.Equal("PlayBA", Sprite("Play"));
        Play("hover Logo");
        Assert.Equal("PlayBI", Sprite("Play"));
        Assert.False(Shown("Story1"));
        Play("click Play");
        Assert.True(Shown("Story1"));
    }

    [Fact]
    public void TheStoryLeadsIntoTheGame()
    {
        Play("click Play", "click Next", "hover Continue");
        // Continue's sprites run the other way: ContinueBI while hovered, ContinueBA after.
        Assert.Equal("ContinueBI", Sprite("Continue"));
        Play("hover Next");
        Assert.Equal("ContinueBA", Sprite("Continue"));
        Play("click Continue");
        Assert.True(Shown("GameManager") && Shown("Map") && Shown("Encounter/H5"));
        Assert.False(Shown("Logo") || Shown("Story2"));
    }

    [Fact]
    public void CreditsOpenAndReturnClosesThem()
    {
        Play("hover Credits");
        Assert.Equal("CreditsBA", Sprite("Credits"));
        Play("click Credits", "hover Return");
        Assert.Equal(("CreditsBI", "ReturnBA"), (Sprite("Credits"), Sprite("Return")));
        Play("hover Logo");
        Assert.Equal("ReturnBI", Sprite("Return"));
        Play("click Return");
        Assert.False(Shown("CreditsPanel"));
    }

    [Fact]
    public void QuitAndQuitGameQuitTheGame()
    {
        int quits = 0;
        Action count = () => quits++;
        // The event is static and outlives the test, so the counter is removed again, while Main's
        // own handler stays subscribed.
        Application.quitting += count;
        Play("hover Quit");
        Assert.Equal(("QuitBA", 0), (Sprite("Quit"), quits));
        Play("hover Logo", "click Quit");
        Assert.Equal(("QuitBA", 1), (Sprite("Quit"), quits));
        Play("click QuitGameButton");
        Assert.Equal(2, quits);
        Application.quitting -= count;

        // Main reloads the menu, and its first line quits, so the loop stops before reading click
        // Play.
        Console.SetIn(new StringReader("click Quit\nclick Play\n"));
        Program.Main();
        Assert.False(Shown("Story1"));
    }

    [Fact]
    public void AboutAndDescriptionOpenAndClose()
    {
        Play("click AboutButton", "click DescriptionButton");
        Assert.True(Shown("Menu/About") && Shown("Menu/Description"));
        Play("click CloseAbout");
        // Find matches whole path parts, so "About" does not pick AboutButton.
        Assert.False(Shown("About"));
        Play("click CloseDescription");
        Assert.False(Shown("Description"));
    }

    [Fact]
    public void MusicSwapsItsSprite()
    {
        Play("click Music");
        // Each click swaps between the two sprites set up in Scenes.Menu.
        Assert.Equal("SoundOff", Sprite("Music"));
        Play("click Music");
        Assert.Equal("SoundOn", Sprite("Music"));
    }
}
