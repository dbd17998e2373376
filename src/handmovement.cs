/*
 * Plays the next hint animation on each ForHand call, chosen by the current hint scene's step
 * sequence, and wraps the step counter back to 0 after the last step.
 */
using UnityEngine;

public class handmovement : MonoBehaviour {

	public Animator hand;
	int a;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void ForHand()
	{
		// The counter advances even in scenes not listed, where nothing plays and it never resets.
		a++;
		if (Application.loadedLevelName == "HintPistol")
		{
			if(a==1)
			{
				hand.Play( "magzine" );
			}
			if(a==2)
			{
				hand.Play("loder");
			}
			if(a==3)
			{
				hand.Play("fire");
				a=0;
			}
		}
		else if (Application.loadedLevelName == "HintUzi")
		{
			if(a==1)
			{
				hand.Play( "magzine" );
			}
			if(a==2)
			{
				hand.Play("loder");
			}
			if(a==3)
			{
				hand.Play("fire");
				a=0;
			}
		}
		else if(Application.loadedLevelName == "HintShortGun")
		{
			// "HintShortGun" has seven steps. For example, the fourth call sets a to 4 and plays
			// "bullet3", and the seventh call plays "trigger" and resets a to 0.
			if(a==1)
			{
				hand.Play("pointOfAim");
			}
			if(a==2)
			{
				hand.Play("bullet1");
			}
			if(a==3)
			{
				hand.Play("bullet2");
			}
			if(a==4)
			{
				hand.Play("bullet3");
			}
			if(a==5)
			{
				hand.Play("bullet4");
			}
			if(a==6)
			{
				hand.Play("loder");
			}
			if(a==7)
			{
				hand.Play("trigger");
				a=0;
			}	
		}
		else if(Application.loadedLevelName == "HintBazooka")
		{
			if(a==1)
			{
				hand.Play("loadRocket");
			}
			if(a==2)
			{
				
				hand.Play("trigger");
				a=0;
			}	
		}
		else if(Application.loadedLevelName == "HintBomb")
		{
			if(a==1)
			{
				hand.Play("unlockPin");
			}
			if(a==2)
			{
				
				hand.Play("explosion");
				a=0;
			}	
		}
	}
}
