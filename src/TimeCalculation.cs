/*
 * Holds text fields and objects for level timing, but Start and Update do nothing. The only
 * behaviour is four coroutines, each waiting one second and then activating one of ll1 to ll4.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class TimeCalculation : MonoBehaviour {

	private float TimeVal;
	private int TimeInt;
	int level;
	public Text CurrentTime;
	public Text ThisLevelsTime;
	public Text PreviousBestTime;
	private int BestTimeOfLevel;
	public SWS.splineMove spMove;
    public GameObject ll1;
    public GameObject ll2;
    public GameObject ll3;
    public GameObject ll4;

    public GameObject reset1;
    public GameObject reset2;
    public GameObject reset3;
    public GameObject reset4;
    public GameObject reset5;
    public GameObject reset6;
    public GameObject reset7;
    public GameObject reset8;
    public GameObject reset9;
    public GameObject reset10;


    bool once = true;

	// Use this for initialization
	void Start () 
	{

		
	}
	
	// Update is called once per frame
	void Update ()
	{
	



	}
    /// <summary>
    /// WaitForSeconds counts scaled time, so with Time.timeScale at 0 the object is never shown.
    /// </summary>
    IEnumerator l1()
    {
        yield return new WaitForSeconds(1);
        ll1.SetActive(true);
    }


    IEnumerator l2()
    {
        yield return new WaitForSeconds(1);
        ll2.SetActive(true);
    }


    IEnumerator l3()
    {
        yield return new WaitForSeconds(1);
        ll3.SetActive(true);
    }


    IEnumerator l4()
    {
        yield return new WaitForSeconds(1);
        ll4.SetActive(true);
    }

}
