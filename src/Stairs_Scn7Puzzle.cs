/*
 * Moves a set of stairs according to how many linked Light_OnOff switches report Switch_R. A count
 * of zero hides them, an odd count spreads them into steps, and an even count lines them up at one
 * height. Update recounts every frame, and Puzzling eases the stairs toward their targets.
 */
using UnityEngine;

public class Stairs_Scn7Puzzle : MonoBehaviour {

	public GameObject[] lights;
	public GameObject[] stairs;
	public float StairSpeed =1f;
	public float initialpos = 3.5f;
	public float StairTransform;

	int Choice;
	Light_OnOff[] lit;

	// Use this for initialization
	void Start () {
		lit = new Light_OnOff[lights.Length];
		for (int i = 0; i < lights.Length; i++) {
			lit[i] = lights[i].GetComponent<Light_OnOff>();
		}
	}
	
	// Update is called once per frame
	void Update () {
		int k = 0;
		int[] t = new int[lit.Length];
		for (int i = 0; i < lit.Length; i++) {
			if(lit[i].Switch_R){
				t[i] = 1;
			}else{
				t[i] = 0;
			}
		}

		for(int j = 0; j<t.Length; j++){ // 벽측 조명 5개 넘어가더라도 전 계단각도 맞게끔 만들어졌음.
			k += t[j];
		}

		// k is never negative, so these three branches cover every count; for example, k = 2 gives
		// Choice 2.
		if (k == 0) {
			Choice = 0;
		} else if (k % 2 == 1) {
			Choice = 1;
		} else if (k % 2 == 0) {
			Choice = 2;
		}

		Puzzling ();
	}
	void Puzzling(){
		Vector3[] rest = new Vector3[stairs.Length];

		if (Choice == 1) {
			for(int i =0;i<stairs.Length;i++){
				stairs[i].GetComponent<SpriteRenderer>().enabled = true;
				stairs[i].GetComponent<BoxCollider2D>().enabled = true;
			}
			for(int i=0;i<stairs.Length;i++){
				// Stair i targets y = initialpos - StairTransform * i; with 3.5 and 0.5, stair 2
				// goes to 2.5.
				rest[i] = new Vector3(stairs[i].transform.position.x, initialpos - StairTransform*i, stairs[i].transform.position.z);
			}
			for(int i =0;i<stairs.Length;i++){
				// Lerp by deltaTime * StairSpeed closes only part of the gap each frame, about
				// 1/60 at 60 fps with speed 1, so the stairs ease in.
				stairs[i].transform.position = Vector3.Lerp(stairs[i].transform.position, rest[i],Time.deltaTime * StairSpeed);

			}
		} else if (Choice == 2) {
			// This branch leaves the renderers and colliders as they were; it only moves the
			// stairs.
			for(int i=0;i<stairs.Length;i++){
				rest[i] = new Vector3(stairs[i].transform.position.x, initialpos, stairs[i].transform.position.z);
			}
			
			for(int i =0;i<stairs.Length;i++){
				stairs[i].transform.position = Vector3.Lerp(stairs[i].transform.position, rest[i],Time.deltaTime * StairSpeed);
				
			}
		} else {
			for(int i =0;i<stairs.Length;i++){
				stairs[i].GetComponent<SpriteRenderer>().enabled = false;
				stairs[i].GetComponent<BoxCollider2D>().enabled = false;
			}
		}

	}
}
