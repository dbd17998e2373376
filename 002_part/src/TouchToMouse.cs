using UnityEngine;

public class TouchToMouse : MonoBehaviour
{
    void Update()
    {
        // The ray comes from the mouse position, built once per frame, so every touch this frame
        // tests the same point.
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition); // this line shoots a ray, right 
                                                                    //through the mouse pointer.
        foreach (Touch touch in Input.touches)
        { // this Foreach loop runs for as many touches are given on the screen
            RaycastHit hit;
            // Touches whose shared ray hits nothing are skipped.
            if (!Physics.Raycast(ray, out hit)) { continue; }
            //IF this is the first frame where a beginning the touching phase, :

            if (touch.phase == TouchPhase.Began)
            {
                //send a trigger called "OnMouseDown() to the game object which was just hit.
                hit.transform.gameObject.SendMessage("OnMouseDown");
            }
        }
    }
}
