/*
 * Traces the gun's beam like Laser, but draws each bounce as its own two-point LineRenderer from
 * lines, keeps the latest raycast in hit for Laser_Contact, and drives Player_LaserHit by whether
 * the beam ends on an object tagged Player.
 */
using UnityEngine;

public class Laser_Fire : MonoBehaviour {

	private LineRenderer line;
	private Laser_Activation lit;

	private GameObject Gun;

	public LineRenderer[] lines;
	/// <summary>
	/// Holds the last ray cast, which is the beam's final target, or the tenth ray if every ray hit
	/// a mirror.
	/// </summary>
	public RaycastHit2D hit;

	public GameObject player;
	private Player_LaserHit laserhit;

	// Use this for initialization
	void Start () {
		Gun = transform.parent.gameObject;
		lit = Gun.GetComponent<Laser_Activation>();
		laserhit = player.GetComponent<Player_LaserHit> ();
	}
	
	// Update is called once per frame
	void Update () {
		if(lit.Active){
			drawLaser(transform.position, 10);
		}
		else
			for (int n=0; n<10; n++) {
				lines [n].SetPosition (0, Vector3.zero);
				lines [n].SetPosition (1, Vector3.zero);
			}
	}

	void drawLaser(Vector2 startPoint, int n){
		Vector2 direction = transform.up;

		for(int i = 0 ; i < n; i++){

			hit = Physics2D.Raycast(startPoint, direction, Mathf.Infinity);
			Vector3 startpoint3=new Vector3(startPoint.x,startPoint.y,-1);
			lines[i].SetPosition (0, startpoint3);
			lines[i].SetPosition (1, hit.point);
			Debug.DrawLine(startPoint, hit.point);

			if(hit.collider && hit.collider.gameObject.tag == "Mirror"){
				Vector2 inDirection= hit.point - startPoint;
				direction = Vector2.Reflect(inDirection.normalized, hit.normal);
				startPoint = hit.point + hit.normal*0.01f;
			}
			else{
				direction = Vector2.Reflect((hit.point - startPoint).normalized, hit.normal);
				startPoint = hit.point + hit.normal*0.01f;
				// Clears up to three slots after the last segment, as far as the n slots reach.
				for (int k = i + 1; k <= i + 3 && k < n; k++) {
					lines[k].SetPosition (0, Vector3.zero);
					lines[k].SetPosition (1, Vector3.zero);
				}

				// Only the final, non-mirror hit decides: on the player, timer runs and daily
				// stops refreshing startTime; otherwise both go back.
				if (hit.collider && hit.collider.gameObject.tag == "Player") {
					laserhit.daily = false;
					laserhit.timer = true;
				} else {
					laserhit.timer = false;
					laserhit.daily = true;
				}
				return;
			}
		}
	}
}
