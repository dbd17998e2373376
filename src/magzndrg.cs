/*
 * Drags a magazine along the screen's y axis only, keeping the press's screen x and depth plus the
 * grab offset. Once its world y reaches maxposition it plays its own magzine animation and enables
 * FTG.gun.
 */
using UnityEngine;

public class magzndrg : MonoBehaviour {
	
	public float maxposition;
	public Vector3 currPosition;
	public bool c;
	public ForTrigger FTG;
	
	// Use this for initialization
	void Start () {
		c = false;
	}
	private Vector3 screenPoint;
	private Vector3 offset;
	public Vector3 InitialPos;
	// Update is called once per frame
	void Update () {
		currPosition = this.transform.localPosition;
		
	}

		void OnMouseDown()
	{
		screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(screenPoint.x, Input.mousePosition.y, screenPoint.z ));
	}
	
	void OnMouseDrag()
	{
		Debug.Log (currPosition);
		Vector3 cursorPoint = new Vector3(screenPoint.x, Input.mousePosition.y, screenPoint.z);
		
		Vector3 cursorPosition = Camera.main.ScreenToWorldPoint(cursorPoint) + offset;
		transform.position = cursorPosition;

		if(gameObject.transform.position.y >= maxposition && !c)
		{
			gameObject.GetComponent<Animator>().Play("magzine");
			FTG.gun.enabled = true;            
						
			// Only a first insertion, with FTG.magsin false, plays the click, runs FTG.mag's
			// animation, sets FTG.a to 0 and magsin to true and leaves FTG.reload hidden; later
			// drags past the limit replay the animation but skip this reset.
			if(!FTG.magsin){
				FTG.trg_click.GetComponent<AudioSource>().PlayOneShot(FTG.click);
				FTG.reload.SetActive(true);
				FTG.mag.Play("magzine");
				FTG.a = 0;
				FTG.reload.SetActive(false);
				FTG.magsin = true;
				FTG.a = 0;
			}
		}
	}
}
