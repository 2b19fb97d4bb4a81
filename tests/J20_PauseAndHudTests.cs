/*
 * Checks the pause, restart, question and menu controls. The constructor wires a hero with touch
 * movement to a pause button and a restart panel that reference the same fade, menu, light-button
 * and hint objects. It runs one frame, then hides restart, fade and menu so every fact starts in
 * play.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class J20_PauseAndHudTests : GameTest
{
    readonly Player_TouchMovement tch;
    readonly PlayingUI_Pause pause;
    readonly PlayingUI_Restart restart;
    readonly Button pauseButton;

    public J20_PauseAndHudTests()
    {
        Obj("Main Camera", "MainCamera").AddComponent<Camera>();
        var hero = Obj("Hero", "Player");
        hero.AddComponent<Rigidbody2D>();
        hero.AddComponent<Animator>();
        tch = hero.AddComponent<Player_TouchMovement>();
        (tch.Speed, tch.Ground, tch.touchable) = (4f, true, true);
        pause = Obj("Pause").AddComponent<PlayingUI_Pause>();
        pause.rect = pause.gameObject.AddComponent<RectTransform>();
        pauseButton = pause.gameObject.AddComponent<Button>();
        // The button's click runs Pausing, which the first fact triggers through onClick.
        pauseButton.onClick.AddListener(pause.Pausing);
        restart = Obj("Restart").AddComponent<PlayingUI_Restart>();
        restart.rect = restart.gameObject.AddComponent<RectTransform>();
        (pause.restart, pause.fade2, pause.lightbuttons, pause.menu, pause.question, pause.questionClose, pause.basicHints) =
            (restart.gameObject, Obj("Fade"), Obj("Light Buttons"), Obj("Menu"), Obj("Question"), Obj("Question Close"), Obj("Hints"));
        (restart.pause, restart.menu, restart.fade2, restart.lightbuttons, restart.question, restart.questionClose) =
            (pause.gameObject, pause.menu, pause.fade2, pause.lightbuttons, pause.question, pause.questionClose);
        tch.uncle = pause.lightbuttons;
        Host.Frame();
        foreach (var g in new[] { restart.gameObject, pause.fade2, pause.menu }) g.SetActive(false);
    }

    void Swipe() => Host.Swipe(new Vector2(900, 500), new Vector2(1000, 500), 0.5f);

    [Fact]
    public void PauseStopsTimeAndTouchAndRestartBringsThemBack()
    {
        Assert.Equal(new Vector3(0, 1080 - 192, 0), pause.rect.position);
        pauseButton.onClick.Invoke();
        // Pausing stops time and touch input and swaps the play controls for restart, menu and
        // fade.
        Assert.Equal(0f, Time.timeScale);
        Assert.False(tch.touchable || pause.lightbuttons.activeSelf || pause.basicHints.activeSelf || pause.gameObject.activeSelf);
        Assert.True(restart.gameObject.activeSelf && pause.menu.activeSelf && pause.fade2.activeSelf);
        Host.Frame();
        restart.Restarting();
        Assert.Equal(1f, Time.timeScale);
        Assert.True(tch.touchable && pause.gameObject.activeSelf && pause.lightbuttons.activeSelf && pause.question.activeSelf);
        Assert.False(restart.gameObject.activeSelf || pause.menu.activeSelf);
        // At speed 4 the half-second swipe is worth about 2 units, so a move past 1.5 shows that
        // movement works again.
        Swipe();
        Assert.True(tch.transform.position.x > 1.5f);
    }

    [Fact]
    public void WhilePausedATouchDoesNotMoveTheHero()
    {
        pause.Pausing();
        // Touch is forced back on, so the hero stays put only because time is still stopped at 0.
        tch.touchable = true;
        Swipe();
        Assert.Equal(0f, tch.transform.position.x);
    }

    [Fact]
    public void TheQuestionButtonOpensAndClosesTheHints()
    {
        var q = pause.question.AddComponent<PlayingUI_Question>();
        (q.rect, q.question, q.questionClose, q.hints) = (pause.question.AddComponent<RectTransform>(), pause.question, pause.questionClose, pause.basicHints);
        Host.Frame();
        Assert.Equal(new Vector3(1728, 888, 0), q.rect.position);
        q.Opening();
        // Opening shows the hints and the close button and hides the question button; Closing
        // reverses all three.
        Assert.True(q.hints.activeSelf && q.questionClose.activeSelf && !q.question.activeSelf);
        q.Closing();
        Assert.True(!q.hints.activeSelf && !q.questionClose.activeSelf && q.question.activeSelf);
    }

    [Fact]
    public void TheMenuButtonSavesAndGoesToTheMainMenuWithTimeRunning()
    {
        var menu = pause.menu;
        var doing = menu.AddComponent<PlayingUI_Menu>();
        doing.rect = menu.AddComponent<RectTransform>();
        // The menu's Doing component starts off, and Func is what switches it on.
        doing.enabled = false;
        var func = menu.AddComponent<PlayingUI_Menufunction>();
        menu.SetActive(true);
        Host.Frame();
        func.Func();
        Assert.True(doing.enabled);
        pause.Pausing();
        // Act 5 is the progress the menu should save; Doing restores normal time and loads #Main.
        Cancel_ActScnButton_SMain.act = 5;
        doing.Doing();
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal("#Main", Application.loadedLevelName);
        // Act is zeroed before Load, so reading 5 back shows the value came from the save.
        Cancel_ActScnButton_SMain.act = 0;
        new GameObject("Main Menu").AddComponent<SaveLoad_SMain>().Load();
        Assert.Equal(5, Cancel_ActScnButton_SMain.act);
    }
}
