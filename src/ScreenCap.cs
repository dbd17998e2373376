using UnityEngine;

public class ScreenCap : MonoBehaviour {
	int m; 
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Each Return press saves a screenshot at three times the screen resolution.
		if(Input.GetKeyDown(KeyCode.Return))
		{
			Application.CaptureScreenshot("transport"+PlayerPrefs.GetInt("Screen")+".png", 3);
	
			// The counter is saved in PlayerPrefs, so file names keep counting up across sessions
			// instead of overwriting.
			PlayerPrefs.SetInt("Screen",PlayerPrefs.GetInt("Screen")+1);
		}
	}
}
