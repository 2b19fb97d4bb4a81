using UnityEngine;

//Second Scene's Camera Movement
public class CameraMovement : MonoBehaviour {

	public Transform target;
	public float MIN_X;
	public float MIN_Y;
	public float MAX_X;
	public float MAX_Y;
	public float dampTime = 0.15f;
	private Vector3 velocity = Vector3.zero;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if (target)
		{
			// Needs a Camera component on this same object.
			Vector3 point = GetComponent<Camera>().WorldToViewportPoint(target.position);
			// Moves the camera so the target lands at viewport (0.5, 0.3): centred horizontally,
			// 30 percent up from the bottom.
			Vector3 delta = target.position - GetComponent<Camera>().ViewportToWorldPoint(new Vector3(0.5f, 0.3f, point.z));
			Vector3 destination = transform.position + delta;
			transform.position = Vector3.SmoothDamp(transform.position, destination, ref velocity, dampTime);//Following player character...
		}

		// The clamp runs after smoothing, so the bounds always win. It also applies when there is
		// no target. Z is fixed at -10.
		transform.position = new Vector3 (Mathf.Clamp (transform.position.x, MIN_X, MAX_X), Mathf.Clamp (transform.position.y, MIN_Y, MAX_Y), -10f);//Stopping an area after it shows somewhat borders that components are finished.
	}
}
