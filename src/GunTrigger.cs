/*
 * Handles the pistol's trigger: each press on TrigrButton fires while the magazine is in, lodr on
 * the PistolMouseDrag1 is true and more than 0.2 s have passed, moving a from 0 toward 7. The fire
 * effect appears on a firing press and hides on release. At 7 rounds the GunLock animator plays
 * lockOn and the reload prompt shows. MagzinDown swaps magazines, and LockOn plays lockOff.
 */
using UnityEngine;

public class GunTrigger: MonoBehaviour 
{
	public Animation trig;
	public Animator mag;
	public bool magsin;
	public Animation gun;
	
	public int a;
	public  GameObject reload;
	public GameObject trg_sound;
	public AudioClip fire;
	public AudioClip  click;
	public AudioClip  click2;
	public GameObject trg_click;
	
	
	LevelManager LM ;                            
	float DelayTime ;
	float ttt ;
	public PistolMouseDrag1 mouseDrag;
	public bool tig;
	public GameObject FireEffect;
	public int i;
	public GameObject loder;
	public GameObject loderPosition;
	public bool isPressed;
	public Animator GunLock;
	
	void Start()
	{
		FireEffect.SetActive(false);
		
		ttt = 0.10f;
		a = 0;
				reload.SetActive(false);
				gun.enabled = false;
	}
	
	void Update()
	{
		
		DelayTime += Time.deltaTime;
		
		// Converts the mouse position into a world ray through the main camera, so the 2D cast
		// below starts at its origin in world space.
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition); // this line shoots a ray, right 
		RaycastHit2D hit = Physics2D.Raycast(ray.origin, ray.direction);
		
		
		if(Input.GetMouseButtonDown(0))
		{
			
			if(hit.collider != null)
			{
				
				if(hit.collider.name == "TrigrButton")
				{	
					Debug.Log ("mouseButtonDown");
					
					// tig is cleared later in the same frame, so DelayTime alone spaces the shots.
					if((!tig && magsin && a<7)&&(mouseDrag.lodr == true)&&(DelayTime>0.2))
					{
						trig.Play ("PistolAnim");
						if(Input.GetMouseButtonDown(0))
						{
							
							FireEffect.SetActive(true);
						}
						
						DelayTime = 0 ;
						
						mouseDrag.BulletFallSound.GetComponent<AudioSource>().PlayOneShot(mouseDrag.BulletSound);
						a++;
						trg_sound.GetComponent<AudioSource>().PlayOneShot(fire);
						tig = true;
						
					}
					
				}
			}
				
			if( magsin && !mouseDrag.lodr)
			{
				if(!trg_click.GetComponent<AudioSource>().isPlaying)
				{
					trg_click.GetComponent<AudioSource>().PlayOneShot(click);
				}
			}
			
			tig = false;
			
			if(a==7 && ttt <1f )
			{
				
				if(!trg_click.GetComponent<AudioSource>().isPlaying)
				{
					// With 7 rounds spent and no click playing, loder moves to loderPosition,
					// GunLock plays lockOn and the reload prompt shows.
					loder.transform.position = loderPosition.transform.position;
					new WaitForSeconds(3);
					GunLock.Play("lockOn");
					
					ttt = 0.1f;
					trg_click.GetComponent<AudioSource>().PlayOneShot(click);
					reload.SetActive(true);
				}
				
			}
			ttt -= Time.deltaTime;//if sections end. then substracts value to ttt.
			
		}
		
		
		if(Input.GetMouseButtonUp(0))
		{
			
			// Hides the muzzle effect on release, including after presses that did not fire.
			FireEffect.SetActive(false);
			Debug.Log ("ok2");
		}
		
}

	/// <summary>
	/// Plays lockOff on GunLock to release the lock shown after the last round.
	/// </summary>
	public void LockOn(){
		GunLock.Play ("lockOff");
	}
	public void Triggerdown()
	{
		
		
		
	}
	
	public void MagzinDown()
	{
		Debug.Log("ok");
		gun.enabled = true;
		
		if(magsin == false)
		{
			
			trg_click.GetComponent<AudioSource>().PlayOneShot(click);
			mag.Play ("magzine");
			// The pistol always resets to 0, giving 7 shots per magazine.
			a=0;
			reload.SetActive(false);
			magsin = true;
			
		}
		else if(magsin == true)
		{
			trg_click.GetComponent<AudioSource>().PlayOneShot(click2);
			reload.SetActive(true);
			mag.Play ("magzineOut");
			magsin = false;
			
			reload.SetActive(true);
			mouseDrag.lodr = false;
		}
	}
	
}
