/*
 * While the parent gun's Laser_Activation is Active, draws a beam from this object along its up
 * vector in one LineRenderer, bouncing off objects tagged Mirror.
 */
using UnityEngine;

public class Laser : MonoBehaviour {

	private LineRenderer line;
	private Laser_Activation lit;

	private GameObject Gun;
	// Use this for initialization
	void Start () {
		Gun = transform.parent.gameObject;
		line = GetComponent<LineRenderer>();
		lit = Gun.GetComponent<Laser_Activation>();
	}
	
	// Update is called once per frame
	void Update () {
		if(lit.Active){
			drawLaser(transform.position, 10);
		}
		else
			line.enabled = false;
	}

	/// <summary>
	/// Casts up to n rays, each adding its start as a vertex; a mirror hit reflects the direction,
	/// and the first other hit adds an end vertex and stops, so a chain of n mirrors ends without
	/// that end vertex.
	/// </summary>
	void drawLaser(Vector2 startPoint, int n){
		line.enabled = true;
		RaycastHit2D hit;
		Vector2 direction = transform.up;

		for(int i = 0 ; i < n; i++){
			hit = Physics2D.Raycast(startPoint, direction, Mathf.Infinity);
			line.SetVertexCount(i+1);
			Vector3 startpoint3=new Vector3(startPoint.x,startPoint.y,-1);
			line.SetPosition(i, startpoint3);

			Debug.DrawLine(startPoint, hit.point);

			if(hit.collider && hit.collider.gameObject.tag == "Mirror"){
				Vector2 inDirection= hit.point - startPoint;
				direction = Vector2.Reflect(inDirection.normalized, hit.normal);
				// Starting 0.01 out along the normal keeps the next ray from hitting the same
				// mirror at its origin.
				startPoint = hit.point + hit.normal*0.01f;
			}
			else{
				direction = Vector2.Reflect((hit.point - startPoint).normalized, hit.normal);
				startPoint = hit.point + hit.normal*0.01f;
				line.SetVertexCount(i+2);
				line.SetPosition(i+1, startPoint);
				return;
			}
		}
	}
}
