/*
 * Looks up scene objects once, when the level starts. It finds the object tagged "dino" for stored
 * level values 1 to 10, the first active splineMove in the scene, and the object tagged "Player".
 * Every other public field keeps whatever the inspector assigned, and the player trigger handler
 * does nothing.
 */
using UnityEngine;
using SWS;


public class Dinos : MonoBehaviour
{
    public GameObject gameover;
    public GameObject canvas;
    public GameObject dino;
    public splineMove sc;
    public GameObject cam;
    public GameObject cam2;
    public GameObject cam3;
    public GameObject cam4;
    public GameObject cam5;
    public GameObject cam6;
    public GameObject cam7;
    public GameObject cam8;
    public GameObject cam9;
    public GameObject cam10;
    public GameObject rcc;
    public GameObject wave;
    public GameObject wave2;
    public GameObject wave3;
    public GameObject wave4;
    public GameObject wave5;
    public GameObject wave6;
    public GameObject wave7;
    public GameObject wave8;
    public GameObject wave9;
    public GameObject wave10;
    public GameObject sp1;
    public GameObject sp2;
    public GameObject player;

    void Start()
    {
        // PlayerPrefs.GetInt returns 0 for a "level" key that was never saved. On a first run no
        // branch matches and dino keeps its inspector value, and the same is true for any stored
        // value above 10.
        if (PlayerPrefs.GetInt("level") == 1)
        {
            dino = GameObject.FindWithTag("dino");
        }
        else if (PlayerPrefs.GetInt("level") == 2)
        {
            dino = GameObject.FindWithTag("dino");
        }
        else if (PlayerPrefs.GetInt("level") == 3)
        {
            dino = GameObject.FindWithTag("dino");
        }
        else if (PlayerPrefs.GetInt("level") == 4)
        {
            dino = GameObject.FindWithTag("dino");
        }
        else if (PlayerPrefs.GetInt("level") == 5)
        {
            dino = GameObject.FindWithTag("dino");
        }
        else if (PlayerPrefs.GetInt("level") == 6)
        {
            Debug.Log("DDDDDD");
            dino = GameObject.FindWithTag("dino");
        }
        else if (PlayerPrefs.GetInt("level") == 7)
        {
            dino = GameObject.FindWithTag("dino");
        }
        else if (PlayerPrefs.GetInt("level") == 8)
        {
            dino = GameObject.FindWithTag("dino");
        }
        else if (PlayerPrefs.GetInt("level") == 9)
        {
            dino = GameObject.FindWithTag("dino");
        }
        else if (PlayerPrefs.GetInt("level") == 10)
        {
            dino = GameObject.FindWithTag("dino");
        }

        // FindObjectOfType gives one active splineMove, or null if there is none. FindWithTag
        // gives null when no active object carries the "Player" tag.
        sc = FindObjectOfType<splineMove>();
        player = GameObject.FindWithTag("Player");
    }
    void Update()
    {

    }
    void OnTriggerEnter(Collider col)
    {

        if (col.gameObject.tag == "Player")
        {

        }
    }
}
