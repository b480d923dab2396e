/*
 * Shows one owned general in the generals list and persists whether it is sent out. The digits in
 * the GameObject name give the general's index, which is loaded into buduiItem, and the sent-out
 * flag is stored in PlayerPrefs under a key built from the object's hierarchy path. Button
 * handlers send the general out, withdraw it, or merge stars upward, and every UI switch reruns
 * the layout and the upgrade button check.
 */
using UnityEngine;
using UnityEngine.UI;
public class Jiangku_buduiItem : MonoBehaviour {
    public Image bg_in_img;
    public Image bg_out_img;
    public StarDisplay starDisplay;
    public BuduiItem buduiItem;
    public VerticalLayoutGroup materialVerticalLayoutGroup;
    public ContentSizeFitter materialContentSizeFitter;
    public Text ui_txt = null;
    public StarData starData = null;
    public Button upgrade_btn = null;
    public Button chuzhan_btn = null;
    public Button ciexia_btn = null;
    /// <summary>
    /// Built from the transform's path, so renaming or moving the object in the hierarchy makes it
    /// read a different saved flag.
    /// </summary>
    string key {
        get {
            return "Jiangku_buduiItem" + YP.getGameObjectPath(transform);
        }
    }
    /// <summary>
    /// Digits that YP.get takes from the GameObject name with the pattern \d+; int.Parse throws
    /// when they do not form a number.
    /// </summary>
    int index {
        get {
            return int.Parse(YP.get(name, @"\d+"));
        }
    }
    public bool ischuzhan {
        get {
            return PlayerPrefs.GetInt(key + "ischuzhan", 0) > 0;
        }
        set {
            // Three cases. Sending out an item that is in, while its type already has three or
            // more out (a count above 2), shows a message and saves nothing. Sending out an item
            // that is already out only redraws the buttons and backgrounds. Anything else is
            // saved, redrawn and marks JiangkuManage dirty.
            if (value == true) {
                if (ischuzhan == false) {
                    if (FindObjectOfType<JiangkuManage>().chuzhanof(buduiItem.bingzhong) > 2) {
                        FindObjectOfType<MSGManage>().show(string.Format("{0} 出征部队已满", buduiItem.bingzhong_name));
                        return;
                    }
                }
                else {
                    chuzhan_btn.gameObject.SetActive(!value);
                    ciexia_btn.gameObject.SetActive(value);
                    bg_out_img.gameObject.SetActive(value);
                    bg_in_img.gameObject.SetActive(!value);
                    return;
                }
            }
            PlayerPrefs.SetInt(key + "ischuzhan", value ? 1 : 0);
            chuzhan_btn.gameObject.SetActive(!value);
            ciexia_btn.gameObject.SetActive(value);
            FindObjectOfType<JiangkuManage>().isdirty = true;
            bg_out_img.gameObject.SetActive(value);
            bg_in_img.gameObject.SetActive(!value);
        }
    }
    public int star {
        get {
            return buduiItem.star;
        }
        set {
            buduiItem.star = value;
            starDisplay.buduiItem = buduiItem;
        }
    }
    void Start() {
        materialContentSizeFitter.SetLayoutVertical();
        materialVerticalLayoutGroup.SetLayoutVertical();
        UnityEngine.Events.UnityAction uiAct = () => {
            materialContentSizeFitter.verticalFit = ContentSizeFitter.FitMode.PreferredSize;
            materialContentSizeFitter.horizontalFit = ContentSizeFitter.FitMode.PreferredSize;
            materialContentSizeFitter.SetLayoutVertical();
            materialVerticalLayoutGroup.SetLayoutVertical();
            materialVerticalLayoutGroup.childAlignment = TextAnchor.MiddleCenter;
            upgrade_btn.interactable = starData.isCanUpgrade;
        };
        FindObjectOfType<Canvas>().GetComponent<UIControle>().onSwitchUI.AddListener(uiAct);
        FindObjectOfType<JiangkuManage>().GetComponent<UIControle>().onSwitchUI.AddListener(uiAct);
        // jiangling_index is set from the name before load() is called, so load() runs with this
        // item's index.
        buduiItem.jiangling_index = index;
        buduiItem.load();
        // The format order takes col_8 before col_7, matching 魅 before 统 in the label.
        ui_txt.text = string.Format("武{0}智{1}政{2}魅{3}统{4}", buduiItem.jiangling_rowdata.col_4, buduiItem.jiangling_rowdata.col_5, buduiItem.jiangling_rowdata.col_6, buduiItem.jiangling_rowdata.col_8, buduiItem.jiangling_rowdata.col_7);
        // Assigning each star count to itself passes the stored values back through StarData, as
        // the self-assignments at the end of Start do for this class.
        starData.star_3 = starData.star_3;
        starData.star_4 = starData.star_4;
        starData.star_5 = starData.star_5;
        starData.star_6 = starData.star_6;
        starData.star_7 = starData.star_7;
        starData.star_8 = starData.star_8;
        starData.star_9 = starData.star_9;
        starData.star_10 = starData.star_10;
        upgrade_btn.onClick.AddListener(() => {
            // Levels are merged upward, five stars into one of the next level. For example, 12
            // stars at level 3 become 2, adding 2 at level 4; if level 4 already had 3, its 5 then
            // merge into level 5 on the next pass, because the loop climbs.
            for (int i = buduiItem.minStar; i < buduiItem.maxStar; i++) {
                while (starData.starOf(i) >= 5) {
                    starData.addStar(i, -5);
                    starData.addStar(i + 1, 1);
                }
            }

            buduiItem.star = starData.maxStar;
            star = star;
            upgrade_btn.interactable = starData.isCanUpgrade;
        });
        chuzhan_btn.onClick.AddListener(() => {
            ischuzhan = true;
        });
        ciexia_btn.onClick.AddListener(() => {
            ischuzhan = false;
        });
        // For a saved true this takes the already-out branch and only redraws; for a saved false
        // it writes 0 and marks JiangkuManage dirty.
        ischuzhan = ischuzhan;
        star = star;
    }
    void Update() {

    }
}
