using UnityEngine;

/// <summary>
/// Holds the magazine and gun references; the right-click check has no body yet.
/// </summary>
public class ForPistolMagzine : MonoBehaviour {
	public GameObject mg;
	public GameObject gn;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(1))
		{
		}
	
	}
}
