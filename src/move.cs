using UnityEngine;

public class move : MonoBehaviour {


    public bool x;
    public bool y;
    public bool z;
    public float speed;

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	// Runs every frame; only the first true flag applies, x before y before z. Distance is speed
	// times the frame's delta time.
	if (x){
		gameObject.transform.Translate (speed * Time.deltaTime, 0f, 0f);
	}else if (y){
		gameObject.transform.Translate (0f, speed * Time.deltaTime, 0f);
	}else if (z){
		gameObject.transform.Translate (0f, 0f, speed * Time.deltaTime);
	}

	}
}
