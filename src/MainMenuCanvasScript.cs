using UnityEngine;

/// <summary>
/// The main menu canvas's script; Gameoverscript holds one in mc and calls nothing on it.
/// </summary>
public class MainMenuCanvasScript : MonoBehaviour
{
}
