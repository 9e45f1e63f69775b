/*
 * Covers the screen with BG_Black drawn fully opaque, holds it for one second, then lowers its
 * alpha by deltaTime/0.5 each frame, so the fade takes about half a second.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CameraFade : MonoBehaviour {

    public Texture2D BG_Black;
    private Color guiColor;

    void Start()
    {
        guiColor = Color.black;
        guiColor.a = 1;
        StartCoroutine(Fade());

    }

    void OnGUI()
    {
        GUI.color = guiColor;
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), BG_Black);
    }

    IEnumerator Fade()
    {
        yield return new WaitForSeconds(1);
        while (guiColor.a > 0)
        {
            guiColor.a -= Time.deltaTime / 0.5f;
            yield return null;
        }
    }
}
