/*
 * Tracks the screen size in the static ScreenSize, which is the fixed 360×600 canvas in a web
 * player and the real screen size elsewhere. In a web player, Start also begins a coroutine that
 * waits two seconds and then polls every 0.3 seconds. When the width or height changes, it updates
 * ScreenSize and calls onScreenSizeChanged on the SetSettings object's PodesiScenu.
 */
using UnityEngine;
using System.Collections;

public class Resize : MonoBehaviour {

    public static Vector2 CanvasSize = new Vector2(360,600);

    private int lastWidth;
    private int lastHeight;

    public static Vector2 ScreenSize;

    private bool stay = true;

    void Awake()
    {
        calculate_rects();
        DontDestroyOnLoad(this);
    }

    /// <summary>
    /// Applies the same sizing as Start without needing an instance of this component.
    /// </summary>
    public static void InitSize()
    {
        if (Application.isWebPlayer)
        {
            ScreenSize = CanvasSize;
        }
        else
        {
            ScreenSize.x = Screen.width;
            ScreenSize.y = Screen.height;
        }
    }

	// Use this for initialization
	void Start () 
    {
        if (Application.isWebPlayer)
        {
            ScreenSize = CanvasSize;
            lastWidth = Screen.width;
            lastHeight = Screen.height;
            StartCoroutine(check_for_resize());
        }
        else
        {
            ScreenSize.x = Screen.width;
            ScreenSize.y = Screen.height;
            lastWidth = Screen.width;
            lastHeight = Screen.height;
        }
    }

    IEnumerator check_for_resize()
    {
        // wait for the canvas to resize itself with gameview size
        yield return new WaitForSeconds(2);
        while (stay)
        {
            if (lastWidth != Screen.width || lastHeight != Screen.height)
            {
                calculate_rects();
                lastWidth = Screen.width;
                lastHeight = Screen.height;
                // After a resize, ScreenSize follows the real screen instead of the 360×600
                // canvas.
                ScreenSize.x = Screen.width;
                ScreenSize.y = Screen.height;
                GameObject.Find("SetSettings").GetComponent<PodesiScenu>().onScreenSizeChanged();
            }
            yield return new WaitForSeconds(0.3f);
        }
    }

    void OnDestroy()
    {
        // The polling loop exits at its next check once stay is false.
        stay = false;
    }

    private void calculate_rects()
    {
        
    }

	// Update is called once per frame
	void Update () 
    {
	
	}
}
