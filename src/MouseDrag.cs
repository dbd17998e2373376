/*
 * Drags a loader handle along the screen's x axis and snaps it back to loderDrag on release or
 * when its world z leaves the range from minposition to maxposition or drops to 0 or below. A
 * snap-back with the cursor at z 0.01 or more and the reload sound free counts as one cycle: it
 * plays the reload sound, sets lodr when FT.magsin, then, by level name, may play the bullet-eject
 * animation and sound, show FT.reload, and add one to FT.a. The trigger scripts read lodr before
 * firing.
 */
using UnityEngine;
using System.Collections;

public class MouseDrag : MonoBehaviour {

	public float maxposition;
	public float minposition;
	public Vector3 currPosition;
	public AudioClip relod;
	public GameObject trg_Reload;
	public Animation bul;
	public ForTrigger FT;
	public bool mgzn;
	public bool lodr;
	public GameObject BullteRemove;
	public GameObject BulletFallSound;
	public AudioClip BulletSound;
	void Start () {
		mgzn = false;
		lodr = false;
	}
	private Vector3 screenPoint;
	private Vector3 offset;
	public GameObject loderDrag;
	// Update is called once per frame
	void Update () {
		currPosition = this.transform.localPosition;
		
	}
	
	void OnMouseDown()
	{
		screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
		// Keeps the grab point's offset from the object so it does not jump to the cursor; the
		// screen y and depth found here are reused on every drag frame.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, screenPoint.y, screenPoint.z));
	}

	void OnMouseUp(){
		gameObject.transform.position = loderDrag.transform.position;
	}

	/// <summary>
	/// A coroutine, so the eject sound can follow the animation 0.2 s later without stalling the
	/// frame.
	/// </summary>
	public IEnumerator OnMouseDrag()
	{

		Debug.Log (currPosition);
		Vector3 cursorPoint = new Vector3(Input.mousePosition.x, screenPoint.y, screenPoint.z);
		
		Vector3 cursorPosition = Camera.main.ScreenToWorldPoint(cursorPoint) + offset;
		Debug.Log ("offset " + cursorPosition);
		transform.position = cursorPosition;

		if(gameObject.transform.position.z >= maxposition || gameObject.transform.position.z <= minposition || gameObject.transform.position.z <= 0){
			gameObject.transform.position = loderDrag.transform.position;

			if(cursorPosition.z >=.01f && !trg_Reload.GetComponent<AudioSource>().isPlaying){
				trg_Reload.GetComponent<AudioSource>().PlayOneShot(relod);

				if(FT.magsin)
				{
					lodr = true; Debug.Log (FT.a);Debug.Log ("ihi");
				}
				Debug.Log("gameObject.transform.localPosition.x " + gameObject.transform.localPosition.x);

				if(Application.loadedLevelName == "Final-Sniper"){
					if(FT.a>-8 && !lodr && FT.magsin && FT.a < 7){
						bul.GetComponent<Animation>().Play("MagBull");
						yield return new WaitForSeconds (.2f);
						BulletFallSound.GetComponent<AudioSource>().PlayOneShot(BulletSound);
					}
					// FT.a above 7 shows FT.reload and hides BullteRemove; with no magazine in,
					// any positive count also shows FT.reload.
					if(FT.a>7){
						FT.reload.SetActive(true);
						BullteRemove.SetActive(false);
						Debug.Log ("joki");
					}
					if(!FT.magsin && FT.a > 0){
						FT.reload.SetActive(true);
						
					}
					  

					// FT.a goes up on every cycle in this level, whether or not a bullet was
					// ejected.
					FT.a++;
				}
				
				if(Application.loadedLevelName == "Final-m18")
				{
					if(FT.a>-12 && FT.magsin && FT.a < 7){
						Debug.Log ("asdf");
						yield return new WaitForSeconds (.2f);
						bul.GetComponent<Animation>().Play("MagBull");
						yield return new WaitForSeconds (.2f);
						BulletFallSound.GetComponent<AudioSource>().PlayOneShot(BulletSound);
					}
					if(FT.a>7){
						FT.reload.SetActive(true);
						BullteRemove.SetActive(false);
						Debug.Log ("joki");
					}
					if(!FT.magsin && FT.a > 0){
						FT.reload.SetActive(true);
						
					}
					  

					FT.a++;
				}
				
				if(Application.loadedLevelName == "Uzi"){
					// Example: with FT.a at -21 the eject test fails, so this cycle only raises it
					// to -20; from -20 to 6 each cycle ejects while a magazine is in.
					if(FT.a>-21 && FT.magsin && FT.a < 7){
						bul.GetComponent<Animation>().Play("MagBull");
						yield return new WaitForSeconds (.2f);
						BulletFallSound.GetComponent<AudioSource>().PlayOneShot(BulletSound);
					}
					if(FT.a>7){
						FT.reload.SetActive(true);
						BullteRemove.SetActive(false);
						Debug.Log ("joki");
					}
					if(!FT.magsin && FT.a > 0){
						FT.reload.SetActive(true);
						
					}
					  

					FT.a++;
				}

				if(Application.loadedLevelName == "pistol")
				{
					// In this level ejecting starts only once FT.a is at least 1, so values 1 to 6
					// give six ejecting cycles.
					if(FT.a>0 && FT.magsin && FT.a < 7){
						bul.GetComponent<Animation>().Play("MagBull");
						yield return new WaitForSeconds (.2f);
						BulletFallSound.GetComponent<AudioSource>().PlayOneShot(BulletSound);
					}
					if(FT.a>7){
						FT.reload.SetActive(true);
						BullteRemove.SetActive(false);
						Debug.Log ("joki");
					}
					if(!FT.magsin && FT.a > 0){
						FT.reload.SetActive(true);
						
					}
					  

					FT.a++;
				}
			}



		}


	}
}
