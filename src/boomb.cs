using UnityEngine;

public class boomb : MonoBehaviour {
	public GameObject bm;
	bool ab=false;
	// Use this for initialization
	void Start () {
	
	}
		

		
	// Update is called once per frame
		void Update () {
	
		}

		/// <summary>
		/// bm is shown only if button11 was called before button22.
		/// </summary>
		public void button11(){
			ab = true;
		}
		public void button22(){

			if(ab == true)
			{
				Debug.Log ("jii");
				bm.SetActive(true);
			}
		}
}
