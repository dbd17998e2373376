using UnityEngine;

public class TouchToMouse : MonoBehaviour
{
    void Update()
    {
        foreach (Touch touch in Input.touches)
        { // this Foreach loop runs for as many touches are given on the screen
            Ray ray = Camera.main.ScreenPointToRay(touch.position); // this line shoots a ray, right 
                                                                    //through the touch point.
            RaycastHit hit;
            // Touches whose ray hits nothing are skipped.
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
