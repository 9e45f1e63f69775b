using UnityEngine;

public class rotcam : MonoBehaviour
{
    public Transform target;
    public GameObject livecam;
    public GameObject cam2;
    // Start is called before the first frame update
    void Start()
    {
        // Needs an active dino-tagged object when this starts.
        target = GameObject.FindWithTag("dino").transform;
        transform.LookAt(target.position);
    }

    // Update is called once per frame
    void Update()
    {
        // Orbits the dino at 20 degrees per second, one lap every 18 seconds.
        transform.RotateAround(target.position, new Vector3(0, 1, 0), 20 * Time.deltaTime);
    }
}
