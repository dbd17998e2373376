/*
 * Destroys its own GameObject m_time seconds after it starts.
 */
using UnityEngine;

public class SelfDestroy2 : MonoBehaviour {
	public float m_time=1;
	void Start () 
	{
		Destroy(gameObject,m_time);
	}
}
