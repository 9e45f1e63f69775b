/*
 * On a collision with an object tagged "over", turns on the rotcam orbit and hides the main object
 * at once. A coroutine shows the game-over panel two seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Gameoverscript : MonoBehaviour
{
    public GameObject gameOverPanel;
    public GameObject main;
    public rotcam rc;
    public MainMenuCanvasScript mc;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
	void OnCollisionEnter(Collision col)
    {
        if(col.gameObject.tag =="over")
        {
            rc.enabled = true;
            StartCoroutine(waitgameover());
            main.SetActive(false);
            Debug.Log("overrrrrrrrrrrrr");
        }
    }

    /// <summary>
    /// WaitForSeconds counts scaled time, so a low Time.timeScale stretches this delay.
    /// </summary>
    IEnumerator waitgameover()
    {
        yield return new WaitForSeconds(2);
        gameOverPanel.SetActive(true);
    }
}
