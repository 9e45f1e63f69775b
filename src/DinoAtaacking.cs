using UnityEngine;

public class DinoAtaacking : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void OnTriggerEnter(Collider col)
    {
        if(col.gameObject.tag == "Player")
        {
            print(col.gameObject.tag);
            // Heavier mass makes the push below move the car less.
            col.gameObject.GetComponent<Rigidbody>().mass = 20;
            // A one-off push scaled by frame time: at 60 fps about 120 * 0.0167 = 2.
            col.gameObject.GetComponent<Rigidbody>().AddForce(transform.forward *120* Time.deltaTime);
            // Fails the level three scaled seconds later; fail() is looked up by name.
            Invoke("fail", 3);
        }
    }
    void fail()
    {
                gameController.ins.isLevelFail = true;

    }
}
