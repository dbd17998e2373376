/*
 * Drags the magazine vertically for a ForPistolTrigger gun. Past maxposition, it inserts the
 * magazine into FTG: a click plays, the animations run, magsin becomes true, and a resets to 0.
 */
using UnityEngine;
public class Pistolmagzndrg : MonoBehaviour
{


	public float maxposition;
	public Vector3 currPosition;
	public bool c;
	public ForPistolTrigger FTG;
	
	private Vector3 screenPoint;
	private Vector3 offset;
	public Vector3 InitialPos;
	void Start ()
	{
		c=false;
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		currPosition=this.transform.localPosition;
	}

	void OnMouseDown()
	{
		screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
		
		// Screen x and depth stay fixed from the press, so the magazine follows only the cursor's
		// y.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(screenPoint.x,Input.mousePosition.y , screenPoint.z));
	}
	void OnMouseDrag()
	{
		Debug.Log(currPosition);
		
		Vector3 cursorPoint= new Vector3(screenPoint.x,Input.mousePosition.y, screenPoint.z);
		Vector3 cursorPosition =Camera.main.ScreenToWorldPoint(cursorPoint) + offset;
		this.transform.position = cursorPosition;

		// Insertion happens once, because magsin becomes true. The drag animation and gun.enabled
		// are reapplied on every frame above the limit.
		if (gameObject.transform.position.y >= maxposition && c==false)
		{

			gameObject.GetComponent<Animator>().Play("magzine");
			FTG.gun.enabled=true;
			
			if (FTG.magsin == false)
			{
				FTG.trg_click.GetComponent<AudioSource>().PlayOneShot(FTG.click);
				FTG.reload.SetActive(true);
				FTG.mag.Play("magzine");
				// This always sets a to 0 regardless of scene, unlike MagzinDown's per-scene
				// values. It leaves the loader flag alone, so a rack is still needed.
				FTG.a=0;
				
				FTG.reload.SetActive(false);
				
				FTG.magsin = true;
				FTG.a=0;
				
			}
		}
	}


	}
