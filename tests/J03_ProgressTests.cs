/*
 * Checks that progress survives a restart: Back from a stage writes Save.dat in the per-test data
 * folder, and a new menu reads it into the static act and unlocks every stage up to it.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class J03_ProgressTests : GameTest
{
    /// <summary>
    /// The open stages, as the indexes of the eight locks that are off.
    /// </summary>
    static int[] Unlocked(MainMenu menu) => Enumerable.Range(0, 8).Where(i => !menu.locks[i].enabled).ToArray();

    [Fact]
    public void BackFromStageThreeSavesAndTheNextStartUnlocksIt()
    {
        var hero = Obj("Hero", "Player");
        hero.AddComponent<Animator>();
        hero.AddComponent<Player_GameManager>().main = 3;
        Host.Frame();
        Input.PressKey(KeyCode.Escape);
        Host.Frame();
        Assert.True(File.Exists(Application.persistentDataPath + "/Save.dat"));
        Assert.Equal("#Main", Application.loadedLevelName);

        Host.Reset();
        // Zeroed so that the 3 checked below can only have come from the file.
        Cancel_ActScnButton_SMain.act = 0;
        var menu = MainMenu.Build();
        Host.Run(0.1f);
        Assert.Equal(3, Cancel_ActScnButton_SMain.act);
        Assert.Equal(new[] { 0, 1, 2, 3 }, Unlocked(menu));
    }

    [Fact]
    public void WithNoSaveTheProgressStaysZero()
    {
        var menu = MainMenu.Build();
        Host.Run(0.1f);
        Assert.Equal(0, Cancel_ActScnButton_SMain.act);
        Assert.Equal(new[] { 0 }, Unlocked(menu));
    }

    [Fact]
    public void TheFourByteSaveOfTheMenuStaysReadable()
    {
        var menu = MainMenu.Build();
        Cancel_ActScnButton_SMain.act = 2;
        Host.Run(0.1f);
        Object.FindObjectOfType<SaveLoad_SMain>().Save();
        // The menu's own save is four bytes long, and Load reads that size back.
        Assert.Equal(4, new FileInfo(Application.persistentDataPath + "/Save.dat").Length);
        Cancel_ActScnButton_SMain.act = 0;
        Object.FindObjectOfType<SaveLoad_SMain>().Load();
        Assert.Equal(2, Cancel_ActScnButton_SMain.act);
    }
}
