using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// 自动缩放调整脚本
/// </summary>
public class AutoScale: MonoBehaviour
{
    //目标分辨率
    public float gameWidth = 960f, gameHeight = 640f;
    public bool canScaleX = false, canScaleY = false;
    //当前分辨率比
    private float swsh, gwgh;
    public static string red_1 = "<color=#fac8cf>";
    public static string red_2 = "<color=#f98c9b>";
    public static string red_3 = "<color=#fa455e>";

    public static string blue_1 = "<color=#cacdfb>";
    public static string blue_2 = "<color=#8089f6>";
    public static string blue_3 = "<color=#4551fa>";

    public static string green_1 = "<color=#cafbd1>";
    public static string green_2 = "<color=#84fa95>";
    public static string green_3 = "<color=#39f954>";

    public static string yellow_1 = "<color=#f9f5bc>";
    public static string yellow_2 = "<color=#f7f07d>";
    public static string yellow_3 = "<color=#f9ee39>";
    public static string colorEnd = "</color>";

    /// <summary>
    /// On a Windows desktop player the window is forced to the target resolution. That change
    /// applies at the end of the frame, so the screen ratio is taken from the target size there.
    /// </summary>
    void Start()
    {
        if (Application.platform == RuntimePlatform.WindowsPlayer)
        {
            Screen.SetResolution((int)gameWidth, (int)gameHeight, false);
        }
        // Ratios are read once at start, so a later window resize does not change the scale.
        swsh = Application.platform == RuntimePlatform.WindowsPlayer ? gameWidth / gameHeight : Screen.width * 1.0f / Screen.height;
        gwgh = gameWidth * 1.0f / gameHeight;
    }

    // Update is called once per frame
    void Update()
    {
        float curScaleY = transform.localScale.y;

        //自动调整
        if (canScaleX)
        {			
			// Scale factor is screen aspect over target aspect, e.g. 1920x1080 against 960x640
			// gives 1.778 / 1.5 = 1.185.
			transform.localScale = new Vector3(swsh / gwgh, curScaleY, 1);				
        }

        // When both flags are set, Y is written last, and X keeps the value set just above.
        if (canScaleY)
        {
			transform.localScale = new Vector3(transform.localScale.x, swsh / gwgh, 1);				
        }
    }

    public void printScreen()
    {
        GameObject.Find("DebugText").GetComponent<Text>().text = string.Format("width:{0},height:{1}",Screen.width,Screen.height);
        print(GameObject.Find("DebugText").GetComponent<Text>().text);
    }
}
