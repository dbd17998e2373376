using UnityEngine;

public class SelfDestroy : MonoBehaviour {

	public float m_time = 1f;
	// Use this for initialization
	void Start () {
	
		// Destroys the object m_time seconds after it starts.
		Destroy (gameObject , m_time);
	
	}
}
