/*
 * On each collision, shows one of two effect objects, chosen by the other object's tag, "spark" or
 * "sparks". A coroutine of its own hides that object 0.3 seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SparkingEffect : MonoBehaviour
{
    public GameObject spark;
    public GameObject spark2;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnCollisionEnter(Collision col)
    {
        Debug.Log("sparking");
        if ( col.gameObject.CompareTag("spark") )
        {
            Debug.Log("sparkingaaaaaaaaaaaaaaaaaaaaa");
            spark.SetActive(true);
            // Each hit starts its own coroutine. If a second hit comes within 0.3 seconds, the
            // first coroutine to finish hides the effect, earlier than 0.3 seconds after the
            // latest hit.
            StartCoroutine(offspark());
        }
        else if (col.gameObject.CompareTag("sparks"))
        {
            Debug.Log("second");

            spark2.SetActive(true);
            StartCoroutine(offsparks());
        }
    }

	IEnumerator offspark() {
        yield return new WaitForSeconds(0.3f);
        spark.SetActive(false);

    }
    IEnumerator offsparks() {
        yield return new WaitForSeconds(0.3f);
        spark2.SetActive(false);

    }
}
