using UnityEngine;

/// <summary>
/// Holds the mg and gn references; Start and Update do nothing.
/// </summary>
public class ForMagzine : MonoBehaviour {

	public GameObject mg;
		public GameObject gn;
		// Use this for initialization
		void Start () {
		
		}
	
		// Update is called once per frame
		void Update () {
	
		}
}
