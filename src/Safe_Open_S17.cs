/*
 * Clicking this object's collider hides door1 and shows door2.
 */
using UnityEngine;

public class Safe_Open_S17 : MonoBehaviour {

    public GameObject door1;
    public GameObject door2;

    // Use this for initialization
    void Start () {
	
	}
	
	void OnMouseDown() {
        door1.SetActive(false);
        door2.SetActive(true);
    }
}
