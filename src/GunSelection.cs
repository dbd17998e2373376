/*
 * Steps through the guns with index i, showing guns[i] and buttons[i], hiding the neighbouring
 * button and, through HideAll, every other gun.
 */
using UnityEngine;

public class GunSelection : MonoBehaviour {
	public GameObject[] guns ;
	int i = 0;
	public GameObject next ;
	public GameObject pre ;
	public GameObject[] buttons ;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void Next(){
		// For example, from i = 0, Next makes i = 1, shows guns[1] and buttons[1], and hides
		// buttons[0].
		i++;
		if (i >3) {
						pre.SetActive (false);
		}
		else if(i<0){
			i=0;
		}
		guns [i].SetActive (true);
		buttons [i].SetActive (true);
		buttons [i - 1].SetActive (false);
		next.SetActive (true);
		HideAll (i);
	}
	
	public void Pre(){   
		i--;
		if (i < 1) {
						next.SetActive (false);
		}
		guns [i].SetActive (true);
		buttons [i].SetActive (true);
	
		buttons [i + 1].SetActive (false);
		HideAll (i);
		pre.SetActive (true);
	}
	
	void HideAll(int a){
		for(int j =0; j < guns.Length; j++){
			if(j !=a ){
				guns[j].SetActive(false);
			}
		}
	}
}
