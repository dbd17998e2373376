/*
 * Shifts this object's AudioSource pitch once at start by a random amount within plus or minus
 * m_PinchRandom.
 */
using UnityEngine;

public class PinchRandomizer2 : MonoBehaviour {

	public float m_PinchRandom;
	AudioSource m_Source;
	// Use this for initialization
	void Start () {
	
		m_Source = GetComponent<AudioSource> ();

		m_Source.pitch += Random.Range (-m_PinchRandom, m_PinchRandom);

	}
}
