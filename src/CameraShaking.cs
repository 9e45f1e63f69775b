using UnityEngine;

public class CameraShaking : MonoBehaviour
{
    public float shakeTime;
    public float shakeAmount;

    public GameObject motionCam;



    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
        // Runs while shakeTime is zero or above, so one more frame shakes once it hits exactly
        // zero.
        if(shakeTime >= 0) // playing shake
        {
            print("Camera Shake");
            // insideUnitCircle is 2D, so tempShake.z is always 0 and the shake moves only x and y.
            Vector3 tempShake = Random.insideUnitCircle * shakeAmount;
            // Offsets add onto the current position each frame rather than to a fixed base.
            motionCam.transform.position = new Vector3(motionCam.transform.position.x + tempShake.x, motionCam.transform.position.y + tempShake.y, motionCam.transform.position.z + tempShake.z);
            shakeTime -= Time.deltaTime;
        }
    }

    /// <summary>
    /// Starts a shake with radius shakepwr for shakeDuaration seconds.
    /// </summary>
    public void shake(float shakepwr , float shakeDuaration)
    {
        shakeAmount = shakepwr;
        shakeTime = shakeDuaration;
    }
}
