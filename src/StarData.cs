/*
 * Keeps a count of units at each star level from 3 to 10 in PlayerPrefs, under keys built from
 * this object's full hierarchy path plus "star_N". Each count's setter clamps the value to zero or
 * more, saves it, and updates the matching Text, which is shown only while the count is positive.
 * addStar routes a level to its property, while total, isCanUpgrade and maxStar read the saved
 * counts back. totalByindex rebuilds the same keys from a troop index, so it can total the counts
 * of a StarData object it never touches.
 */
using UnityEngine;
using UnityEngine.UI;
using Excel;

public class StarData : MonoBehaviour
{
    /// <summary>
    /// The key holds the whole hierarchy path, so two objects with the same name under different
    /// parents keep separate counts. Renaming or moving the object changes the key, and the counts
    /// saved under the old path are no longer read.
    /// </summary>
    string key { get => "StarData" + YP.getGameObjectPath(transform); }

    public static int totalByindex(int ji)
    {
        string[] gongbings = new string[] { "ku_qibings", "ku_daodunbings", "ku_qiangbings", "ku_gongbings" };

        // bingzhongOfIndex must return 1 to 4, because it is used as a 1-based index into the four
        // container names. For example, 2 selects "ku_daodunbings".
        string bingpath = gongbings[BuduiItem.bingzhongOfIndex(ji) - 1];
        // ji is 1-based, so the row is datas[ji - 1]. Its col_1 and col_2 are joined with "_" to
        // form the name of the child object that holds that troop's counts.
        string junti = $"{Excel.sheet0.instanse.datas[ji - 1].col_1}_{Excel.sheet0.instanse.datas[ji - 1].col_2}";
        // This must match the key property of the StarData named "numbers" at that path:
        // "StarData" followed by a hierarchy path whose root object is named "root".
        string useKey = $"StarDataroot/Canvas/jiangkuManage/{bingpath}/Viewport/Content/{junti}/numbers" ;
        // Only levels 3 through 9 are summed, the same range as the total property.
        int num = PlayerPrefs.GetInt(useKey + "star_3", 0)
               + PlayerPrefs.GetInt(useKey + "star_4", 0)
               + PlayerPrefs.GetInt(useKey + "star_5", 0)
               + PlayerPrefs.GetInt(useKey + "star_6", 0)
               + PlayerPrefs.GetInt(useKey + "star_7", 0)
               + PlayerPrefs.GetInt(useKey + "star_8", 0)
               + PlayerPrefs.GetInt(useKey + "star_9", 0);
        return num;
    }

    /// <summary>
    /// Because the value is clamped before saving, adding a negative amount stops at zero instead
    /// of storing a negative count.
    /// </summary>
    public int star_3 { get => PlayerPrefs.GetInt(key + "star_3", 0); set { value = Mathf.Max(0, value); PlayerPrefs.SetInt(key + "star_3", value); star_3_txt.text = $"星级:3 数量:{value}"; star_3_txt.gameObject.SetActive(value > 0); } }
    public int star_4 { get => PlayerPrefs.GetInt(key + "star_4", 0); set { value = Mathf.Max(0, value); PlayerPrefs.SetInt(key + "star_4", value); star_4_txt.text = $"星级:4 数量:{value}"; star_4_txt.gameObject.SetActive(value > 0); } }
    public int star_5 { get => PlayerPrefs.GetInt(key + "star_5", 0); set { value = Mathf.Max(0, value); PlayerPrefs.SetInt(key + "star_5", value); star_5_txt.text = $"星级:5 数量:{value}"; star_5_txt.gameObject.SetActive(value > 0); } }
    public int star_6 { get => PlayerPrefs.GetInt(key + "star_6", 0); set { value = Mathf.Max(0, value); PlayerPrefs.SetInt(key + "star_6", value); star_6_txt.text = $"星级:6 数量:{value}"; star_6_txt.gameObject.SetActive(value > 0); } }
    public int star_7 { get => PlayerPrefs.GetInt(key + "star_7", 0); set { value = Mathf.Max(0, value); PlayerPrefs.SetInt(key + "star_7", value); star_7_txt.text = $"星级:7 数量:{value}"; star_7_txt.gameObject.SetActive(value > 0); } }
    public int star_8 { get => PlayerPrefs.GetInt(key + "star_8", 0); set { value = Mathf.Max(0, value); PlayerPrefs.SetInt(key + "star_8", value); star_8_txt.text = $"星级:8 数量:{value}"; star_8_txt.gameObject.SetActive(value > 0); } }
    public int star_9 { get => PlayerPrefs.GetInt(key + "star_9", 0); set { value = Mathf.Max(0, value); PlayerPrefs.SetInt(key + "star_9", value); star_9_txt.text = $"星级:9 数量:{value}"; star_9_txt.gameObject.SetActive(value > 0); } }
    public int star_10 { get => PlayerPrefs.GetInt(key + "star_10", 0); set { value = Mathf.Max(0, value); PlayerPrefs.SetInt(key + "star_10", value); star_10_txt.text = $"星级:10 数量:{value}"; star_10_txt.gameObject.SetActive(value > 0); } }
    /// <summary>
    /// True when any level from 3 to 9 holds at least 5 units. The level-10 count is not checked.
    /// </summary>
    public bool isCanUpgrade { get => star_3 > 4 || star_4 > 4 || star_5 > 4 || star_6 > 4 || star_7 > 4 || star_8 > 4 || star_9 > 4; }

    /// <summary>
    /// Any slevel outside 3 to 10 falls to the default case and changes nothing. A negative snum
    /// removes units, with the setter keeping the count at zero or more.
    /// </summary>
    public void addStar(int slevel, int snum)
    {
        switch (slevel)
        {
            case 3:
                star_3 += snum;
                break;
            case 4:
                star_4 += snum;
                break;
            case 5:
                star_5 += snum;
                break;
            case 6:
                star_6 += snum;
                break;
            case 7:
                star_7 += snum;
                break;
            case 8:
                star_8 += snum;
                break;
            case 9:
                star_9 += snum;
                break;
            case 10:
                star_10 += snum;
                break;

            default:
                break;
        }
    }

    public int total { get => star_3 + star_4 + star_5 + star_6 + star_7 + star_8 + star_9; }

    public int maxStar
    {
        get
        {
            // Scanning from 10 downward means the first positive count is the highest level held.
            // For example, with star_7 at 2 and levels 8 to 10 at zero, the result is 7. When no
            // count is positive, the result is 0.
            for (int i = 10; i >= 3; i--)
            {
                int n = starOf(i);
                if (n > 0)
                {
                    return i;
                }
            }
            return 0;
        }
    }

    public Text star_3_txt;
    public Text star_4_txt;
    public Text star_5_txt;
    public Text star_6_txt;
    public Text star_7_txt;
    public Text star_8_txt;
    public Text star_9_txt;
    public Text star_10_txt;


    /// <summary>
    /// Reads the same key as the star properties without touching any Text. An sn outside 3 to 10
    /// reads a key that nothing here writes, which yields 0.
    /// </summary>
    public int starOf(int sn)
    {
        return PlayerPrefs.GetInt(key + "star_" + sn.ToString(), 0);
    }

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
