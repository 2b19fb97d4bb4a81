using UnityEngine;
using System.IO;

//For variables to be brought in for future uses, like clear check and progress check and others...
[System.Serializable]
class PlayerData {
	
	public int ClearData;
	
}//This contains how player's progress thus far can be brought into other scenes as well...

public class SaveLoad_SMain : MonoBehaviour {

	//For data to be available for call in Unity's Elements named stage block...
	Cancel_ActScnButton_SMain cancel;
	// Use this for initialization
	void Start () {
		// Save reads act2 from this component, which FixedUpdate copies from the static act.
		cancel = FindObjectOfType<Cancel_ActScnButton_SMain> ();
		Load ();
	}
	
	public void Save () {//When the bool data get activated it will record them...
		// File.Create replaces any earlier save. Only one 4 byte int is written.
		FileStream file = File.Create (Application.persistentDataPath + "/Save.dat");//It only saves when this is called, to a file named save.dat...
		BinaryWriter writer = new BinaryWriter (file);
		PlayerData data = new PlayerData ();
		data.ClearData = cancel.act2;//Data was brought into appropriate parameters...
		writer.Write (data.ClearData);
		writer.Close ();
		Debug.Log ("Saved");
	}

	public void Load () {
		// With no save file, act keeps its current static value, which is 0 on a first run.
		if (File.Exists (Application.persistentDataPath + "/Save.dat")) {
			FileStream file = File.Open (Application.persistentDataPath + "/Save.dat", FileMode.Open);
			BinaryReader reader = new BinaryReader (file);
			// A file 4 bytes long is the int that Save writes; any other is the PlayerData that the
			// stages serialize with BinaryFormatter.
			if (file.Length == sizeof (int)) {
				PlayerData data = new PlayerData ();
				data.ClearData = reader.ReadInt32 ();
				Cancel_ActScnButton_SMain.act = data.ClearData;//From the file save.dat the data will be revealed to the  script Cancel_ActScnBtn.cs...
			} else {
				PlayerData data = (PlayerData)new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter ().Deserialize (file);
				Cancel_ActScnButton_SMain.act = data.ClearData;
			}
			reader.Close ();
			Debug.Log ("Loaded");
			return;
		}
	}
}
