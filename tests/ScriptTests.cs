/*
 * xUnit tests that wire a UIManager to fresh text objects and a HealthComponent through
 * reflection, send Awake, then drive Tutorial zones, the praise coroutine and the game-over screen
 * by hand and check which texts are active. xUnit builds a new instance of the class for each
 * test, so every test gets its own objects and none carries state into another.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class ScriptTests
{
    GameObject praise = new GameObject("Praise");
    GameObject gameOver = new GameObject("GameOver");
    /// <summary>
    /// Names are the array indices, so Showing yields for example "23" when elements 2 and 3 are
    /// active.
    /// </summary>
    GameObject[] tutorialText = { new GameObject("0"), new GameObject("1"), new GameObject("2"), new GameObject("3") };
    GameObject[] causeOfDeath = { new GameObject("0"), new GameObject("1") };
    HealthComponent health = new HealthComponent();
    UIManager ui = new UIManager();

    public ScriptTests()
    {
        Fill(ui, "healthComponent", health);
        Fill(ui, "positiveFeedbackText", praise);
        Fill(ui, "GameOver", gameOver);
        Fill(ui, "tutorialText", tutorialText);
        Fill(ui, "causeOfDeath", causeOfDeath);
        ui.SendMessage("Awake");
    }

    private static void Fill(object target, string field, object value)
    {
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
    }

    private static string Showing(GameObject[] texts)
    {
        // Names of active objects in array order, joined with no separator; empty when none are
        // active.
        return string.Concat(texts.Where(t => t.activeSelf).Select(t => t.name));
    }

    [Fact]
    public void AwakeHidesEveryText()
    {
        // Every GameObject starts active, so an empty string means Awake hid them all.
        Assert.Equal("", Showing(tutorialText.Concat(causeOfDeath).Append(praise).Append(gameOver).ToArray()));
    }

    [Theory]
    [InlineData(Tutorial.TutorialType.Move, "0")]
    [InlineData(Tutorial.TutorialType.Jump, "1")]
    [InlineData(Tutorial.TutorialType.Power, "23")]
    public void ZoneShowsItsHintWhileThePlayerStays(Tutorial.TutorialType type, string hints)
    {
        var zone = new Tutorial();
        Fill(zone, "tutorialType", type);
        Fill(zone, "uiManager", ui);
        var player = new Collider2D { tag = "Player" };

        // An Enemy-tagged collider is expected to show no hint; only a Player collider does.
        zone.SendMessage("OnTriggerStay2D", new Collider2D { tag = "Enemy" });
        Assert.Equal("", Showing(tutorialText));
        zone.SendMessage("OnTriggerStay2D", player);
        Assert.Equal(hints, Showing(tutorialText));
        zone.SendMessage("OnTriggerExit2D", player);
        Assert.Equal("", Showing(tutorialText));
    }

    [Fact]
    public void PraiseShowsForThreeSeconds()
    {
        var routine = ui.PrintPositiveFeedback();
        Assert.True(routine.MoveNext());
        Assert.True(praise.activeSelf);
        Assert.Equal(3, ((WaitForSeconds)routine.Current).seconds);
        // The routine is expected to end after its one wait, with praise hidden by then.
        Assert.False(routine.MoveNext());
        Assert.False(praise.activeSelf);
    }

    [Theory]
    [InlineData(false, "0")]
    [InlineData(true, "1")]
    public void GameOverShowsOneCauseOfDeath(bool isCaught, string cause)
    {
        health.isCaught = isCaught;
        ui.ActivateGameOverScreen();
        Assert.True(gameOver.activeSelf);
        Assert.Equal(cause, Showing(causeOfDeath));
    }

    [Fact]
    public void TetrominoHasTheSevenShapes()
    {
        Assert.Equal("IOTJLSZ", string.Concat(Enum.GetNames<Tetromino>()));
    }
}
