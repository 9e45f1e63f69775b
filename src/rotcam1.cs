using UnityEngine;

public class rotcam1 : MonoBehaviour
{
    public Transform target;
    public GameObject livecam;
    public GameObject cam2;
    // Start is called before the first frame update
    void Start()
    {
        target = GameObject.FindWithTag("Player").transform;
        transform.LookAt(target.position);
    }

    // Update is called once per frame
    void Update()
    {
        // Axis length does not change speed; still 20 degrees per second around world up, 18
        // seconds per lap.
        transform.RotateAround(target.position, new Vector3(0, 10, 0), 20 * Time.deltaTime);

    }
}
