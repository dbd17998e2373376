using UnityEngine;

public class CountDownManager : MonoBehaviour {
    
	/// <summary>
	/// Static, so every instance shares it across scene loads.
	/// </summary>
	public static bool CounterDownDone = false;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
