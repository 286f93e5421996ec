/*
 * Draws a frame-time and frames-per-second readout in the top-left corner, from a smoothed frame
 * time that Update keeps and OnGUI reads.
 */
using UnityEngine;

public class FPSCounter : MonoBehaviour
{
    float deltaTime = 0.0f;


    //------------------------------------------------
    // 
    //------------------------------------------------
    void Update()
    {
        // Moves the average a tenth of the way toward the latest frame: from 0, a 0.016 s frame
        // gives 0.0016.
        deltaTime += (Time.deltaTime - deltaTime) * 0.1f;
    }

    //------------------------------------------------
    // 
    //------------------------------------------------
    void OnGUI()
    {
        int w = Screen.width, h = Screen.height;

        GUIStyle style = new GUIStyle();
        
        // Integer maths: a 1080-pixel-high screen gives a 21-pixel strip and font size.
        Rect rect = new Rect( 0, 0, w, h * 2 / 100 );
        
        style.alignment = TextAnchor.UpperLeft;
        
        style.fontSize = h * 2 / 100;
        
        style.normal.textColor = new Color( 0.0f, 0.0f, 0.5f, 1.0f );
        
        float msec = deltaTime * 1000.0f;
        
        float fps = 1.0f / deltaTime;
        
        string text = string.Format( "{0:0.0} ms ({1:0.} fps)", msec, fps );
        
        GUI.Label( rect, text, style );
    }
}
