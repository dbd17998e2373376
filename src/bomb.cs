/*
 * Steps through a bomb sequence one button at a time. ButtonDown hides the inner parts and shows
 * the bomb with its first prompt. Bom_first swaps in the light and the second prompt. Bom_Sec
 * hides the bomb and shows the blast and its sound object.
 */
using UnityEngine;

public class bomb : MonoBehaviour {
	public GameObject inner;
	public GameObject btn_inner;
	public GameObject first;
	public GameObject second;
	public GameObject bmb;
	public GameObject lite;
	public GameObject blst;
	public GameObject blst_sound;
	bool a;
	// Use this for initialization
	void Start () {
		// Everything shown later in the sequence starts hidden.
		bmb.SetActive(false);
		first.SetActive(false);
		lite.SetActive(false);
		second.SetActive(false);
		blst.SetActive(false);
		blst_sound.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void ButtonDown()
	{
		if(a == false )
		{
			inner.SetActive(false);
			btn_inner.SetActive(false);
			bmb.SetActive(true);
			first.SetActive(true);
		}
	}
	public void Bom_first()
	{
		
		first.SetActive(false);
		lite.SetActive(true);
		second.SetActive(true);	
	}
	
	public void Bom_Sec()
	{
			bmb.SetActive(false);
			blst_sound.SetActive(true);
			blst.SetActive(true);
	}
}
