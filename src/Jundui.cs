/*
 * Holds one army for battle: a zhujiang and twelve BuduiItem slots, three for each of four troop
 * types. A slot counts as filled while its GameObject is active and as fighting while isalive.
 * addBudui fills the first inactive slot of the general's type. attack runs as a coroutine in
 * which each troop group of this army strikes the defender; if the defender still has living
 * units, its own attack is then started against this army. The two sides alternate this way until
 * a defender has no living units, at which point BattleControl.battleEnd receives the side that
 * attacked last.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class Jundui : MonoBehaviour {
    public BuduiItem zhujiang;

    public BuduiItem qibing_1;
    public BuduiItem qibing_2;
    public BuduiItem qibing_3;

    public BuduiItem daodunbing_1;
    public BuduiItem daodunbing_2;
    public BuduiItem daodunbing_3;

    public BuduiItem qiangbing_1;
    public BuduiItem qiangbing_2;
    public BuduiItem qiangbing_3;

    public BuduiItem gongbing_1;
    public BuduiItem gongbing_2;
    public BuduiItem gongbing_3;

    /// <summary>
    /// Sum of level over the slots whose GameObject is active; total_level computes the same sum.
    /// </summary>
    public int junGong {
        get {
            int j = 0;
            foreach (BuduiItem item in GetActiveBuduiItems()) {
                j += item.level;
            }
            return j;
        }
    }

    /// <summary>
    /// 练兵经验
    /// </summary>
    public int attack_exp = 0;
    /// <summary>
    /// Each of these lists is created anew on every read and holds all three slots, filled or not.
    /// </summary>
    public List<BuduiItem> qibings {
        get {
            List<BuduiItem> list = new List<BuduiItem>();
            list.Add(qibing_1);
            list.Add(qibing_2);
            list.Add(qibing_3);
            return list;
        }
    }
    public List<BuduiItem> daodunbings {
        get {
            List<BuduiItem> list = new List<BuduiItem>();
            list.Add(daodunbing_1);
            list.Add(daodunbing_2);
            list.Add(daodunbing_3);
            return list;
        }
    }
    public List<BuduiItem> qiangbings {
        get {
            List<BuduiItem> list = new List<BuduiItem>();
            list.Add(qiangbing_1);
            list.Add(qiangbing_2);
            list.Add(qiangbing_3);
            return list;
        }
    }
    public List<BuduiItem> gongbings {
        get {
            List<BuduiItem> list = new List<BuduiItem>();
            list.Add(gongbing_1);
            list.Add(gongbing_2);
            list.Add(gongbing_3);
            return list;
        }
    }

    /// <summary>
    /// Order is qibing, daodunbing, qiangbing, gongbing, three each, which is the same group order
    /// that buduis and the attack use.
    /// </summary>
    public List<BuduiItem> allbings {
        get {
            List<BuduiItem> list = new List<BuduiItem>();
            list.Add(qibing_1);
            list.Add(qibing_2);
            list.Add(qibing_3);

            list.Add(daodunbing_1);
            list.Add(daodunbing_2);
            list.Add(daodunbing_3);

            list.Add(qiangbing_1);
            list.Add(qiangbing_2);
            list.Add(qiangbing_3);

            list.Add(gongbing_1);
            list.Add(gongbing_2);
            list.Add(gongbing_3);
            return list;
        }
    }
    /// <summary>
    /// Index is bingzhong minus 1, so bingzhong 1 gives qibings and 4 gives gongbings.
    /// </summary>
    public List<BuduiItem>[] buduis {
        get {
            return new List<BuduiItem>[] { qibings, daodunbings, qiangbings, gongbings };
        }
    }
    public int total_level {
        get {
            int c = 0;
            foreach (BuduiItem item in GetActiveBuduiItems()) {
                c += item.level;
            }
            return c;
        }
    }
    void Start() {

    }
    /// <summary>
    /// Returns null when BattleControl already has this general or when all three slots of its type
    /// are active; otherwise the free slot is initialised and returned.
    /// </summary>
    public BuduiItem addBudui(int jianglingIndex, int jianglingLevel, int jianglingExp, int jianglingBing) {
        if (FindObjectOfType<BattleControl>().isExist(jianglingIndex)) {//该将领存在
            return null;
        }
        BuduiItem buduiItem = emptyOf(jianglingIndex);//空的部队
        if (buduiItem == null) {
            return buduiItem;
        }
        buduiItem.init(jianglingIndex, jianglingLevel, jianglingExp, jianglingBing);
        return buduiItem;
    }
    /// <summary>
    /// 返回一个空的部队
    /// </summary>
    /// <param name="jianglingIndex"></param>
    /// <returns></returns>
    BuduiItem emptyOf(int jianglingIndex) {
        // An inactive GameObject marks a free slot, and the first one in the type's list is used.
        int bing = BuduiItem.bingzhongOfIndex(jianglingIndex);
        List<BuduiItem> list = buduis[bing - 1];
        foreach (BuduiItem item in list) {
            if (item.gameObject.activeSelf == false) {
                return item;
            }
        }
        return null;

    }
    /// <summary>
    /// Keeps living units only, while GetActiveBuduiItems below filters on the GameObject being
    /// active.
    /// </summary>
    public List<BuduiItem> GetBuduiItems() {
        List<BuduiItem> list = new List<BuduiItem>();
        foreach (BuduiItem item in allbings) {
            if (item.isalive) {
                list.Add(item);
            }
        }
        return list;
    }
    public List<BuduiItem> GetActiveBuduiItems() {
        List<BuduiItem> list = new List<BuduiItem>();
        foreach (BuduiItem item in allbings) {
            if (item.gameObject.activeSelf) {
                list.Add(item);
            }
        }
        return list;
    }
    /// <summary>
    /// Checks active slots, whether their units are alive or not.
    /// </summary>
    public bool isExist(int jianglingIndex) {
        return GetActiveBuduiItems().Exists(item => item.jiangling_index == jianglingIndex);
    }

    /// <summary>
    /// 清空
    /// </summary>
    public void clear() {
        // Every slot, filled or not, is initialised again with zeros.
        foreach (BuduiItem item in allbings) {
            item.init(0, 0, 0, 0);
        }
    }

    /// <summary>
    /// Picks the defender: the first living unit of the attacker's own type, else the first living
    /// unit in qibing, daodunbing, qiangbing, gongbing order, else null. For example, a gongbing
    /// attacker facing an army whose gongbings are all dead hits that army's first living qibing.
    /// </summary>
    BuduiItem findyingzhangBuduiItemBy(BuduiItem attackFang) {
        foreach (BuduiItem item in buduis[attackFang.bingzhong - 1]) {
            if (item.isalive) {
                return item;
            }
        }
        foreach (List<BuduiItem> items in buduis) {
            foreach (BuduiItem item in items) {
                if (item.isalive) {
                    return item;
                }
            }
        }
        return null;
    }
    public IEnumerator attack(Jundui difang) {

        yield return new WaitForSeconds(2f);
        // Groups act in buduis order. The first loop posts one line naming the first living
        // attacker of the group that finds a target, then waits a second.
        foreach (List<BuduiItem> items in buduis) {
            foreach (BuduiItem attackFang in items) {
                if (attackFang.isalive) {
                    BuduiItem bdi = difang.findyingzhangBuduiItemBy(attackFang);
                    if (bdi != null) {
                        string attackChengfa = string.Format("{0}的{1}向{2}的{3}发起了攻击！", zhujiang.jiangling_txt.text, attackFang.bingzhong_name, difang.zhujiang.jiangling_txt.text, bdi.bingzhong_name);
                        FindObjectOfType<TextControl>().addContent(attackChengfa);
                        yield return new WaitForSeconds(1f);
                        break;
                    }
                }
            }
            // Every living attacker of the group then strikes its own chosen target and adds the
            // returned value to attack_exp. Once no target remains, the group stops, and each
            // later group stops at its first living attacker for the same reason.
            foreach (BuduiItem attackFang in items) {
                if (attackFang.isalive) {
                    BuduiItem byattackFang = difang.findyingzhangBuduiItemBy(attackFang);
                    if (byattackFang == null) {
                        break;
                    }
                    attack_exp += attackFang.attacking(byattackFang);
                    yield return new WaitForSeconds(1f);
                    // The gongFang state of both sides is reset only after the one-second pause.
                    attackFang.gongFang.state = 0;
                    byattackFang.gongFang.state = 0;
                }
            }
        }
        // The counterattack runs as a coroutine started on this component, with the roles swapped.
        if (difang.GetBuduiItems().Count > 0) {
            StartCoroutine(difang.attack(this));
        }
        else {
            FindObjectOfType<BattleControl>().battleEnd(this);
        }
    }
    /// <summary>
    /// 整兵
    /// </summary>
    public void zhengbing() {
        // Assigns int.MaxValue to bing of every active slot, alive or not.
        foreach (BuduiItem item in GetActiveBuduiItems()) {
            item.bing = int.MaxValue;
        }
    }
    void Update() {

    }
}
