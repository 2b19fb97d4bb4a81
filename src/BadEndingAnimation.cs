/*
 * Plays a timed ending. Start schedules Action1 after 4 s, and each ActionN schedules the next one
 * with Invoke. Along the way the steps drive two Animators, hide the player and fade sprites.
 * Update writes the cached colors back to the renderers each frame, while the dis and tr flags
 * make those colors fade out or in. The sequence ends by loading "#Scroll"; when endingTrue is
 * set, it first saves the clear data.
 */
using UnityEngine;

public class BadEndingAnimation : MonoBehaviour {

	public Animator bari;
	public Animator malque;
	public GameObject player;


	public SpriteRenderer rend1;
	public SpriteRenderer rend2;
	public SpriteRenderer rend3;
	public SpriteRenderer rend4;
	public SpriteRenderer rend5;
	public SpriteRenderer rend6;
	
	Color col1;
	Color col2;
	Color col3;
	Color col4;
	Color col5;
	Color col6;

	public bool endingTrue;
	bool dis;
	public bool tr;

	void Start () {
		dis = false;
		tr = false;
		col1 = rend1.color;
		col2 = rend2.color;
		col3 = rend3.color;
		col4 = rend4.color;
		col5 = rend5.color;
		if (endingTrue) {
			col6 = rend6.color;	
		}//꼭 이프로 해야 2개만 True인 친구들을 컨트롤 할 수 있는 것임. 기본은 false이기 때문.


		Invoke ("Action1", 4f);
	}
	
	/// <summary>
	/// Color is a struct, so the alpha changes below reach the sprites only through these writes,
	/// one frame later.
	/// </summary>
	void Update (){
		rend1.color = col1;
		rend2.color = col2;
		rend3.color = col3;
		rend4.color = col4;
		rend5.color = col5;
		if (endingTrue) {
			rend6.color = col6; //꼭이런식으로;
		}

		if (dis) {
			// Alpha drops by 1 over 5 s, so it goes from 1 to 0 between Action8 at 23.3 s and
			// about 28.3 s.
			col1.a -= Time.deltaTime / 5f;
			col2.a -= Time.deltaTime / 5f;
			col3.a -= Time.deltaTime / 5f;
			col4.a -= Time.deltaTime / 5f;
			col5.a -= Time.deltaTime / 5f;
		}

		if(tr){
			col6.a += Time.deltaTime / 5f;
		}
	}

	void Action1(){
		bari.SetBool ("WakeUp", true);
		Invoke ("Action2", 4f);
	}
	void Action2(){
		malque.SetBool ("Reveal", true);
		Invoke ("Action3", 4f);
	}
	void Action3(){
		malque.SetBool ("Reveal", false);
		Invoke ("Action4", 3f);
	}
	void Action4(){
		malque.SetBool ("Reveal", false);
		Invoke ("Action5", 2f);
	}
	void Action5(){
		bari.SetBool ("doing1", true);
		Invoke ("Action6", 1f);
	}
	void Action6(){
		bari.SetBool ("doing2", true);
		Invoke ("Action7", 2.3f);
	}
	void Action7(){
		player.SetActive (false);
		Invoke ("Action8", 3f);
	}

	void Action8(){
		dis = true;
		Invoke ("Action9", 10f);
	}
	void Action9(){
		if (!endingTrue) {
			Application.LoadLevel ("#Scroll");
		} else {
			//*************진엔딩이면 트루셋밸류 하나.
			tr = true;
			Invoke ("Action10", 10f);
		}
	}

	void Action10(){
		//*********전체저장
		System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter ();
		// File.Create overwrites any earlier Save.dat, and the new PlayerData gets ClearData from
		// Cancel_ActScnButton_SMain.act before it is written.
		System.IO.FileStream file = System.IO.File.Create (Application.persistentDataPath + "/Save.dat");
		var data = new PlayerData ();
		data.ClearData = Cancel_ActScnButton_SMain.act;
		bf.Serialize (file, data);
		file.Close ();
		Debug.Log ("Saved");
		Application.LoadLevel ("#Scroll");
	}
}
