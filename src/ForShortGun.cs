/*
 * Loads up to four shells one tap at a time and fires them with ForTrigger. Each ForBulletNIn
 * plays its shell animation and, only when the load sound is free, plays that sound, hides the
 * shell and its button and adds one to i. ForPointOfAim always ends by resetting i to 0, showing
 * all shells and buttons, setting Aim and clearing PMD.mgzine. ForTrigger fires while i is from 1
 * to 7 and PMD.mgzine is set, then clears that flag, so every shot needs PMD to set it again.
 */
using UnityEngine;

public class ForShortGun : MonoBehaviour {
	public Animator BulletIn;
	public Animator PointOfAim;
	public Animation trigger;
	public int i;
	public bool Aim;

	public AudioClip BulletInSound;
	public GameObject BulletSound;

	public GameObject B1;
	public GameObject B2;
	public GameObject B3;
	public GameObject B4;

    public GameObject OB1;
	public GameObject OB2;
	public GameObject OB3;
	public GameObject OB4;

	public Animator Bullet1;
	public Animator Bullet2;
	public Animator Bullet3;

	public GameObject but1;
	public GameObject but2;
	public GameObject but3;
	public GameObject but4;

	public Animation gun;

	public GameObject FireSound;
	public AudioClip Fire;

	public PistolMouseDrag PMD;

	public AudioClip click;
	public GameObject clickSound;

	public GameObject FireEffect;

    public GameObject BulletFall;
    public AudioClip BulletFallSound;

    public bool boo;

	// Use this for initialization
	void Start () {
		Aim = false;
		FireEffect.SetActive(false);
        boo = false;
	}
	
	// Update is called once per frame
	void Update () {

	}

	public void ForBullet1In(){
		BulletIn.Play ("Bullet");
		// A tap made while the previous load sound still plays runs the animation but does not
		// count the shell or hide its button.
		if(!BulletSound.GetComponent<AudioSource>().isPlaying)
		{
		BulletSound.GetComponent<AudioSource>().PlayOneShot(BulletInSound);
		B1.SetActive(false);
		i++;
		but1.SetActive(false);}
	}

	public void ForBullet2In(){
	
		Bullet1.Play ("For-Bullet2");
		if(!BulletSound.GetComponent<AudioSource>().isPlaying)
		{
		BulletSound.GetComponent<AudioSource>().PlayOneShot(BulletInSound);
		B2.SetActive(false);
		i++;
		but2.SetActive(false);}
	}

	public void ForBullet3In(){
		Bullet2.Play ("for-Bullet3");
		if(!BulletSound.GetComponent<AudioSource>().isPlaying)
		{
		BulletSound.GetComponent<AudioSource>().PlayOneShot(BulletInSound);
		B3.SetActive(false);
		i++;
		but3.SetActive(false);}
	}

	public void ForBullet4In(){
		Bullet3.Play ("For-Bullet4");
		if(!BulletSound.GetComponent<AudioSource>().isPlaying)
		{
		BulletSound.GetComponent<AudioSource>().PlayOneShot(BulletInSound);
		B4.SetActive(false);
		i++;
		but4.SetActive(false);}
	}

	public void ForPointOfAim()
	{     
		if(Aim == true){
			Debug.Log ( "!aim");
			PointOfAim.Play ("Aiming");
			B1.SetActive(false);
			B2.SetActive(false);
			B3.SetActive(false);
			B4.SetActive(false);

            OB1.SetActive(false);
			OB2.SetActive(false);
			OB3.SetActive(false);
			OB4.SetActive(false);

			but1.SetActive(false);
			but2.SetActive(false);
			but3.SetActive(false);
			but4.SetActive(false);;
			Aim = false;
		}
		else if(Aim == false){

			 Debug.Log ( "aim");
		}


		 {
			PointOfAim.Play ("AimingIn");
			i = 0;
			B1.SetActive(true);
			B2.SetActive(true);
			B3.SetActive(true);
			B4.SetActive(true);

            OB1.SetActive(true);
			OB2.SetActive(true);
			OB3.SetActive(true);
			OB4.SetActive(true);

			but1.SetActive(true);
			but2.SetActive(true);
			but3.SetActive(true);
			but4.SetActive(true);
			Aim = true;
			PMD.mgzine = false;
		}

	}

	public void ForTrigger(){
		// Example: after two shells i is 2; a shot with PMD.mgzine set leaves i at 1 and mgzine
		// false.
		if(i>0 && i < 8 && PMD.mgzine)
		{
			// The fire and bullet-fall clips play only if the fire sound has finished, but the
			// animation and the count still run on a quick second shot.
			if(!FireSound.GetComponent<AudioSource>().isPlaying)
			{
				FireSound.GetComponent<AudioSource>().PlayOneShot(Fire);
				BulletFall.GetComponent<AudioSource>().PlayOneShot(BulletFallSound);
		}

			gun.Play("full_gun");

			Debug.Log ("fire");
		i--;
			PMD.mgzine = false;
		}

		if(i>8)
		{
			Debug.Log ("click sound");
			if(!clickSound.GetComponent<AudioSource>().isPlaying)
			{
				clickSound.GetComponent<AudioSource>().PlayOneShot(click);
			}
		}

	}
}
