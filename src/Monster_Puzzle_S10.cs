using UnityEngine;

public class Monster_Puzzle_S10 : MonoBehaviour {

	private Laser_Contact las;
	private Laser_Activation las1;//laser_center, 1, 2, 3
	private Laser_Activation las2;
	private Laser_Activation las3;
	public GameObject center; 
	public GameObject centerline;
	public GameObject up;
	public GameObject left;
	public GameObject right;

	private SpriteRenderer rend;
	public float countdown;
	public float startTime;

	public CircleCollider2D col1;
	public CircleCollider2D col2;
	public CircleCollider2D col3;
	private Color col;

	public bool doing;
	private bool daily;

	public GameObject cam;
	private Vector3 tran;
	private bool shaking = false;
	private float shake = 3.2f; //Please adjust the shake value to your taste.
	private float shakeAmount = 0.7f; //Please adjust the shakeAmount value to your taste.
	// Use this for initialization
	void Start () {
		shaking = false;
		daily = true;
		las = center.GetComponent<Laser_Contact> ();
		las1 = up.GetComponent<Laser_Activation> ();
		las2 = left.GetComponent<Laser_Activation> ();
		las3 = right.GetComponent<Laser_Activation> ();
		rend = GetComponent<SpriteRenderer> ();
		col = rend.color;
	}

	// Update is called once per frame
	void Update () {
		// Shaking needs doing as well; shake falls 0.7 per second from 3.2, so it lasts about 4.6
		// s.
		if (shaking && doing) {
			if (shake > 0) {
				cam.transform.localPosition = tran + Random.insideUnitSphere * shakeAmount;
				shake -= Time.deltaTime * 0.7f;
			} else {
				shake = 0.0f;
				cam.transform.localPosition = tran;
			}
		}

		// Until the puzzle is solved startTime tracks now, so countdown measures seconds since
		// solving.
		if(daily)
			startTime = Time.time;
		rend.color = col;
		if (las.puzzle) {
			daily = false;
			// Red rises 0.2 per second, adding 1.0 over the 5 s before the monster vanishes.
			col.r += Time.deltaTime/5;
			countdown = Time.time - startTime;
			// The rest position is read once, before the shake moves the camera.
			if (!shaking)
				tran = cam.transform.localPosition; 
			shaking = true;
		}
		// After 5 s the monster is hidden; with doing set, the three lasers, their colliders and
		// the center beam are shut off.
		if (countdown > 5) {
			rend.enabled = false;
			if (doing) {
				las1.Active = false;
				las2.Active = false;
				las3.Active = false;
				col1.enabled = false;
				col2.enabled = false;
				col3.enabled = false;
				las.enabled = false;
				centerline.SetActive (false);
			}
		}
	}
}
