/*
 * Mirrors one BuduiItem onto its own text and icons. Assigning buduiItem moves the onDisplay
 * subscription from the previous item to the new one, so only the current item refreshes this
 * copy. refesh then copies each field from the item's own UI objects.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuduiItem_display : MonoBehaviour
{
    BuduiItem _buduiItem;
    public UIControle mainUIControle;
    public Text jiangling_txt;
    public Text level_txt;
    public Text exp_txt;
    public Text star_txt;
    public Text bing_txt;

    public Text attack_txt;
    public Text defend_txt;
    public Text weapon_txt;
    public Text shield_txt;
    public GameObject faileBG;
    public GameObject gong;
    public GameObject fang;
    public Image logo_bingzhong;
    public GameObject effect_statr5;
    public BuduiItem buduiItem
    {
        get
        {
            return _buduiItem;
        }

        set
        {
            if (_buduiItem)
            {
                _buduiItem.onDisplay.RemoveListener(refesh);
            }
            _buduiItem = value;
            // The copy stays hidden for null and for InitJundui_player's buduiItem_die. Only a
            // shown copy subscribes, so neither of those two ever drives it.
            gameObject.SetActive(_buduiItem != null && _buduiItem != FindObjectOfType<InitJundui_player>().buduiItem_die);
            if (gameObject.activeSelf)
            {
                value.onDisplay.AddListener(refesh);
                refesh();
            }
        }
    }

    // Use this for initialization
    void Start()
    {

    }

    public string updateString = "battle";
    void refesh()
    {
        if (!gameObject.activeSelf) return;
        if (_buduiItem == null) return;
        // Values are read from the item's Text objects, not from its properties, so the copy shows
        // whatever the item last wrote.
        jiangling_txt.text = buduiItem.jiangling_txt.text;
        level_txt.text = buduiItem.level_txt.text;
        exp_txt.text = buduiItem.exp_txt.text;
        star_txt.text = buduiItem.star_txt.text;
        bing_txt.text = buduiItem.bing_txt.text;

        attack_txt.text = buduiItem.attack_txt.text;
        defend_txt.text = buduiItem.defend_txt.text;
        weapon_txt.text = buduiItem.weapon.attack_txt.text;
        shield_txt.text = buduiItem.shield.defend_txt.text;
        faileBG.gameObject.SetActive(buduiItem.failBG.activeSelf);
        gong.gameObject.SetActive(buduiItem.gongFang.gong_go.activeSelf);
        fang.gameObject.SetActive(buduiItem.gongFang.fang_go.activeSelf);
        logo_bingzhong.sprite = buduiItem.logo_bingzhong.sprite;
        effect_statr5.gameObject.SetActive(buduiItem.effect_start5.activeSelf);
    }
    // Update is called once per frame
    void Update()
    {

    }
}
