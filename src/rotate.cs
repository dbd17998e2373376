using UnityEngine;



public class rotate : MonoBehaviour {
	public GameObject gun;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		// Turns the gun by the frame's delta time in degrees, about its own up axis.
		gun.transform. Rotate(0f, Time.deltaTime, 0f, Space.Self);
	}
}
