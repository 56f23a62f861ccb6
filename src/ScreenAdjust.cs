/*
 * Sets the game window to 1280 by 800 as soon as this object awakes.
 */
using UnityEngine;

public class ScreenAdjust : MonoBehaviour
{
    void Awake()
    {
        // Passing false asks for windowed mode rather than fullscreen.
        Screen.SetResolution(1280, 800, false);
    }
	
}
