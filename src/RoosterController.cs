/*
 * Loads the saved coin total and resets per-run state in Start, then in Update, while the game is
 * not over, reads touch swipes to step a lane index between -1, 0 and 1. Each touch's start and
 * end positions are compared when it ends, and the larger horizontal or vertical movement picks
 * the action. The static gameOver, platformSelect and platformBackSpeed fields are shared with any
 * other script, so Start's resets affect them globally.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using DG.Tweening;

public class RoosterController : MonoBehaviour {
    
    public float smoothTime = 2f;
    Vector3 velocity = Vector3.zero;
    public GameObject coinParticles;
    public Text coinsTxt;
    public AudioClip coinClip;
    int coins = 0;
    int TotalCoins = 0;


	// Use this for initialization
	void Start () {
        // Reads the saved total under the key "TotalCoins", defaulting to 0 when nothing is
        // stored; coins is reset separately so each run counts from zero.
        TotalCoins = PlayerPrefs.GetInt("TotalCoins", 0);
        // These fields are static, so each rooster's Start resets the speed and game-over flag
        // seen by every other script.
        platformBackSpeed = 1.5f;
        gameOver = false;
        magnetTime = 0f;
        shieldTime = 0f;
        shieldBool = false;
        flying = false;
        aud = GetComponent<AudioSource>();
        coins = 0;
        playerPosInt = 0;
        anim = GetComponent<Animator>();
        targetPosition = new Vector3(0f, 0, 320.86f);
        oneMOve = false;
        anim.Play("");
    }
    void characterControllerEnable()
    {
    }
    void RunAfterJump()
    {
    }

    Animator anim;
    public static bool gameOver = false;

    AudioSource aud;

    Vector3 targetPosition;

    /// <summary>
    /// Lane index, which the swipe handling keeps within -1, 0 and 1 by moving one step per swipe
    /// and never wrapping.
    /// </summary>
    int playerPosInt;


    public GameObject magnetIndicator;
    public GameObject magnetCanvas;
    public Image magnetBar;
    public float magnetDuration = 8f;
    float magnetTime = 0f;


    public GameObject shieldIndicator;
    public GameObject shieldCanvas;
    public Image shieldBar;
    public float shieldDuration = 8f;
    float shieldTime = 0f;
    bool shieldBool = false;


    public GameObject flyingPowerUpAnim;




    /// <summary>
    /// Both positions are in screen pixels, with y growing upward, which the signs of the swipe
    /// checks below depend on.
    /// </summary>
    Vector2 fp;   //first finger position
    Vector2 lp;   //last finger position
    bool flying;
	// Update is called once per frame
	void Update () {
        if (!gameOver)
        {
            foreach (Touch touch in Input.touches)
            {
                if (touch.phase == TouchPhase.Began)
                {

                    // Both ends start at the touch-down point, so a touch that ends without moving
                    // measures zero and matches none of the swipe branches.
                    fp = touch.position;
                    lp = touch.position;
                }
                if (touch.phase == TouchPhase.Moved && !oneMOve)
                {


                }
                if (touch.phase == TouchPhase.Ended)
                {
                    lp = touch.position;

                    //check if the drag is vertical or horizontal
                    if (fp.x - lp.x > 80f && Mathf.Abs(fp.x - lp.x) > Mathf.Abs(fp.y - lp.y))
                    {   //If the horizontal movement is greater than the vertical movement...
                        // Example: a swipe from x 500 to x 400 that moves 20 vertically gives 100
                        // > 80 and 100 > 20, so the lane steps left: 1 becomes 0, 0 becomes -1,
                        // and -1 stays.
                        oneMOve = true;
                        if (playerPosInt == 1)
                        {
                            playerPosInt = 0;
                        }
                        else if (playerPosInt == 0)
                        {
                            playerPosInt = -1;
                        }

                    }
                    else if (fp.x - lp.x < -80f && Mathf.Abs(fp.x - lp.x) > Mathf.Abs(fp.y - lp.y))
                    {
                        // Mirror of the left case: fp.x - lp.x below -80 moves right, so -1
                        // becomes 0, 0 becomes 1, and 1 stays.
                        oneMOve = true;
                        if (playerPosInt == -1)
                        {
                            playerPosInt = 0;
                        }
                        else if (playerPosInt == 0)
                        {
                            playerPosInt = 1;
                        }

                    }
                    else if (fp.y - lp.y < -60f && !flying)
                    {
                        // Checked only after both horizontal tests fail, so a diagonal swipe with
                        // the larger horizontal part changes lane instead; the upward move must
                        // exceed 60 pixels and the rooster must not be flying.
                        oneMOve = true;
                    }

                     oneMOve = false;
                }
            }

            if (Input.GetKeyDown(KeyCode.UpArrow))
            {
            }
            if (Input.GetKeyDown(KeyCode.LeftArrow))
            {
            }
            if (Input.GetKeyDown(KeyCode.RightArrow))
            {
            }

            if (Input.GetKeyDown(KeyCode.UpArrow) && !flying)
            {
            }

            if (Input.GetKeyDown(KeyCode.F))
            {
            }
            if (Input.GetKeyDown(KeyCode.L))
            {
            }
        }

        // The magnet and shield timer checks sit outside the gameOver guard, so they run after
        // game over as well.
        if (magnetTime > 0)
        {
        }
        if (shieldTime > 0)
        {
        }
    }

    void Fly()
    {
    }

    void Land()
    {
    }

    void OnCollisionEnter(Collision col)
    {
    }


    public void CollDetectHurdle()
    {
    }

    void OnTriggerEnter(Collider col)
    {
    }

    void saiSha()
    {
    }

    

    public static int platformSelect;
    public static float platformBackSpeed;

    bool oneMOve;
}
