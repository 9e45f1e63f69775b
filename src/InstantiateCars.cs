/*
 * Spawns the player's chosen car at the world origin when the scene starts. The choice comes from
 * store.i and must match a PlayerPrefs flag "c1" to "c4" equal to 1. It also publishes itself
 * through the static ins field.
 */
using UnityEngine;

public class InstantiateCars : MonoBehaviour
{
    public GameObject po;
    public GameObject mycar1;
    public GameObject mycar2;
    public GameObject mycar3;
    public GameObject mycar4;
    public static InstantiateCars ins;
    // Start is called before the first frame update
    void Start()
    {
        ins = this;
        // When store.i is 0 or above 4, or the matching flag is not 1, no car is spawned.
        if (store.i == 1 && PlayerPrefs.GetInt("c1") == 1)
        {
            Instantiate(mycar1, new Vector3(0, 0, 0), Quaternion.identity);
        }
        if (store.i == 2 && PlayerPrefs.GetInt("c2") == 1)
        {
            Instantiate(mycar2, new Vector3(0, 0, 0), Quaternion.identity);

        }
        if (store.i == 3 && PlayerPrefs.GetInt("c3") == 1)
        {
            Instantiate(mycar3, new Vector3(0, 0, 0), Quaternion.identity);

        }
        if (store.i == 4 && PlayerPrefs.GetInt("c4") == 1)
        {
            Instantiate(mycar4, new Vector3(0, 0, 0), Quaternion.identity);
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
