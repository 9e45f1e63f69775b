using UnityEngine;

public class RotationOfCamera : MonoBehaviour
{
    public Transform target;
    public GameObject livecam;
    // Start is called before the first frame update
    void Start()
    {
        target = GameObject.FindWithTag("Player").transform;
        transform.LookAt(target.position);
    }

    // Update is called once per frame
    void Update()
    {
        // Orbits the player around world up at 300 degrees per second, one lap every 1.2 seconds.
        transform.RotateAround(target.position, new Vector3(0, 1, 0), 300 * Time.deltaTime);
    }
}
