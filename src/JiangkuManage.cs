/*
 * Tracks the four lists of owned generals, one per troop type, which live as child items under
 * four content objects and are read from those children on every access. A troop type number from
 * 1 to 4 picks ku_qibings, ku_daodunbings, ku_qiangbings or ku_gongbings, in that order, through
 * bingsof, chuzhanof and initJiankuof. addJiangku finds an item through getJiangku or has the
 * matching InitJianku create it, then adds stars to it. onReady is raised once all four InitJianku
 * report ready.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
public class JiangkuManage : MonoBehaviour {
    //库
    public GameObject ku_gongbings_content;
    public GameObject ku_qiangbings_content;
    public GameObject ku_daodunbings_content;
    public GameObject ku_qibings_content;
    public InitJianku initJianku_gongbings;
    public InitJianku initJianku_qiangbings;
    public InitJianku initJianku_daodunbings;
    public InitJianku initJianku_qibings;
    public UnityEvent onReady;
    /// <summary>
    /// Read from the content object's children on each access rather than cached, so the list
    /// always follows the current hierarchy.
    /// </summary>
    public List<Jiangku_buduiItem> ku_gongbings {
        get {
            return YP.getChilds<Jiangku_buduiItem>(ku_gongbings_content);
        }
    }
    /// <summary>
    /// Counts the items whose saved ischuzhan flag is set; the item setter refuses to send out
    /// another of a type once this count is above 2.
    /// </summary>
    public int ku_gongbings_chuzhan {
        get {
            int c = 0;
            foreach (Jiangku_buduiItem i in ku_gongbings) {
                c += i.ischuzhan ? 1 : 0;
            }
            return c;
        }
    }
    public List<Jiangku_buduiItem> ku_qiangbings {
        get {
            return YP.getChilds<Jiangku_buduiItem>(ku_qiangbings_content);
        }
    }
    public int ku_qiangbings_chuzhan {
        get {
            int c = 0;
            foreach (Jiangku_buduiItem i in ku_qiangbings) {
                c += i.ischuzhan ? 1 : 0;
            }
            return c;
        }
    }
    public List<Jiangku_buduiItem> ku_daodunbings {
        get {
            return YP.getChilds<Jiangku_buduiItem>(ku_daodunbings_content);
        }
    }
    public int ku_daodunbings_chuzhan {
        get {
            int c = 0;
            foreach (Jiangku_buduiItem i in ku_daodunbings) {
                c += i.ischuzhan ? 1 : 0;
            }
            return c;
        }
    }
    public List<Jiangku_buduiItem> ku_qibings {
        get {
            return YP.getChilds<Jiangku_buduiItem>(ku_qibings_content);
        }
    }
    public int ku_qibings_chuzhan {
        get {
            int c = 0;
            foreach (Jiangku_buduiItem i in ku_qibings) {
                c += i.ischuzhan ? 1 : 0;
            }
            return c;
        }
    }
    /// <summary>
    /// bz is 1-based: 1 gives ku_qibings and 4 gives ku_gongbings. All four lists are built before
    /// indexing, and a bz outside 1 to 4 throws IndexOutOfRangeException.
    /// </summary>
    public List<Jiangku_buduiItem> bingsof(int bz) {
        return new List<Jiangku_buduiItem>[] { ku_qibings, ku_daodunbings, ku_qiangbings, ku_gongbings }[bz - 1];
    }
    /// <summary>
    /// Same 1-to-4 order as bingsof; all four counts are computed on every call.
    /// </summary>
    public int chuzhanof(int bz) {
        return new int[] { ku_qibings_chuzhan, ku_daodunbings_chuzhan, ku_qiangbings_chuzhan, ku_gongbings_chuzhan }[bz - 1];
    }
    public InitJianku initJiankuof(int bz) {
        return new InitJianku[] { initJianku_qibings, initJianku_daodunbings, initJianku_qiangbings, initJianku_gongbings }[bz - 1];
    }
    public Jiangku_buduiItem getJiangku(int ji) {
        //兵种
        int bz = BuduiItem.bingzhongOfIndex(ji);
        foreach (Jiangku_buduiItem item in bingsof(bz)) {
            if (item.buduiItem.jiangling_index == ji) {
                return item;
            }
        }
        return null;
    }

    public Jiangku_buduiItem addJiangku(int ji, int starLevel, int starNum) {
        Jiangku_buduiItem item = getJiangku(ji);
        // A missing general is created by the InitJianku of its own troop type.
        if (item == null) {//如果没有
            item = initJiankuof(BuduiItem.bingzhongOfIndex(ji)).initjiangku(ji);
        }
        // Stars are added to new and existing items alike, and the upgrade button is then enabled
        // only if StarData now allows an upgrade.
        item.starData.addStar(starLevel, starNum);
        item.upgrade_btn.interactable = item.starData.isCanUpgrade;
        return item;
    }
    /// <summary>
    /// Set to true by Jiangku_buduiItem each time an item's saved ischuzhan flag is written.
    /// </summary>
    [HideInInspector]
    public bool isdirty = true;
    /// <summary>
    /// Items are sent out list by list, and each setter call still applies the limit per type, so
    /// items past the third of a type are refused with a message. InitJundui_player.init runs after
    /// all four lists.
    /// </summary>
    public void setChuzhan() {
        foreach (Jiangku_buduiItem item in ku_gongbings) {
            item.ischuzhan = true;
        }
        foreach (Jiangku_buduiItem item in ku_qiangbings) {
            item.ischuzhan = true;
        }
        foreach (Jiangku_buduiItem item in ku_daodunbings) {
            item.ischuzhan = true;
        }
        foreach (Jiangku_buduiItem item in ku_qibings) {
            item.ischuzhan = true;
        }
        FindObjectOfType<InitJundui_player>().init();
    }

    void Start() {
        UIControle uIc = FindObjectOfType<Canvas>().GetComponent<UIControle>();
        // When the canvas switches to the jiangkuManage screen, this object's own UIControle opens
        // the ku_gongbings tab; both the Canvas and this GameObject must carry a UIControle.
        uIc.onSwitchUI.AddListener(() => {
            if (uIc.currentUI.name == "jiangkuManage") {
                GetComponent<UIControle>().setCurrentUIByName("ku_gongbings");
            }
        });
    }
    public void ready_initJianku() {
        // Raises onReady only when every InitJianku is ready, and raises it again on any later
        // call while all four stay ready.
        if (initJianku_daodunbings.isready && initJianku_gongbings.isready && initJianku_qibings.isready && initJianku_qiangbings.isready) {
            onReady.Invoke();
        }
    }
    void Update() {

    }
}
