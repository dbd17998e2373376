/*
 * Moves the main camera between two preset positions, pos1 for zooming in and pos2 for zooming
 * out, showing only the button for the opposite action.
 */
using UnityEngine;

public class ForZoom : MonoBehaviour {
	
	public GameObject Mcam ;
	public GameObject pos1;
	public GameObject pos2 ;
	public GameObject Zoom_In;
	public GameObject Zoom_Out;
	bool zoomIn =true;
	// Use this for initialization
	void Start () {
		Zoom_In.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
	}
		
	public void ZoomIn()
	{
		Debug.Log ("zoomIN") ;
		Zoom_Out.SetActive(true);
		Zoom_In.SetActive(false);
		Mcam.transform.position = pos1.transform.position;
	}
	
	public void ZoomOut()
	{
		Zoom_In.SetActive(true);
		Zoom_Out.SetActive(false);
		Mcam.transform.position = pos2.transform.position;
	}
}
