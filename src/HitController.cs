using UnityEngine;

public class HitController : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// A zero direction makes this test only the point itself, taken in raw screen coordinates.
		RaycastHit2D hit = Physics2D.Raycast(Input.mousePosition, Vector2.zero);

				if (Input.GetMouseButtonDown (0) && hit.collider != null) {



						if (hit.collider.name == "Image") {
								Debug.Log ("Break");
						}
				}
	
	}
}
