/*
 * Tracks level progress and death for the player. Awake raises the static
 * Cancel_ActScnButton_SMain.act to this level's main value. While the static Death flag is set,
 * Update plays the death animation and reloads the Respawn scene after two seconds. The Escape key
 * saves act to Save.dat in persistentDataPath with BinaryFormatter and returns to the #Main scene.
 */
using UnityEngine;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

public class Player_GameManager : MonoBehaviour
{
    public static bool Death;

    public int main;
    public string Respawn;

    private Animator anim;

	void Awake()
	{
		// Only raises act, never lowers it, so replaying an earlier level keeps the saved
		// progress.
		if(main > Cancel_ActScnButton_SMain.act)
		{
			Cancel_ActScnButton_SMain.act = main;
		}
	}

    void Start()
    {
        // Death is static, so it is reset here on each scene start.
        Death = false;
        anim = GetComponent<Animator>();
    }

    void Update()
    {
        if (Death)
        {
            anim.SetBool("Death", true);
            Invoke("Reborn", 2.0f);
        }

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            BackToMain();
        }
    }

    private void Reborn()
    {
        Application.LoadLevel(Respawn);
        Death = false;
    }

    public void BackToMain()
    {
        BinaryFormatter bf = new BinaryFormatter();
        // File.Create overwrites any existing save and keeps only the current act.
        FileStream file = File.Create(Application.persistentDataPath + "/Save.dat");

        PlayerData data = new PlayerData();
        data.ClearData = Cancel_ActScnButton_SMain.act;

        bf.Serialize(file, data);
        file.Close();
        Debug.Log("Saved");

    	Application.LoadLevel("#Main");
    }
}
