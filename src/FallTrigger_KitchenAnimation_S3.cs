using UnityEngine;

/// <summary>
/// Empty placeholder component.
/// </summary>
public class FallTrigger_KitchenAnimation_S3 : MonoBehaviour {

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
