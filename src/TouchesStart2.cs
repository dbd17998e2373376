/*
 * Fires from the first touch when a 3D physics ray from the main camera, up to 100 units long,
 * hits a collider named TrigrButton. A shot needs magsin, mouseDrag.lodr and a below 7; it adds
 * one to a, plays the fire sound and sets tig, which is cleared only in a frame with no touches,
 * so a held finger fires once.
 */
using UnityEngine;

public class TouchesStart2 : MonoBehaviour {

	public Animation trig;
	public Animator lod;
	public Animator mag;
	public bool magsin;

	
	public Animation gun;
	

	public int a;
	public GameObject reload;

	public GameObject trg_sound;
	public AudioClip fire;
	public AudioClip click;
	public GameObject trg_click;

	public LevelManager LM;

	public MouseDrag mouseDrag; 
	public bool tig;
	// Use this for initialization
	void Start () {
		// For example Final-Sniper starts at -8, leaving 15 shots before a reaches 7.
		if(Application.loadedLevelName == "Final-Sniper"){
			a = -8;
		}
		if(Application.loadedLevelName == "Final-m18"){
			a = -12;
		}
		if(Application.loadedLevelName == "AK-47"){
			a = -1;
		}	
		if(Application.loadedLevelName == "finalGun")
		{
			a = 0;
		}
		reload.SetActive(false);
		gun.enabled = false;

	}

	// Update is called once per frame
	void Update () {
		if(Input.touchCount != 0){
			Touch touch = Input.GetTouch(0);

			Ray ray = Camera.main.ScreenPointToRay(touch.position);
			
			Debug.Log ("jkio");
			RaycastHit hit;
			if(Physics.Raycast (ray, out hit, 100.0f))
			{
				if(hit.collider.name == "TrigrButton")
				{
					
					
					if(!tig && magsin && a<7 && mouseDrag.lodr  )
					{
						
						trig.Play("G&T");
						a++;
						trg_sound.GetComponent<AudioSource>().PlayOneShot(fire);
						if(Application.loadedLevelName == "Final-Sniper")
						{mouseDrag.lodr = false;}
						tig = true;
					}
					
					// This runs on each frame the button is touched while a is 7, not only on the
					// shot that reached it.
					if(a == 7){
						trg_click.GetComponent<AudioSource>().PlayOneShot(click);
						reload.SetActive(true);
					}
				}
			}
		} //End touch count
		else
		{
			tig = false;
		}
	}
}
