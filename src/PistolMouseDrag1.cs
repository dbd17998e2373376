/*
 * Handles the loader drag for a GunTrigger-driven gun. Each rack past z 3.02 plays the reload
 * sound and then increments FT.a. lodr is set only when FT.magsin is true. Depending on FT.a, a
 * rack can also eject a bullet with a delayed fall sound, or show the reload prompt. Release does
 * nothing.
 */
using UnityEngine;
using  System.Collections;
public class PistolMouseDrag1 : MonoBehaviour {
	
	public float maxposition;
	public float minposition;
	public Vector3 currPosition;
	public AudioClip relod;
	public GameObject trg_Reload;
	public Animation bul;
	public GunTrigger FT;
	public bool mgzn;
	public bool lodr;
	public GameObject BullteRemove;
	public GameObject BulletFallSound;
	public AudioClip BulletSound;
	private Vector3 screenPoint;
	private Vector3 offset;
	public GameObject loderDrag;
	// Use this for initialization
	void Start () {
		mgzn = false;
		lodr= false;
	}
	
	// Update is called once per frame
	void Update () {
		currPosition=this.transform.localPosition;
	}
	void OnMouseDown()
	{
		
		screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
		
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,screenPoint.y, screenPoint.z));
	}
	void OnMouseUp()
	{
		
		
	}
	
	/// <summary>
	/// Runs as a coroutine on each drag frame. When the bullet branch yields, the FT.a increment
	/// happens 0.2 s later.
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
			// Racking without a magazine still plays the sound and advances FT.a, but it leaves
			// lodr unchanged.
			if(cursorPosition.z >=3.02f && trg_Reload.GetComponent<AudioSource>().isPlaying != true )
				
			{
				trg_Reload.GetComponent<AudioSource>().PlayOneShot(relod);
				if(FT.magsin == true)
				{
					lodr=true;
					Debug.Log(FT.a);
					Debug.Log("ihi");
				}
				
				Debug.Log("gameObject.transform.localPosition.x "+ gameObject.transform.localPosition.x);
				
				
				// For example, with FT.a = 3 and a magazine in, the bullet animation plays, the
				// sound follows 0.2 s later, and then FT.a becomes 4.
				if(FT.a >0 && FT.magsin == true && FT.a<7)
				{
					
					
					bul.GetComponent<Animation>().Play("magBulletAnim");
					yield return new WaitForSeconds(0.2f);
					BulletFallSound.GetComponent<AudioSource>().PlayOneShot(BulletSound);
					
				}
				// Once FT.a exceeds 7, BullteRemove is hidden and the reload prompt is shown.
				if(FT.a > 7)
				{
					FT.reload.SetActive(true);
					BullteRemove.SetActive(false);
					Debug.Log("joki");
				}
				if(FT.magsin == false && FT.a>0)
				{
					FT.reload.SetActive(true);
				}
				FT.a++;
			}
			
			
		}
	}
}
