/*
 * Finds the scene's RotationOfCamera when it starts. The coroutine waits two seconds and then
 * disables that component, which stops the orbit it drives each frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CameraEfeectsNew : MonoBehaviour
{
    public RotationOfCamera rc;
    // Start is called before the first frame update
    void Start()
    {
        rc = FindObjectOfType<RotationOfCamera>();
    }
        
    void Update()
    {
        
    }

    void OnTriggerEnter(Collider col)
    {
        if(col.gameObject.tag == "Player")
        {

        }
    }
   IEnumerator setofcam()
    {
            yield return new WaitForSeconds(2);
            rc.enabled = false;
     }
}
