using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>The main menu (#Main) as its scene joined the scripts.</summary>
public class MainMenu
{
    public MainUI_TouchMove panel;
    public GameObject[] blocks;
    public SpriteRenderer[] locks;
    public Button quit;

    public static Vector2 Centre => new Vector2(Screen.width / 2, Screen.height / 2);

    public static MainMenu Build()
    {
        var menu = new MainMenu();
        var cam = new GameObject("Main Camera") { tag = "MainCamera" };
        cam.AddComponent<Camera>();
        cam.transform.position = new Vector3(0, 0, -10);

        var fade = new GameObject("Fade");
        fade.AddComponent<Renderer>();
        var fadeIn = fade.AddComponent<MenuCamera_FadeIn>();
        fadeIn.timer = 1f;
        fadeIn.speed = 1f;

        var panel = new GameObject("Panel");
        menu.panel = panel.AddComponent<MainUI_TouchMove>();
        menu.panel.Speed = 5;
        menu.panel.menu = fadeIn;
        menu.blocks = Enumerable.Range(0, 8).Select(i =>
        {
            var block = new GameObject("Stage " + i);
            block.transform.parent = panel.transform;
            block.transform.localPosition = new Vector3(7 * i, 0, 0);
            block.AddComponent<BoxCollider2D>().size = new Vector2(4, 4);
            block.AddComponent<Renderer>();
            return block;
        }).ToArray();
        menu.panel.scenes = menu.blocks;

        var stages = new GameObject("Stage Locks");
        var cancel = stages.AddComponent<Cancel_ActScnButton_SMain>();
        cancel.Activated = new bool[8];
        menu.locks = Enumerable.Range(0, 8).Select(i => new GameObject("Lock " + i).AddComponent<SpriteRenderer>()).ToArray();
        cancel.Canceled = menu.locks;

        new GameObject("SaveLoad").AddComponent<SaveLoad_SMain>();

        var quit = new GameObject("Quit");
        var quitScript = quit.AddComponent<MainUI_Quit>();
        quitScript.rect = quit.AddComponent<RectTransform>();
        menu.quit = quit.AddComponent<Button>();
        menu.quit.onClick.AddListener(quitScript.Quit);
        return menu;
    }

    /// <summary>Plays one gesture as a finger (or the back key, or the Quit button) would.</summary>
    public void Play(string gesture)
    {
        switch (gesture)
        {
            case "left": Host.Swipe(Centre, Centre - new Vector2(200, 0)); break;
            case "right": Host.Swipe(Centre, Centre + new Vector2(200, 0)); break;
            case "tap": Host.Tap(Centre); break;
            case "back": Input.PressKey(KeyCode.Escape); Host.Frame(); break;
            case "quit": quit.onClick.Invoke(); break;
            default: throw new ArgumentException("unknown gesture: " + gesture + " (left, right, tap, back, quit)");
        }
        Host.Run(1f);
    }

    public static int Main(string[] args)
    {
        Host.Reset();
        var menu = Build();
        Host.Run(4f);
        try { foreach (var gesture in args) menu.Play(gesture); }
        catch (ArgumentException e) { Console.Error.WriteLine(e.Message); return 2; }
        Host.Run(3f);
        Console.WriteLine("Save.dat folder: " + Application.persistentDataPath);
        Console.WriteLine("centred stage: " + menu.panel.caseNumber);
        Console.WriteLine("locked stages: " + string.Join(" ", Enumerable.Range(0, 8).Where(i => menu.locks[i].enabled)));
        Console.WriteLine(Application.quitRequested ? "the game quit" : "loaded: " + (Application.loadedLevelName ?? "nothing"));
        return 0;
    }
}
