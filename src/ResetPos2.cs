/*
 * Returns the player vehicle to the nearer of two reset points and rewinds the scene's spline
 * mover to a waypoint tied to that point. Start finds the mover, the Dino-tagged object and the
 * vehicle named by the VehicleType preference, and gives ResetDist two slots. resetPosition
 * measures the distances, pauses the mover, jumps it to a waypoint and moves the vehicle, and
 * startdino resumes the mover three seconds later. Start must run first, because resetPosition
 * writes into ResetDist.
 */
using UnityEngine;
using System.Collections;
using SWS;
public class ResetPos2 : MonoBehaviour {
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
        // Levels 1 to 10 all run the same lookup, and any other level value leaves sp and dinos as
        // set in the Inspector.
        if (PlayerPrefs.GetInt("level") == 1)
        {
            sp = (splineMove)FindObjectOfType(typeof(splineMove));
            dinos = GameObject.FindWithTag("Dino");
        }
        else if (PlayerPrefs.GetInt("level") == 2)
        {
            sp = (splineMove)FindObjectOfType(typeof(splineMove));
            dinos = GameObject.FindWithTag("Dino");

        }
        else if (PlayerPrefs.GetInt("level") == 3)
        {
            sp = (splineMove)FindObjectOfType(typeof(splineMove));
            dinos = GameObject.FindWithTag("Dino");

        }
        else if (PlayerPrefs.GetInt("level") == 4)
        {
            sp = (splineMove)FindObjectOfType(typeof(splineMove));
            dinos = GameObject.FindWithTag("Dino");

        }
        else if (PlayerPrefs.GetInt("level") == 5)
        {
            sp = (splineMove)FindObjectOfType(typeof(splineMove));
            dinos = GameObject.FindWithTag("Dino");


        }
        else if (PlayerPrefs.GetInt("level") == 6)
        {
            sp = (splineMove)FindObjectOfType(typeof(splineMove));
            dinos = GameObject.FindWithTag("Dino");


        }
        else if (PlayerPrefs.GetInt("level") == 7)
        {
            sp = (splineMove)FindObjectOfType(typeof(splineMove));
            dinos = GameObject.FindWithTag("Dino");


        }
        else if (PlayerPrefs.GetInt("level") == 8)
        {
            sp = (splineMove)FindObjectOfType(typeof(splineMove));
            dinos = GameObject.FindWithTag("Dino");


        }
        else if (PlayerPrefs.GetInt("level") == 9)
        {
            sp = (splineMove)FindObjectOfType(typeof(splineMove));
            dinos = GameObject.FindWithTag("Dino");


        }
        else if (PlayerPrefs.GetInt("level") == 10)
        {
            sp = (splineMove)FindObjectOfType(typeof(splineMove));
            dinos = GameObject.FindWithTag("Dino");


        }


        // Chooses the vehicle by exact object name. A VehicleType outside 1 to 5 keeps the
        // Inspector reference, and a name missing from the scene leaves bike null.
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

        for (int i=0; i < 2;i++)
        {
            Debug.Log("Creating enemy number: " + i);        }
        // Both entries print 0 here, because the array was just created.
        for (int i = 0; i < 2; i++)
        {
            print("Dist" + i + " " + ResetDist[i]);
        }
    }
// Update is called once per frame
void Update () {
		
	}
    /// <summary>
    /// Needs bike set and resetPositions holding at least two entries, since only the first two are
    /// measured.
    /// </summary>
    public void resetPosition()
    {

       
        for (int i = 0; i < 2; i++)
        {
            // Shows the value left from the previous reset before it is replaced.
            print("Dist" + i + " " + ResetDist[i]);
            ResetDist[i] = Vector3.Distance(resetPositions[i].gameObject.transform.position, bike.transform.position);
                }

        // Minimum distance
        minDist = ResetDist[0];
        // Index 0 is the starting pick, and the strict less-than keeps it on a tie: distances 12
        // and 8 give resetPos 1, while 8 and 8 keep 0.
        resetPos = 0;
        for (int i = 1; i < 2; i++)
        {
            if (ResetDist[i] < minDist)
            {
                minDist = ResetDist[i];
                print("Min Dist: " + minDist);
                resetPos= i;
                Debug.Log(resetPos);



            }

        }

        // Chagning the waypoint back
   
        StopAllCoroutines();
        // The mover is paused here and resumed only by startdino, so it stands still for three
        // seconds after its jump.
        sp.Pause();

        if (resetPos == 0)
        {
            
            Debug.Log("dinossssssssssssssssssssssssssssssssssssssss");
            // Reset point 0 maps to waypoint 1 and point 1 maps to waypoint 11 on the mover's
            // path.
            sp.GoToWaypoint(1);
            // Each call starts its own timer; StopAllCoroutines above ends the one a reset within
            // three seconds left running.
            StartCoroutine(startdino());

        }

        else if (resetPos == 1)
        {
       sp.GoToWaypoint(11);
      
            StartCoroutine(startdino());

        }
        else if (resetPos == 2)
        {
            sp.GoToWaypoint(30);

            StartCoroutine(startdino());
        }
        else if (resetPos == 3)
        {
            sp.GoToWaypoint(45);

            StartCoroutine(startdino());
        }
        else if (resetPos == 4)
        {
            sp.GoToWaypoint(70);

            StartCoroutine(startdino());
        }



        print("Reset Position: " + resetPos);
       
           // Lifts the vehicle 3 units above the chosen point and copies that point's rotation, so
           // a point at (10, 0, 40) puts it at (10, 3, 40).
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
        // The wait counts scaled game time, so with a time scale of 0 the mover stays paused.
        yield return new WaitForSeconds(3);
        sp.Resume();
 
    }
}
