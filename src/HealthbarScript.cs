using UnityEngine;

public class HealthbarScript : MonoBehaviour {

    public GameObject[] Hearts;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Hearts must hold at least six entries; heart i shows while i is less than Chances.
        for (int i = 0; i < 6; i++)
        {
            Hearts[i].SetActive((i < GamePlayController.Chances));
        }
    }
}
