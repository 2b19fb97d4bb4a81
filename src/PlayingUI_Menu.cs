/*
 * Places a square button, a tenth of the screen width wide, in the top-right corner; Doing saves
 * progress and returns to the "#Main" scene.
 */
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using UnityEngine;

public class PlayingUI_Menu : MonoBehaviour {

    public RectTransform rect;
    public bool doing;

    void Start() {
        rect.sizeDelta = new Vector2(Screen.width / 10, Screen.width / 10);
        rect.position = new Vector2(Screen.width * 9 / 10, Screen.height - Screen.width / 10);
    }

    public void Doing() {
        // The pause button sets the time scale to 0 and the setting carries across scene loads, so
        // it is restored first.
        Time.timeScale = 1f;
        BinaryFormatter bf = new BinaryFormatter();
        FileStream file = File.Create(Application.persistentDataPath + "/Save.dat");
        PlayerData data = new PlayerData();
        // Only ClearData is filled, from the static Cancel_ActScnButton_SMain.act, and File.Create
        // overwrites any earlier Save.dat.
        data.ClearData = Cancel_ActScnButton_SMain.act;
        bf.Serialize(file, data);
        file.Close();
        Debug.Log("Saved");
        Application.LoadLevel("#Main");
    }
}
