using UnityEngine;
using SWS;

public class DinoJumping : MonoBehaviour
{
    public splineMove sc;
    public int sp;

    // Start is called before the first frame update
    void Start()
    {
        // Binds the first splineMove found and applies the starting speed sp.
        sc = FindObjectOfType<splineMove>();
        sc.ChangeSpeed(sp);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "jump")
        {
            print("Jumping");
            // Each jump zone adds 3 to the speed, e.g. sp 10 becomes 13, then 16.
            sp += 3;
            sc.ChangeSpeed(sp);
            Debug.Log(sc.speed);
        }
    }
}
