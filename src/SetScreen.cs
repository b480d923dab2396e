using UnityEngine;

public class SetScreen : MonoBehaviour
{
	public int _Txtwith=640;
	public int _Txtheight=960;

	// Use this for initialization
	void Start()
	{//屏幕分辨率的设置
		// Windowed, 640 by 960 by default; false means not fullscreen.
		Screen.SetResolution(_Txtwith,_Txtheight,false);
    }

	// Update is called once per frame
	void Update()
	{

	}
}
