using UnityEngine;

/// <summary>
/// 3D-raycast variant of the trigger handler that reads only the first touch and has no delay
/// between shots.
/// </summary>
public class TouchesStart : MonoBehaviour {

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

		if(Input.touchCount > 0){
			Touch touch = Input.touches [0];
			Ray ray = Camera.main.ScreenPointToRay(touch.position);
			RaycastHit hit;
			// Needs a 3D collider on TrigrButton; a Collider2D is not found by Physics.Raycast.
			if(Physics.Raycast (ray, out hit, 100.0f))
			{
				Debug.Log ("aa");
				if(hit.collider.name == "TrigrButton")
				{
					Debug.Log ("vbbb");

					// A touch fires once; tig stays set until no finger is down. No touch phase
					// or delay is checked.
					if(!tig && magsin && a<7 && mouseDrag.lodr  )
					{
						
						trig.Play("G&T");
						a++;
						trg_sound.GetComponent<AudioSource>().PlayOneShot(fire);
						if(Application.loadedLevelName == "Final-Sniper")
						{mouseDrag.lodr = false;}
						tig = true;
					}
					
					// Checked every frame at a == 7, so the click and reload prompt repeat while
					// the finger stays on the button.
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
