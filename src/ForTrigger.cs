/*
 * Handles a gun's trigger and magazine across several levels, counting rounds in a, which starts
 * and reloads at a per-level negative value and allows firing only while below 7. A shot needs the
 * mouse on TrigrButton, the magazine in, lodr on the shared MouseDrag true and more than 0.2 s
 * since the last shot. MagzinDown toggles the magazine. Pistol-tagged objects fire once per press;
 * others keep firing while the button is held.
 */
using UnityEngine;

public class ForTrigger: MonoBehaviour 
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
	public MouseDrag mouseDrag;
	public bool tig;
	public GameObject FireEffect;
	public int i;
	public GameObject loder;
	public GameObject loderPosition;
	public bool isPressed;
		
	void Start()
	{
				FireEffect.SetActive(false);

			ttt = 0.10f;
				if(Application.loadedLevelName == "Final-Sniper")
						{
					// The sniper starts at -13, so 20 shots (a from -13 up to 6) fit before a
					// reaches 7.
					a = -13 ;
				}
		if(Application.loadedLevelName == "Final-m18")
		{
			a = -12;
		}
		if(Application.loadedLevelName == "Uzi")
		{
			// The Uzi starts at -1, giving 8 shots on the first magazine; the pistol starts at 0,
			// giving 7.
			a = -1 ;
		}
		if(Application.loadedLevelName == "pistol")
		{
			a = 0 ;
		}				reload.SetActive(false);
				gun.enabled = false;
	}
	
	void Update()
	{
		
		// This is the time since the last shot, which is reset to 0 on each shot and so spaces
		// shots more than 0.2 s apart.
		DelayTime += Time.deltaTime;
		if(this.gameObject.tag == "Pistol"){
		
		if(Input.GetMouseButtonDown(0))
		{
			// Casts with zero direction at the raw screen-pixel mouse position, so it only finds a
			// 2D collider lying at those coordinates in world units.
			RaycastHit2D hit = Physics2D.Raycast(Input.mousePosition,Vector2.zero,100);
			if(hit.transform != null && hit.transform.name == "TrigrButton")
			{
				
				if((!tig && magsin && a<7)&&(mouseDrag.lodr == true)&&(DelayTime>0.2))
				{
					
					DelayTime = 0 ;
					trig.Play("G&T");
					
					new WaitForSeconds(1.0f);
					
					mouseDrag.BulletFallSound.GetComponent<AudioSource>().PlayOneShot(mouseDrag.BulletSound);
					a++;
					trg_sound.GetComponent<AudioSource>().PlayOneShot(fire);
					if(Application.loadedLevelName == "Final-Sniper")
					{
						// On the sniper level every shot clears lodr, so the next shot waits until
						// lodr is true again.
						mouseDrag.lodr = false;
					}
					tig = true;
					
				}
			}
				
				
				// Plays a dry click when the magazine is in but lodr is false, skipped while a
				// click is still playing so clicks don't stack.
				if( magsin && !mouseDrag.lodr)
				{
					if(!trg_click.GetComponent<AudioSource>().isPlaying)
					{
						trg_click.GetComponent<AudioSource>().PlayOneShot(click);
					}
				}
				
				// tig is cleared in the same frame it is set, so it never blocks a shot in a later
				// frame.
				tig = false;
				
				if(a==7 && ttt <1f )
				{
					
					if(!trg_click.GetComponent<AudioSource>().isPlaying)
					{
						// Once a reaches 7, the loder object moves to loderPosition and the reload
						// prompt appears.
						loder.transform.position = loderPosition.transform.position;
						ttt = 0.1f;
						trg_click.GetComponent<AudioSource>().PlayOneShot(click);
						reload.SetActive(true);
					}
					
				}
				ttt -= Time.deltaTime;//if sections end. then substracts value to ttt.
				
			}
		}
		
		else if(Input.GetMouseButton(0))
		{
		
		// Reached only by objects not tagged Pistol while the button is held; with tig cleared
		// every frame, holding for 1 s gives at most 5 shots.
		RaycastHit2D hit = Physics2D.Raycast(Input.mousePosition, Vector2.zero ,100);
		
		if(hit.transform != null && hit.transform.name == "TrigrButton")
			{
				if((!tig && magsin && a<7)&&(mouseDrag.lodr == true)&&(DelayTime>0.2))
				{
					
					DelayTime = 0 ;
					trig.Play("G&T");
					
					new WaitForSeconds(1.0f);
					
					mouseDrag.BulletFallSound.GetComponent<AudioSource>().PlayOneShot(mouseDrag.BulletSound);
					a++;
					trg_sound.GetComponent<AudioSource>().PlayOneShot(fire);
					if(Application.loadedLevelName == "Final-Sniper")
					{
						mouseDrag.lodr = false;
					}
					tig = true;
					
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
						loder.transform.position = loderPosition.transform.position;
						ttt = 0.1f;
						trg_click.GetComponent<AudioSource>().PlayOneShot(click);
						reload.SetActive(true);
					}
					
				}
				ttt -= Time.deltaTime;//if sections end. then substracts value to ttt.
		}
	
	}
	public void Triggerdown()
	{
		
		
		
	}
		
	/// <summary>
	/// Inserting resets a to the level's reload value and hides reload; removing shows reload and
	/// clears lodr, so firing stops until lodr is set again.
	/// </summary>
	public void MagzinDown()
	{
			Debug.Log("ok");
		gun.enabled = true;
		
				if(magsin == false)
						{
			
						trg_click.GetComponent<AudioSource>().PlayOneShot(click);
			mag.Play ("magzine");
				if(Application.loadedLevelName == "Final-Sniper")
						{
						a = -8 ;
					}
			if(Application.loadedLevelName == "Final-m18")
			{
				a = -12;
			}
			if(Application.loadedLevelName == "Uzi")
			{
				// After a reload the Uzi gets 28 shots from -21 and the sniper gets 15 from -8.
				a = -21 ;
			}
			if(Application.loadedLevelName == "pistol")
			{
				a = 0 ;
			}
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
