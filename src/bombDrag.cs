/*
 * Lets the player drag a bomb pin vertically. While Fb.b is true, moving it to maxposition or
 * above, or to y 0 or below, calls Fb.OpenPin.
 */
using UnityEngine;
public class bombDrag : MonoBehaviour {
	
	public float maxposition;
	public float minimunPosition;
	public Vector3 currPosition;
	public bool c;
	public Animator BombPin;
	public ForBomb Fb;
	private Vector3 screenPoint;
	private Vector3 offset;
	public Vector3 InitialPos;
	void Start () {
		c=false;
		
	}
	
	// Update is called once per frame
	void Update () {
		currPosition=this.transform.localPosition;
		
	}
	
	
	
	
	void OnMouseDown()
	{
		screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
		
		// Screen x and depth are taken from the press, so only vertical cursor movement affects
		// the pin. The offset keeps the grab point under the cursor.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(screenPoint.x,Input.mousePosition.y , screenPoint.z));
	}
	void OnMouseDrag()
	{
		Debug.Log(currPosition);
		
		Vector3 cursorPoint= new Vector3(screenPoint.x,Input.mousePosition.y, screenPoint.z);
		Vector3 cursorPosition =Camera.main.ScreenToWorldPoint(cursorPoint) + offset;
		this.transform.position = cursorPosition;
		
		// Runs on every drag frame that meets the condition.
		if(Fb.b && (gameObject.transform.position.y >=maxposition || gameObject.transform.position.y<=0))
		{
			Debug.Log("pin");
			Fb.OpenPin();
		}
	}

}
