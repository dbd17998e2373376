/*
 * Drives a two-step bazooka: lanch loads a rocket with its animation and load sound and sets fr,
 * and FireRocket, only while fr is set, plays the fire animation and sound, clears fr, hides the
 * loader and starts BlastWithWait, which plays the blast sound one second later.
 */
using UnityEngine;
using System.Collections;

public class ForBazooka : MonoBehaviour {
	public Animator rocket;
	public Animation fire;
	public GameObject R1;
	public GameObject R2;
	public GameObject R1Pos;
	public bool fr;

	public GameObject loderBullet;

	public GameObject LanchBullet;

	public GameObject BazookaFire;
	public AudioClip fireSound;
	public GameObject BazookaLoad;
	public AudioClip LoadSound;

	public GameObject fireEffect;
	public GameObject BlastSound;
	public AudioClip Blast;

	private int a;
	// Use this for initialization
	void Start () {
		fireEffect.SetActive(false);
		a++;
		LanchBullet.SetActive(false);
		fr = false;
	}
	
	// Update is called once per frame
	void Update () {

	}

	public void lanch(){
		if(!fr){
			rocket.Play ("bazooka_bullet");
			if(!BazookaLoad.GetComponent<AudioSource>().isPlaying)
			{
				BazookaLoad.GetComponent<AudioSource>().PlayOneShot(LoadSound);
			}
			fr = true;
		}


	}
	public void FireRocket(){
		if(fr){
			fire.Play("fire");
			if(!BazookaFire.GetComponent<AudioSource>().isPlaying)
			{
			BazookaFire.GetComponent<AudioSource>().PlayOneShot(fireSound);
			}
			// fr must be cleared before StartCoroutine: BlastWithWait calls FireRocket straight
			// away, and with fr false that nested call runs only the reset block below instead of
			// starting another coroutine.
			fr = false;
			loderBullet.SetActive(false);

			StartCoroutine (BlastWithWait());
		}
		// Runs on every call, also right after a shot, putting R1 back at R1Pos and showing the
		// loader again.
		if(!fr){
			LanchBullet.SetActive(false);
			R1.transform.position = R1Pos.transform.position;
			loderBullet.SetActive(true);

		}
	}

	public IEnumerator BlastWithWait()
	{
		FireRocket ();

		yield return new WaitForSeconds (1f);

		if(!BlastSound.GetComponent<AudioSource>().isPlaying)
		{
			BlastSound.GetComponent<AudioSource>().PlayOneShot(Blast);
		}
	}

}
