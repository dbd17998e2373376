/*
 * Runs a bomb in two player steps. OpenUnlockPin plays the unlock and handle animations, hides
 * button1, plays the pin sound and enables the BoxCollider that Start disabled. OpenPin then hides
 * button2 and the bomb, plays the pin animation and shows the four blast objects with the
 * explosion sound.
 */
using UnityEngine;

public class ForBomb : MonoBehaviour {

	public Animator unlockPin;
	public Animator handel;
	public Animator BombPin;
	public GameObject bomb;
	public GameObject button1;
	public GameObject button2;
	public GameObject blast;
	public GameObject blast2;
	public GameObject blast3;
	public GameObject blast4;

	public GameObject blastSound;
	public AudioClip Bombblast;

	public GameObject pinSound; public AudioClip SoundOfPin;

	public bool b;

    public BoxCollider script;
	// Use this for initialization
	void Start () {
        script.enabled = false;
		b = false;
		button2.SetActive(false);
		blast.SetActive(false);
		blastSound.SetActive(false);
		blast2.SetActive(false);
		blast3.SetActive(false);
		blast4.SetActive(false);

	}
	
	// Update is called once per frame
	void Update () {

	}

	public void OpenUnlockPin() {
		b = true;
		unlockPin.Play ("bombUnlock");
		new WaitForSeconds (3f);
		handel.Play ("haldelOpen");

		button1.SetActive(false);
		if(!pinSound.GetComponent<AudioSource>().isPlaying)
		{
			pinSound.GetComponent<AudioSource>().PlayOneShot(SoundOfPin);
		}
        script.enabled = true;
	}

	public void Openhandle(){
		if(Input.GetMouseButtonDown(0))
		{



		}
	}

	public void OpenPin()
	{
		button2.SetActive (false);
		BombPin.Play ("pin");

		new WaitForSeconds (7f);
		bomb.SetActive (false);
		blast.SetActive(true);
		// The sound object is activated before the PlayOneShot below, because an AudioSource on an
		// inactive object does not play.
		blastSound.SetActive(true);
		blast2.SetActive(true);
		blast3.SetActive(true);
		blast4.SetActive(true);
		blastSound.GetComponent<AudioSource>().PlayOneShot(Bombblast);
		 		
	}
}
