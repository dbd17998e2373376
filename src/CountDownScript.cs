/*
 * CountDownNow raises the static CountDownManager.CounterDownDone flag, shared by every instance.
 */
using UnityEngine;

public class CountDownScript : MonoBehaviour {

	CountDownManager CDM;
	
	public void CountDownNow()
	{
		CountDownManager.CounterDownDone = true;	
	}
}
