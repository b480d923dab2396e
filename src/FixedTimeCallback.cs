/*
 * Invokes oncallback at most once per calendar day of network time, on the first timer tick at or
 * after the configured hour. The fired flag and the last fire time are kept in PlayerPrefs under a
 * key built from this object's hierarchy path, so each instance keeps its own record.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class FixedTimeCallback : MonoBehaviour
{
    private string key => "FixedTimeCallback"+YP.getGameObjectPath(this.transform);
    public int hour;
    public UnityEvent oncallback;
    private bool isoncallbacked { get { return PlayerPrefs.GetInt(key + "isoncallbacked", 1) > 0; } set { PlayerPrefs.SetInt(key+"isoncallbacked",value?1:0); } }
    /// <summary>
    /// Compares the whole date, so the same day number in another month is another day.
    /// </summary>
    private bool isSameDay { get { return FindObjectOfType<NetWorkTime>().time.Date == NetWorkTime.getTime(key, NetWorkTime.T1970).Date; } }
    public bool debug;
    private void Start()
    {
        var times = FindObjectOfType<NetWorkTime>();

        times.onInited.AddListener(() =>
        {
            times.onTimer.AddListener(() =>
            {
                // A new day clears the flag. On a first run the saved time defaults to 1970, so
                // the default true flag is cleared here too.
                if (!isSameDay) { isoncallbacked = false; }
                if (FindObjectOfType<NetWorkTime>().time.Hour >= hour && !isoncallbacked)
                {
                    oncallback.Invoke();
                    isoncallbacked = true;
                    NetWorkTime.saveTime(key, FindObjectOfType<NetWorkTime>().time);
                }
            });
        });
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
