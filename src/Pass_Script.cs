/*
 * Sets the Sphere component's passButtonEnded flag on the assigned sphere while this object's
 * GUITexture is touched, or for 0.3 seconds after myPass is called.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Pass_Script : MonoBehaviour
{
    public GameObject sphere;
    // Start is called before the first frame update
    void Start()
    {
    }
    IEnumerator ReleasePassAfterDelay()
    {
        // Waits in scaled game time, so the flag stays set longer when Time.timeScale is lowered.
        yield return new WaitForSeconds(0.3f);
        sphere.GetComponent<Sphere>().passButtonEnded = false;
    }
    public void myPass()
    {
        sphere.GetComponent<Sphere>().passButtonEnded = true;
        StartCoroutine(ReleasePassAfterDelay());
    }

    void Update()
    {
        for(int i = 0; i < Input.touchCount; ++i)
        {
            Touch touch = Input.touches[i];
            // Touches are checked in order, so a later touch in the same frame can overwrite an
            // earlier one's result.
            if(touch.phase == TouchPhase.Began &&
            GetComponent<GUITexture>().HitTest(touch.position))
            {
                sphere.GetComponent<Sphere>().passButtonEnded = true;
            }
            else if(touch.phase == TouchPhase.Ended &&
            GetComponent<GUITexture>().HitTest(touch.position))
            {
                sphere.GetComponent<Sphere>().passButtonEnded = false;
            }
        }
    }
}
