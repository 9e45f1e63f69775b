/*
 * Draws this object's Name as a green label that follows it on screen, but only while gameplay is
 * enabled and its renderer is visible. Font, colour and a size of 1% of screen width are set once
 * in Start.
 */
using UnityEngine;

public class CaptionScript : MonoBehaviour {

	public Camera MainCamera;
	public string Name;
	public GUIStyle Label;
	public Font Myfont;
	Vector3 screenPositionV3 = new Vector3(); 
	Vector2 screenPositionV2= new Vector2();
	// Use this for initialization
	void Start () 
	{
		Myfont = (Font)Resources.Load ("Fonts/Squares Bold Free", typeof(Font));
		MainCamera = GameObject.FindWithTag("MainCamera").GetComponent<Camera>();
		Label.fontSize = (int) (Screen.width * 0.01f);
		Label.normal.textColor = Color.green;
		Label.font = Myfont;
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	void OnGUI()
	{
		if (CanvasController.GamePlayEnabled)
		{
			if (GetComponent<Renderer>().isVisible)
			{
				screenPositionV3 = MainCamera.WorldToScreenPoint ( transform.position );
				screenPositionV2 = screenPositionV3;
				// GUI space starts at the top left, but WorldToScreenPoint measures y from the
				// bottom, so y is flipped and raised by 6% of screen height. On a 1920-wide screen
				// the box is 96 by about 13 pixels.
				GUI.Label(new Rect(screenPositionV2.x,Screen.height - screenPositionV2.y - (Screen.height*0.06f),(Screen.width * 0.05f),(Screen.width*0.007f)),Name, Label);
			}
		}
	}
}
