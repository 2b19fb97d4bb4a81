/*
 * Turns the mirror toward a target z angle that rises by 30 per click unless mini is set, and
 * wraps to 0 past 358.
 */
using UnityEngine;

public class Mirror_Rotate_S10 : MonoBehaviour {

	public bool mini;
	public int initialrotate;
	public float speed;
	private int degree;

	void Start () {
		// Rotates initialrotate degrees about z; the scaled axis still points along z.
		transform.Rotate(Vector3.forward * Time.smoothDeltaTime,initialrotate);
		degree = (int)transform.rotation.eulerAngles.z;
	}

	void OnMouseDown() {
		if (!mini) {
			degree += 30;
		}
	}

	void Update() {
		if (transform.rotation.eulerAngles.z > 358) {
			degree = 0;
			this.transform.Rotate (Vector3.forward, 2.0f);
		}
		if ((int)transform.rotation.eulerAngles.z < degree) {
			transform.Rotate (Vector3.forward * Time.deltaTime * speed);
		}
	}
}
