/*
 * Puts the player vehicle back at the nearer of two reset points and rewinds the scene's spline
 * mover to a matching waypoint, with a three-second pause before it moves again. Start gathers the
 * mover, the Dino-tagged object and the vehicle named by the VehicleType preference, and gives
 * ResetDist two slots. resetPosition needs that array, so Start must run first.
 */
using UnityEngine;
using System.Collections;
using SWS;
public class ResetPos6 : MonoBehaviour
{
    public GameObject bike;
    public GameObject dinos;
    public GameObject[] resetPositions;
    public splineMove sp;
    public float[] ResetDist;
    private int resetPos;
    private float minDist;
    private Transform temPos;

    void Start()
    {
        // A single lookup with no level check: an active splineMove and the object tagged Dino.
        sp = (splineMove)FindObjectOfType(typeof(splineMove));
        dinos = GameObject.FindWithTag("Dino");



        // A VehicleType outside 1 to 5 keeps whatever bike the Inspector holds.
        if (PlayerPrefs.GetInt("VehicleType") == 1)
        {
            bike = GameObject.Find("Player_Camaro");
        }
        else if (PlayerPrefs.GetInt("VehicleType") == 2)
        {
            bike = GameObject.Find("Player_Cruiser");
        }

        else if (PlayerPrefs.GetInt("VehicleType") == 3)
        {
            bike = GameObject.Find("Player_Mercedez");
        }
        else if (PlayerPrefs.GetInt("VehicleType") == 4)
        {
            bike = GameObject.Find("Player_Jeep");
        }
        else if (PlayerPrefs.GetInt("VehicleType") == 5)
        {
            bike = GameObject.Find("Player_Hummer");
        }




        //Calculate Distance
        ResetDist = new float[2];

        for (int i = 0; i < 2; i++)
        {
            Debug.Log("Creating enemy number: " + i);
        }
        for (int i = 0; i < 2; i++)
        {
            print("Dist" + i + " " + ResetDist[i]);
        }
    }
    // Update is called once per frame
    void Update()
    {

    }
    public void resetPosition()
    {


        // Needs two or more resetPositions entries. The print shows the last reset's distance,
        // which is 0 the first time.
        for (int i = 0; i < 2; i++)
        {
            print("Dist" + i + " " + ResetDist[i]);
            ResetDist[i] = Vector3.Distance(resetPositions[i].gameObject.transform.position, bike.transform.position);
        }

        // Minimum distance
        minDist = ResetDist[0];
        // Index 0 stays chosen unless index 1 is strictly closer: 20 and 7 pick 1, while 7 and 7
        // keep 0.
        resetPos = 0;
        for (int i = 1; i < 2; i++)
        {
            if (ResetDist[i] < minDist)
            {
                minDist = ResetDist[i];
                print("Min Dist: " + minDist);
                resetPos = i;
                Debug.Log(resetPos);



            }

        }

        // Chagning the waypoint back

        StopAllCoroutines();
        sp.Pause();

        if (resetPos == 0)
        {
            Debug.Log("dinossssssssssssssssssssssssssssssssssssssss");
            // Point 0 sends the mover back to waypoint 22 and point 1 to waypoint 56. The
            // coroutine stop above keeps only this resume pending.
            sp.GoToWaypoint(22);

            StartCoroutine(startdino());

        }

        else if (resetPos == 1)
        {
            sp.GoToWaypoint(56);
            StartCoroutine(startdino());

        }




        print("Reset Position: " + resetPos);

        // Lifts the vehicle 3 units above the chosen point and gives it that point's rotation.
        bike.transform.position = resetPositions[resetPos].transform.position + new Vector3(0, 3, 0);
        bike.transform.rotation = resetPositions[resetPos].transform.rotation;



    }

    //Resetting position
    public void check()
    {
        bike.transform.position = bike.transform.position + new Vector3(5, 10, 0);

    }

    IEnumerator startdino()
    {
        // Three seconds of scaled time pass before Resume restarts the paused mover.
        yield return new WaitForSeconds(3);
        sp.Resume();

    }
}
