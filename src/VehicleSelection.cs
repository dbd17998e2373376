/*
 * Runs a four-vehicle selection screen. Awake hides every bus and suspension model, Start shows
 * entry 0, and Next/Pre cycle through indices 0–3 so only the current pair stays visible.
 * SelectVehicle stores the choice as "BusActive" (index + 1). It charges TotalScore for paid
 * vehicles and shows a result panel while hiding the navigation, and OkBut restores the
 * navigation.
 */
using UnityEngine;
using UnityEngine.UI;
public class VehicleSelection : MonoBehaviour {

	public GameObject[] Buses;
	int i=0;
	int d=0;
	int money;
	public GameObject NotHaveMoney;
	public GameObject HaveMoney;
	public GameObject next;
	public GameObject pre;
	public GameObject select;
	public GameObject[] Suspension;
	/// <summary>
	/// The static purchase flags are reset in every Start, so a charge is skipped only for repeat
	/// selections within one scene load.
	/// </summary>
	public static bool b1;
	public static bool b2;
	public static bool b3;
	public static bool b4;
	public Text t;
	void Awake () {

		// "BusActive" defaults to 1, the free first vehicle, until a selection overwrites it.
		PlayerPrefs.SetInt("BusActive",1);
		i=0;
		foreach(GameObject obj in Buses)
		{
			
			obj.SetActive(false);
		}
		foreach(GameObject obj in Suspension)
		{
			
			obj.SetActive(false);
		}
		
		
	}
	void Update()
	{
		t.text=PlayerPrefs.GetInt("TotalScore")+" $";
		Debug.Log(	PlayerPrefs.GetInt("BusActive"));
		Debug.Log(money);
		
	}
	void Start () {
		d=0;
		Buses[i].SetActive(true);
		Suspension[d].SetActive(true);
		Debug.Log("Check It");
		// money is read only here. The price checks compare against this value, while charges are
		// written straight to the stored TotalScore.
		money= PlayerPrefs.GetInt("TotalScore");
		
		b1=false;
		b2=false;
		b3=false;
		b4=false;
	}
	
	
	public void Next()
	{
		i++;
		// The wrap is fixed at 4, so both arrays must hold at least four entries. For example,
		// Next from index 3 goes to 0.
		if(i>=4)
		{
			i=0;
		}
		Buses[i].SetActive(true);
		
		Suspension[i].SetActive(true);
		HideAll(i);
	}
	
	public void Pre()
	{
		i--;
		if(i<0)
		{
			i=3;
		}
		Buses[i].SetActive(true);
		Suspension[i].SetActive(true);
		HideAll(i);
	}
	
	/// <summary>
	/// Deactivates every index except a in both arrays.
	/// </summary>
	void HideAll(int a)
	{
		for(int j=0;j<Buses.Length;j++)
		{
			if(j!=a)
				Buses[j].SetActive(false);
		}
		for(int j=0;j<Suspension.Length;j++)
		{
			if(j!=a)
				Suspension[j].SetActive(false);
		}
	}

	public void SelectVehicle()
	{
		// Index 0 costs nothing and only records the choice.
		if(i == 0)
		{
			
			PlayerPrefs.SetInt("BusActive",i+1);
			
			
			HaveMoney.SetActive(true);
			
			next.SetActive(false);
			pre.SetActive(false);
			select.SetActive(false);
			
			
		}
		if(i == 1)
		{
			// Index 1 costs 600, index 2 costs 1000, and index 3 costs 1500. For example, with
			// money at 700, selecting index 1 deducts 600 once and sets "BusActive" to 2.
			if(money >=600)
			{
				if(b2 == false)
				{
					b2= true;
					PlayerPrefs.SetInt("TotalScore",PlayerPrefs.GetInt("TotalScore") - 600);
					
				}
				PlayerPrefs.SetInt("BusActive",i+1);
				
				
				HaveMoney.SetActive(true);
				
				next.SetActive(false);
				pre.SetActive(false);
				select.SetActive(false);
				
				
			}
			else
			{
				
				
				NotHaveMoney.SetActive(true);
				
				next.SetActive(false);
				pre.SetActive(false);
				select.SetActive(false);
				
			}
		}
		
		if(i==2)
		{
			
			if(money >=1000)
			{
				
				if(b3 == false)
				{
					b3= true;
					PlayerPrefs.SetInt("TotalScore",PlayerPrefs.GetInt("TotalScore") - 1000);
					
				}
				PlayerPrefs.SetInt("BusActive",i+1);
				
				HaveMoney.SetActive(true);
				
				next.SetActive(false);
				pre.SetActive(false);
				select.SetActive(false);
				
				
			}
			else
			{
				
				
				NotHaveMoney.SetActive(true);
				
				next.SetActive(false);
				pre.SetActive(false);
				select.SetActive(false);
				
			}
		}
		if(i==3)
		{
			
			if(money >=1500)
			{
				if(b4 ==false)
				{
					b4=true;
					PlayerPrefs.SetInt("TotalScore",PlayerPrefs.GetInt("TotalScore") -1500);
					
				}
				
				PlayerPrefs.SetInt("BusActive",i+1);
				
				HaveMoney.SetActive(true);
				
				next.SetActive(false);
				pre.SetActive(false);
				select.SetActive(false);
				
				
			}
			else
			{
				
				
				NotHaveMoney.SetActive(true);
				
				next.SetActive(false);
				pre.SetActive(false);
				select.SetActive(false);
				
			}
		}
		
	}
	
	public void OkBut()
	{
		HaveMoney.SetActive(false);
		NotHaveMoney.SetActive(false);
		next.SetActive(true);
		pre.SetActive(true);
		select.SetActive(true);
		
		
	}
	public void OkBut2()
	{
		
		Application.LoadLevel("LevelSelection");
		
		
	}
	public void BackBtn()
	{
		
		// Loads the scene at build index 0.
		Application.LoadLevel(0);
	}
	
}
