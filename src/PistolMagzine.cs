/*
 * Lets the player drag a magazine vertically. Once it passes maxposition, it is loaded into the
 * GunTrigger FTG: a click plays, the magazine animation runs, a resets to 0, and magsin becomes
 * true.
 */
using UnityEngine;
public class PistolMagzine : MonoBehaviour {
	
	public float maxposition;
	public Vector3 currPosition;
	public bool c;
	public GunTrigger FTG;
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
		
		// Only the mouse's y feeds the world point. Screen x and depth stay fixed from the press,
		// and the offset keeps the grab point under the cursor.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(screenPoint.x,Input.mousePosition.y , screenPoint.z));
	}
	void OnMouseDrag()
	{
		Debug.Log(currPosition);
		
		Vector3 cursorPoint= new Vector3(screenPoint.x,Input.mousePosition.y, screenPoint.z);
		Vector3 cursorPosition =Camera.main.ScreenToWorldPoint(cursorPoint) + offset;
		this.transform.position = cursorPosition;
		
		// This runs on every drag frame above the limit. The insertion block runs once, because it
		// sets magsin to true.
		if(gameObject.transform.position.y >=maxposition && c==false)
		{
			gameObject.GetComponent<Animator>().Play("magzine");
			FTG.gun.enabled=true;
			
			if(FTG.magsin == false)
			{
				FTG.trg_click.GetComponent<AudioSource>().PlayOneShot(FTG.click);
				FTG.reload.SetActive(true);
				FTG.mag.Play( "magzine" );
				FTG.a=0;
				
				// The reload prompt is shown and then hidden in the same call, so the net result
				// is hidden.
				FTG.reload.SetActive(false);
				FTG.magsin = true;
				FTG.a=0;
				
			}
		}
	}
}
