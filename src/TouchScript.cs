/*
 * Fires from touches on a 2D collider named TrigrButton, found by a zero-direction 2D ray at the
 * mouse position when a touch begins while mouse button 0 is down. A shot needs magsin,
 * mouseDrag.lodr, a below 7 and more than 0.2 s since the last shot; it adds one to a and plays
 * the fire sound.
 */
using UnityEngine;

public class TouchScript : MonoBehaviour
{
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
	
	private float DelayTime = 0 ; 
	
	public MouseDrag mouseDrag; 
	public bool tig;
	
	void Start()
	{
		// Start values set how many shots reach 7: Final-Sniper from -8 allows 15, Final-m18 from
		// -12 allows 19, AK-47 from -1 allows 8; other levels keep the serialized value.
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
    void Update()
    {
		DelayTime += Time.deltaTime;
		int touchCount = Input.touchCount;
		if (touchCount > 0)
		{
			for (int i=0; i< touchCount; i++)
			{
				Touch tch = Input.GetTouch(i);
				
				switch (tch.phase)
				{
				case TouchPhase.Began:
					if(Input.GetMouseButton(0))
					{
						RaycastHit2D hit =  Physics2D.Raycast(Input.mousePosition, Vector2.zero, 100f);
						if(hit.transform != null && hit.transform.name == "TrigrButton")
						{
							if(!tig && magsin && a<7 && mouseDrag.lodr && DelayTime >0.2   )
							{
								
								DelayTime = 0;
								trig.Play("G&T");
								a++;
								trg_sound.GetComponent<AudioSource>().PlayOneShot(fire);
								// In Final-Sniper each shot clears lodr, so MouseDrag must cycle
								// again before the next one.
								if(Application.loadedLevelName == "Final-Sniper")
								{mouseDrag.lodr = false;}
								tig = true;
							}
							tig = false;
							
							// DelayTime was just zeroed if a shot fired, so the click and reload
							// need a later touch at least 0.49 s after the seventh shot.
							if(a == 7 && DelayTime > 0.49){
								trg_click.GetComponent<AudioSource>().PlayOneShot(click);
								reload.SetActive(true);
							}
						}
						else
						{
							// A began touch that misses the button returns from Update, so later
							// touches in the same frame are skipped.
							return;
						}
					}
					break;
				case TouchPhase.Moved:
					if (tch.deltaPosition.x < -1f)
					{
						print ("Touch index " + tch.fingerId + " has moved by " + tch.deltaPosition);
					}
					break;
				case TouchPhase.Stationary:
					break;
				case TouchPhase.Ended:
					break;
				case TouchPhase.Canceled:
					break;
				}
			}
		}
	}	
}
