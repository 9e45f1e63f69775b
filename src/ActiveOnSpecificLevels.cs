/*
 * Hides its own GameObject at start unless the saved "level" value matches one of the
 * SpecificLevels entries; an empty array always hides it.
 */
using UnityEngine;
using UnityEngine.UI;

public class ActiveOnSpecificLevels : MonoBehaviour {
    public int[] SpecificLevels;
    bool IsActive = false;

    
        // Use this for initialization
	void Start () {
        for (int i = 0; i < SpecificLevels.Length; i++)
        {
            if (PlayerPrefs.GetInt("level") == SpecificLevels[i])
            {
                IsActive = true;
            }
        }
        if (!IsActive)
        {
            gameObject.SetActive(false);
        }
    }
	
}
