/*
 * Exercises the death flow: a hero with an Animator and Player_GameManager, a checkpoint whose
 * respawn scene is "#4.1", and a trigger carrying DeathTrigger_Dead. The constructor runs a frame
 * and then has the hero enter the checkpoint, so every test starts with the checkpoint reached.
 * Player_GameManager.Death is static, so its value carries between objects and is reset by hand
 * where a test needs a clean flag.
 */
using UnityEngine;
using Xunit;

public class J08_DeathTests : GameTest
{
    readonly GameObject hero, trigger;
    readonly Animator anim;

    public J08_DeathTests()
    {
        hero = Obj("Hero", "Player");
        hero.AddComponent<BoxCollider2D>();
        anim = hero.AddComponent<Animator>();
        hero.AddComponent<Player_GameManager>();
        var check = Obj("Check Point").AddComponent<CheckPoints_WhereToSpawn>();
        check.player = hero;
        check.respawnScene = "#4.1";
        trigger = Obj("DeathTrigger");
        trigger.AddComponent<BoxCollider2D>().isTrigger = true;
        trigger.AddComponent<DeathTrigger_Dead>();
        Host.Frame();
        Send(check.gameObject, "OnTriggerEnter2D", hero);
    }

    [Fact]
    public void EnteringADeathTriggerPlaysDeathAndRespawnsAtTheCheckPoint()
    {
        Send(trigger, "OnTriggerEnter2D", hero);
        Host.Frame();
        Assert.True(anim.GetBool("Death"));
        // The load is expected 2 s after death, less the frame already run, and the static Death
        // flag must be cleared again by then.
        LoadsAfter(2f - Time.deltaTime, "#4.1");
        Assert.False(Player_GameManager.Death);
    }

    [Fact]
    public void AMonsterOrAFilterKills()
    {
        var monster = Obj("Monster").AddComponent<Monster>().gameObject;
        Send(monster, "OnCollisionEnter2D", trigger);
        Assert.True(Player_GameManager.Death);
        // Death is static, so it is cleared here; otherwise the box assertions below would still
        // see the monster's kill.
        Player_GameManager.Death = false;
        var box = Obj("Box").AddComponent<Player_BoxDeath_S13>().gameObject;
        var filter = Obj("Filter (R)", "Filter");
        filter.AddComponent<BoxCollider2D>();
        // The trigger object has no Filter tag, so this collision must not kill; only the
        // Filter-tagged object at the next step does.
        Send(box, "OnCollisionEnter2D", trigger);
        Assert.False(Player_GameManager.Death);
        Send(box, "OnCollisionEnter2D", filter);
        Assert.True(Player_GameManager.Death);
    }

    [Fact]
    public void SomethingElseInADeathTriggerKillsNoOne()
    {
        var box = Obj("Box", "Box");
        box.AddComponent<BoxCollider2D>();
        Send(trigger, "OnTriggerEnter2D", box);
        // Three seconds is longer than the 2 s respawn delay, so any wrongly started load would
        // already have happened.
        Host.Run(3f);
        Assert.False(anim.GetBool("Death"));
        Assert.Null(Application.loadedLevelName);
    }
}
