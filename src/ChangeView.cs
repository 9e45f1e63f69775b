using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ChangeView : MonoBehaviour
{
    public GameObject gb;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Shows gb when the player enters and hides it one second later.
    /// </summary>
    void OnTriggerEnter(Collider col)
    {
        if(col.gameObject.tag == "Player")
        {
            Debug.Log("Camera");
            gb.SetActive(true);
            StartCoroutine(setofcam());
        }
    }
    /// <summary>
    /// Scaled-time wait; each entry starts its own timer, so the earliest one hides gb.
    /// </summary>
    IEnumerator setofcam()
    {
        yield return new WaitForSeconds(1);
        gb.SetActive(false);
    }
}
