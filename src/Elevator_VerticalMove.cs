/*
 * Lifts this object toward posY + difference while any light in NormalLight has switch values
 * equal to its R, G and B flags, and sinks it back toward its start height otherwise. Movement
 * uses Time.smoothDeltaTime, so speed is spread evenly across frames.
 */
using UnityEngine;

public class Elevator_VerticalMove : MonoBehaviour 
{
	public bool R;
	public bool G;
	public bool B;
	public GameObject[] NormalLight;
	private int arrlen;
	private Light_OnOff[] lighting;
	
	public float liftSpeed;
	private float posY;
	private float currentposY;

    public float difference;
	
	void Start () 
	{
		// Each NormalLight entry must carry a Light_OnOff component, because Update reads the
		// array without checking for null.
		arrlen = NormalLight.Length;
		lighting = new Light_OnOff[NormalLight.Length];
		for(int i = 0; i<arrlen; i++)
		{
			lighting[i] = NormalLight[i].GetComponent<Light_OnOff>(); 
		}
		posY = transform.position.y;
	}
	
	void Update () 
	{
		currentposY = transform.position.y;
		// One move a frame: the first matching light lifts it; with none, it sinks after the last.
		for(int i = 0; i<arrlen; i++)
		{
			if(lighting[i].Switch_R == R &&
			   lighting[i].Switch_G == G &&
			   lighting[i].Switch_B == B)
			{
				// Rising stops once the object passes its start height plus difference.
				if(currentposY <= posY + difference )
				{
					transform.Translate(Vector2.up * liftSpeed * Time.smoothDeltaTime );
				}
				break;
			}
			else
			{
				// It sinks only at the last index, so if any light matches, the break above stops
				// the loop before this point.
				if(currentposY > posY && i == arrlen - 1)
				{
					transform.Translate(Vector2.down * liftSpeed * Time.smoothDeltaTime );
				}
			}
		}
	}
}
