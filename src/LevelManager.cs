/*
 * Handles button actions that switch scenes by name or build index and open store or rating links
 * through AdsTest. Start hides the AdMob banner when the scene opens.
 */
using UnityEngine;
public class LevelManager : MonoBehaviour {

	private int a=2;
	void Start ()
	{
		AdsTest._HideAdMobBanner(true);
	}
	/// <summary>
	/// Loads by build index. The a parameter shadows the unused field of the same name.
	/// </summary>
	public void LoadLevel(int a)
	{
		Application.LoadLevel(a);
	}
	public void back()
	{

		Application.LoadLevel("levelSelection");
	}
	public void SelectLevel()
	{
		
		Application.LoadLevel("levelSelection");
	}
	public void back_MainMenue()
	{
	
		// Scene names are passed as they stand and must match the names in the build settings
		// exactly.
		Application.LoadLevel("MainMenue");
	}
	
	
	public void More()
	{
		AdsTest.MoreApps();
	}
	public void Rateus()
	{
		AdsTest.RateUs();
		
	}
	
	
	public void Hint_Pistol()
	{
		Application.LoadLevel("HintPistol");
	}
	public void Hint_Uzi()
	{
		Application.LoadLevel("HintUzi");
	}
	public void Hint_ShortGun()
	{
		Application.LoadLevel("HintShortGun");
	}
	public void Hint_Bazooka()
	{
		Application.LoadLevel("HintBazooka");
	}
	public void Hint_Bomb()
	{
		Application.LoadLevel("HintBomb");
	}
	public void Back_to_Pistol()
	{
		Application.LoadLevel("pistol");
	}
	
	public void Back_to_Uzi()
	{
		Application.LoadLevel("Uzi");
	}
	public void Back_to_ShortGun()
	{
		Application.LoadLevel("ShortGUn");
	}
	public void Back_to_bazooka()
	{
		Application.LoadLevel("bazooka");
	}
	public void Back_to_bomb()
	{
		Application.LoadLevel("finalBomb");
	}
}
