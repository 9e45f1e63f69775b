using UnityEngine;

public class fail : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
	/// <summary>
	/// Any Player-tagged collider entering fails the level on gameController's next Update.
	/// </summary>
	void OnTriggerEnter(Collider col)
    {
        if(col.gameObject.tag == "Player")
        {
            gameController.ins.isLevelFail = true;

        }
    }
}
