/*
 * Spawns a copy of m_Effect at m_EffectPoint's position and rotation on each left mouse press.
 */
using UnityEngine;

public class PistolShoot2 : MonoBehaviour {

	public Transform m_Effect;
	public Transform m_EffectPoint;
	void Update () {
		
		if(Input.GetMouseButtonDown (0))
		{
			Instantiate(m_Effect , m_EffectPoint.position , m_EffectPoint.rotation);
			
		}
		
		
		
	}
}
