/*
 * Keeps a shared clock that refreshes every second, either from the local system time when
 * debugMode is set or from a web time service. The first successful update fires onInited, and
 * every success fires onTimer. Static helpers store a DateTime in PlayerPrefs and read it back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.Events;

public class NetWorkTime : MonoBehaviour {
    public UnityEvent onInited;
    public UnityEvent onTimer;

    [HideInInspector]
    public DateTime time = new DateTime(1970, 1, 1);

    public bool debugMode;
    public double adjust_hour = 0;
    public string url = "http://www.hko.gov.hk/cgi-bin/gts/time5a.pr?a=1";

    public static DateTime T1970 { get { return new DateTime(1970, 1, 1); } }

    public static DateTime now {
        // Looks up the first NetWorkTime in the scene on every read and returns its time.
        get { return GameObject.FindObjectOfType<NetWorkTime>().time; }
    }

    public bool isinited { get { return time != new DateTime(1970, 1, 1); } }
    // Start is called before the first frame update
    void Start() {

        if (debugMode) {
            print("NetWorkTime GetLocalTime");
            // CallWithDelayEver calls at once and then every second, so each tick starts a fresh
            // request coroutine that runs separately from the others.
            StartCoroutine(SetTimeOut.CallWithDelayEver(1f, () => {
                StartCoroutine(GetLocalTime());
            }));
        } else {
            print("NetWorkTime netTime");
            StartCoroutine(SetTimeOut.CallWithDelayEver(1f, () => {
                StartCoroutine(GetTime());
            }));
        }
    }

    // Update is called once per frame
    void Update() {

    }

    IEnumerator GetLocalTime() {
        bool init = false;
        if (!isinited) {
            init = true;
        }
        time = DateTime.Now;
        if (init) {
            onInited.Invoke();
        }
        onTimer.Invoke();
        yield return null;
    }


    /// <summary>
    /// 通过访问网络授时服务来获取
    /// </summary>
    /// <returns></returns>
    IEnumerator GetTime() {
        UnityWebRequest webRequest = UnityWebRequest.Get(url);
        yield return webRequest.SendWebRequest();
        // On an error the last good time is kept and no event fires.
        if (webRequest.isHttpError || webRequest.isNetworkError) {
            Debug.Log(webRequest.error);
        } else {
            bool init = false;
            if (!isinited) {
                init = true;
            }
            // Drops the first two characters of the reply and reads the rest as milliseconds since
            // 1970, in UTC.
            string timestamps = webRequest.downloadHandler.text.Substring(2);
            DateTime dt = new DateTime(1970, 1, 1);//起始时间：1970年1月1日0时0分0秒
            time = dt.AddMilliseconds(Convert.ToDouble(timestamps));//加上毫秒数，得到世界UTC时间
            // adjust_hour shifts the UTC time into the wanted time zone. For example, 8 gives
            // UTC+8.
            time = time.AddHours(adjust_hour);//加上时区偏移的小时数
            if (init) {
                onInited.Invoke();
            }
            onTimer.Invoke();
        }
        webRequest.Dispose();
    }

    public static void saveTime(string key, DateTime time) {
        // ToBinary keeps the DateTime kind along with the ticks, and the value is stored as a
        // decimal string.
        PlayerPrefs.SetString(key, time.ToBinary().ToString());
    }
    public static DateTime getTime(string key, DateTime defaultValue) {
        string str = PlayerPrefs.GetString(key, string.Empty);
        // A missing key comes back as an empty string, and then defaultValue is returned.
        if (!string.IsNullOrEmpty(str)) {
            return DateTime.FromBinary(Convert.ToInt64(str));
        }

        return defaultValue;
    }
}
