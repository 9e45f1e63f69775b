using UnityEngine;

/// <summary>
/// Holds level objects in the inspector; nothing in this class reads them.
/// </summary>
public class GameModeSelection : MonoBehaviour
{
	public GameObject[] LevelObjects;

	// Use this for initialization
	void Start()
	{
	}

	// Update is called once per frame
	void Update()
	{

	}
}
