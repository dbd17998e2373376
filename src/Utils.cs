/*
 * Scales coordinates from an 800 by 480 reference layout to the current screen; getX(400), for
 * example, returns half of Screen.width.
 */
using UnityEngine;

public class Utils  {
public static float getX(float valX){
		return (((valX/800f)*100)/100)*Screen.width; 
		
	}
	public static float getY(float valY){
		return (((valY/480f)*100)/100)*Screen.height;
		
	}
	
	public bool isBackKeyPressed(){
		return Input.GetKeyDown(KeyCode.Escape);
	}
	
}
