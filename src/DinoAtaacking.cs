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
            // A one-off push: an impulse of 120 gives the 20-mass car 6 units a second.
            col.gameObject.GetComponent<Rigidbody>().AddForce(transform.forward *120, ForceMode.Impulse);
            // Fails the level three scaled seconds later; fail() is looked up by name.
            Invoke("fail", 3);
        }
    }
    void fail()
    {
                gameController.ins.isLevelFail = true;

    }
}
