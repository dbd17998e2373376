/*
 * Handles the horizontally dragged loader. Racking it past the z limits snaps it back to loderDrag
 * and plays the reload sound. Past z 3.3, it sets lodr, which ForPistolTrigger requires before
 * firing. While FSG.i is above 4, each rack also plays a bullet animation and, 0.2 s later, a
 * bullet-fall sound, then decrements FSG.i. Releasing the mouse also snaps the loader back and
 * sets mgzine.
 */
using UnityEngine;
using System.Collections;

public class PistolMouseDrag : MonoBehaviour
{
	public float maxposition;
	public float minposition;
	public Vector3 currPosition;
	public AudioClip relod;
	public GameObject trg_Reload;
	public Animation bul;
	public bool mgzine;
	public bool lodr;
	public GameObject BulletFallSound;
	public AudioClip BulletSound;

	public ForShortGun FSG;

	private Vector3 screenPoint;
	private Vector3 offset;
	public GameObject loderDrag;
	
	
	public static int i =0;
	
	void Start ()
	{
		mgzine = false;
		lodr= false;
	}
	
	void Update ()
	{
		currPosition=this.transform.localPosition;
	}
	void OnMouseDown()
	{
		
		screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
		
		// Only the mouse's x feeds the world point. Screen y and depth stay fixed from the press.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,screenPoint.y, screenPoint.z));
	}
	void OnMouseUp()
	{
		gameObject.transform.position = loderDrag.transform.position;
		mgzine= true;
		
	}
	
	/// <summary>
	/// Returning IEnumerator makes Unity run each drag call as a coroutine, so the WaitForSeconds
	/// below delays only that call's bullet sound.
	/// </summary>
	IEnumerator OnMouseDrag()
	{
		Debug.Log(currPosition);
		
		Vector3 cursorPoint= new Vector3(Input.mousePosition.x,screenPoint.y, screenPoint.z);
		Vector3 cursorPosition =Camera.main.ScreenToWorldPoint(cursorPoint) + offset;
		Debug.Log("offset " + cursorPosition);
		this.transform.position = cursorPosition;
		if(gameObject.transform.position.z >=maxposition || (gameObject.transform.position.z <=minposition || gameObject.transform.position.z <=0))
		{
			
			
			
			gameObject.transform.position = loderDrag.transform.position;
			// The isPlaying guard means one rack counts only once, even across the many drag
			// frames spent past the limit.
			if(cursorPosition.z >=3.3f && trg_Reload.GetComponent<AudioSource>().isPlaying != true  )
				
			{
				trg_Reload.GetComponent<AudioSource>().PlayOneShot(relod);
				lodr=true;
				
				Debug.Log("gameObject.transform.localPosition.x "+ gameObject.transform.localPosition.x);
				
				
				// For example, with FSG.i at 6, two racks bring it to 5 and then 4. After that, 4
				// > 4 fails and no more bullets drop.
				if(FSG.i >4 && lodr == true && FSG.i >0)
				{
				Debug.Log("magzine bullet awake");
				bul.GetComponent<Animation>().Play("MagBull");
					yield return new WaitForSeconds(0.2f);
					if(BulletFallSound.GetComponent<AudioSource>().isPlaying != true)
					{
					BulletFallSound.GetComponent<AudioSource>().PlayOneShot(BulletSound);
					}
				FSG.i--;
				}
				
			}
			
			
		}
	}
}
