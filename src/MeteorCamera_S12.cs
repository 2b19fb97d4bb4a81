/*
 * Smoothly follows target with SmoothDamp and keeps the camera inside the MIN and MAX bounds.
 */
using UnityEngine;

public class MeteorCamera_S12 : MonoBehaviour {

	public Transform target;
	
	public float MIN_X;
	public float MIN_Y;
	public float MAX_X;
	public float MAX_Y;
	
	public float dampTime = 0.15f;
	private Vector3 velocity = Vector3.zero;
	// Use this for initialization
	void Start() { }
	
	// Update is called once per frame
	void Update () {
		if (target)
		{
			Vector3 point = GetComponent<Camera>().WorldToViewportPoint(target.position);
			// delta is the world offset from the view's centre to target at the target's depth, so
			// destination centres the target.
			Vector3 delta = target.position - GetComponent<Camera>().ViewportToWorldPoint(new Vector3(0.5f, 0.5f, point.z));
			Vector3 destination = transform.position + delta;
			transform.position = Vector3.SmoothDamp(transform.position, destination, ref velocity, dampTime);
		}
		// Clamping runs even with no target, and z is forced to -10 every frame.
		transform.position = new Vector3(Mathf.Clamp(transform.position.x, MIN_X, MAX_X), Mathf.Clamp(transform.position.y, MIN_Y, MAX_Y), -10f);
	}
}
