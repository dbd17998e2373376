/*
 * Runs a firearm's fire and magazine cycle for a scene, using a 2D raycast to detect presses on a
 * trigger button. Firing needs a magazine in (magsin), a racked loader (mouseDrag.lodr, set by
 * PistolMouseDrag), the counter a below 7, and at least 0.2 s since the last shot. Each shot
 * increments a and plays the trigger animation and sounds. When a reaches 7, the loader is moved
 * back and the reload prompt appears. MagzinDown is the public toggle that inserts or ejects the
 * magazine and resets a to a per-scene starting value.
 */
using UnityEngine;
public class ForPistolTrigger : MonoBehaviour
{

	public Animation trig;
	public Animator mag;
	public bool magsin;
	public Animation gun;
	/// <summary>
	/// Shot counter. Firing is allowed only while a &lt; 7, so the starting value sets how many
	/// shots a magazine gives: starting at 0 gives 7 shots, and starting at -12 gives 19.
	/// </summary>
	public int a;
	public GameObject reload;
	public GameObject trg_sound;
	public AudioClip fire;
	public AudioClip click;
	public AudioClip click2;
	public GameObject trg_click;
	

	LevelManager LM;
	/// <summary>
	/// Seconds since the last shot. It grows every frame and is zeroed on each shot.
	/// </summary>
	float DelayTime;
	float ttt;

	public PistolMouseDrag mouseDrag;
	public bool tig;
	public GameObject FireEffect;
	
	
	public int i;
	public GameObject loder;
	public GameObject loderPosition;
	public bool isPressed;

	void Start ()
	{
		FireEffect.SetActive(false);
		ttt=0.1f;
		// Per-scene starting count. For example, "Final-Sniper" starts at -13, which allows 20
		// shots before a hits 7. Scenes not listed keep the Inspector value.
		if (Application.loadedLevelName == "Final-Sniper")
				{
					a=-13;
				}
				
				if (Application.loadedLevelName == "Final-m18")
				{
					a=-12;
				}
				
				if (Application.loadedLevelName == "AK-47")
				{
					a=-1;
				}
				if (Application.loadedLevelName == "finalGun")
				{
					a=0;
				}
		reload.SetActive(false);
		// The gun Animation stays disabled until the first MagzinDown call enables it.
		gun.enabled=false;
	}

	void Update ()
	{
		DelayTime += Time.deltaTime;
		// A "Pistol"-tagged object fires once per press (GetMouseButtonDown). Any other tag fires
		// on every frame the button is held (GetMouseButton), so the 0.2 s DelayTime check alone
		// sets its fire rate.
		if(this.gameObject.tag=="Pistol")
		{
			if(Input.GetMouseButtonDown(0))
			{
				// A zero-direction raycast only returns a collider lying under the cast point.
				RaycastHit2D hit = Physics2D.Raycast(Input.mousePosition,Vector2.zero,100);
				// Every gate must pass at once: a hit on "TrigrButton", magazine in, rounds left,
				// loader racked, and the delay elapsed.
				if(hit.transform != null && hit.transform.name=="TrigrButton" && tig==false && magsin==true && a<7 && mouseDrag.lodr==true && DelayTime >0.2)
				{
					
					if(Input.GetMouseButtonDown(0) )
					{
						FireEffect.SetActive(true);
					}
					
					
					DelayTime = 0;
					trig.Play("G&T");
					new WaitForSeconds(1);
					mouseDrag.BulletFallSound.GetComponent<AudioSource>().PlayOneShot(mouseDrag.BulletSound);
					a++;
				
					trg_sound.GetComponent<AudioSource>().PlayOneShot(fire);
					// In "Final-Sniper", each shot clears the loader flag, so the loader must be
					// dragged again before the next shot.
					if (Application.loadedLevelName == "Final-Sniper")
					{
						mouseDrag.lodr=false;
					}
					tig = true;
				

				
				}
			// With a magazine in but no racked loader, the press plays a dry click. The isPlaying
			// check stops clicks from stacking.
			if(magsin==true && mouseDrag.lodr==false && trg_click.GetComponent<AudioSource>().isPlaying != true )
			
					{
						trg_click.GetComponent<AudioSource>().PlayOneShot(click);
					}
					tig = false;
					// An empty magazine (a == 7) returns the loader to loderPosition and shows the
					// reload prompt.
					if(a == 7 && ttt <1 && trg_click.GetComponent<AudioSource>().isPlaying != true)
					{
						loder.transform.position =loderPosition.transform.position;
						ttt=0.1f;
						trg_click.GetComponent<AudioSource>().PlayOneShot(click);
						reload.SetActive(true);
						
					}
					ttt-=Time.deltaTime;
			}
		}
		else
		if(Input.GetMouseButton(0))
		{
			RaycastHit2D hit = Physics2D.Raycast(Input.mousePosition,Vector2.zero,100);
			if(hit.transform != null && hit.transform.name=="TrigrButton" && tig==false && magsin==true && a<7 && mouseDrag.lodr==true && DelayTime >0.2)
			{
				
				if(Input.GetMouseButtonDown(0) )
				{
					FireEffect.SetActive(true);
				}
				
				
				DelayTime = 0;
				trig.Play("G&T");
				new WaitForSeconds(1);
				mouseDrag.BulletFallSound.GetComponent<AudioSource>().PlayOneShot(mouseDrag.BulletSound);
				a++;
				
				trg_sound.GetComponent<AudioSource>().PlayOneShot(fire);
				if (Application.loadedLevelName == "Final-Sniper")
				{
					mouseDrag.lodr=false;
				}
				tig = true;
				
				
				
			}
			if(magsin==true && mouseDrag.lodr==false && trg_click.GetComponent<AudioSource>().isPlaying != true )
				
			{
				trg_click.GetComponent<AudioSource>().PlayOneShot(click);
			}
			tig = false;
			if(a == 7 && ttt <1 && trg_click.GetComponent<AudioSource>().isPlaying != true)
			{
				loder.transform.position =loderPosition.transform.position;
				ttt=0.1f;
				trg_click.GetComponent<AudioSource>().PlayOneShot(click);
				reload.SetActive(true);
				
			}
			ttt-=Time.deltaTime;


		}


		
		if(Input.GetMouseButtonUp(0))
		{
			// The muzzle flash shows only from press to release.
			FireEffect.SetActive(false);
			
			
			Debug.Log("ok2");
		}
		
	}
	
	
	
	
	
	
	public void Triggerdown()
	{
		
	}
	
	/// <summary>
	/// Toggles the magazine. Inserting it resets a for the current scene and hides the reload
	/// prompt. Ejecting it shows the prompt and clears the loader flag.
	/// </summary>
	public void MagzinDown()
	{
		
		
		
		
		Debug.Log("ok");
		gun.enabled=true;
		if(magsin == false)
		{
			
			trg_click.GetComponent<AudioSource>().PlayOneShot(click);
			mag.Play("magzine");
			
			// These reinsert values can differ from the ones in Start. For example, "AK-47" starts
			// at -1 in Start but at -21 here, which gives 28 shots.
			if (Application.loadedLevelName == "Final-Sniper")
			{
				a=-8;
			}
			
			if (Application.loadedLevelName == "Final-m18")
			{
				a=-12;
			}
			
			if (Application.loadedLevelName == "AK-47")
			{
				a=-21;
			}
			if (Application.loadedLevelName == "finalGun")
			{
				a=0;
			}
			
			reload.SetActive(false);
			
			magsin = true;
		}
		
		
		
		
		else if(magsin == true)
		{
			trg_click.GetComponent<AudioSource>().PlayOneShot(click2);
			
			
			reload.SetActive(true);
			
			mag.Play("magzineOut");
			magsin=false;
			reload.SetActive(true);
			
			// Ejecting clears the racked state, so the loader must be dragged again after the next
			// insert.
			mouseDrag.lodr=false;
			
		}
	}
}
