// Does the engine's part: makes the scene's objects, fills the serialized fields and sends the messages.
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using UnityEngine;

var praise = new GameObject("Praise");
var gameOver = new GameObject("GameOver");
var tutorialText = new[] { "MoveHint", "JumpHint", "PowerHint", "PowerHint2" }.Select(n => new GameObject(n)).ToArray();
var causeOfDeath = new[] { new GameObject("HitByBlock"), new GameObject("Caught") };
// Every text object goes into texts so Step can list the active ones, in this order.
var texts = new[] { praise, gameOver }.Concat(tutorialText).Concat(causeOfDeath).ToArray();
var health = new HealthComponent();
var ui = new UIManager();
// Fill writes the private fields before Awake is sent, as serialized fields are set before any
// message arrives.
Fill(ui, "healthComponent", health);
Fill(ui, "positiveFeedbackText", praise);
Fill(ui, "GameOver", gameOver);
Fill(ui, "tutorialText", tutorialText);
Fill(ui, "causeOfDeath", causeOfDeath);
Step("Scene loaded");
ui.SendMessage("Awake");
Step("Awake");

var player = new Collider2D { tag = "Player" };
var other = new Collider2D { tag = "Untagged" };
// Each TutorialType value gets a fresh zone wired to the same ui instance.
foreach (Tutorial.TutorialType type in Enum.GetValues<Tutorial.TutorialType>())
{
    var zone = new Tutorial();
    Fill(zone, "tutorialType", type);
    Fill(zone, "uiManager", ui);
    zone.SendMessage("OnTriggerStay2D", other);
    Step($"{type} zone: an Untagged collider stays");
    zone.SendMessage("OnTriggerStay2D", player);
    Step($"{type} zone: the player stays");
    zone.SendMessage("OnTriggerExit2D", player);
    Step($"{type} zone: the player leaves");
}

// Stepping the enumerator by hand stands in for the engine's coroutine runner: the first MoveNext
// runs to the first yield, whose WaitForSeconds is read here, and the second resumes after the
// sleep.
var routine = ui.PrintPositiveFeedback();
routine.MoveNext();
var wait = (WaitForSeconds)routine.Current;
Step($"Praise started, waiting {wait.seconds} s");
// Seconds become milliseconds, with any fraction truncated: 3 gives 3000.
Thread.Sleep((int)(wait.seconds * 1000));
routine.MoveNext();
Step("Praise over");

// args is the command-line array; an argument exactly "caught" sets isCaught before the game-over
// screen reads it.
health.isCaught = args.Contains("caught");
ui.ActivateGameOverScreen();
Step(health.isCaught ? "Game over, caught" : "Game over, hit by a block");

void Step(string what)
{
    Console.WriteLine($"{what}; showing: {string.Join(", ", texts.Where(t => t.activeSelf).Select(t => t.name))}");
}

static void Fill(object target, string field, object value)
{
    target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
}
