/*
 * Drives one entry of the welfare panel. Each time the UI switches to FuliManage, the first digit
 * in this object's name picks which fuliItem_N routine rebuilds the entry; a name containing 4
 * runs fuliItem_4. The routines cover a monthly card, a campaign reward, an ad reward and three
 * paid draws from sheet0 rows. All of them are limited by clickTime, a per-object PlayerPrefs
 * counter that ondaycallback resets to 0. The ad reward is completed in onAdsReWard and
 * onloadRewardedVideo.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class FuliItem : MonoBehaviour
{
    public Text desc_txt, title_txt, jiangli_txt;
    public Button lingqu_btn;
    public bool taptap_visible = true;
    public ZhanYiManage zhanYiManage;
    public BuduiItem tmpbuduiItem;
    public ChoujiangPlane choujiangPlane;
    private string key => "FuliItem" + YP.getGameObjectPath(this.transform);
    /// <summary>
    /// Reads and rewrites the number after 白银 in jiangli_txt, so the reward shown is the reward
    /// paid.
    /// </summary>
    private int jiangli {
        get { return int.Parse(YP.get(jiangli_txt.text, "白银(\\d+)", 1)); }
        set
        {
            jiangli_txt.text = YP.set(jiangli_txt.text, @"白银\d+", 0, $"白银{value}");
        }
    }

    public DateTime YueKaTime
    {
        // Stored under one fixed key shared by every FuliItem. With nothing saved it is
        // 1970-01-01, which makes the card count as expired.
        get { return NetWorkTime.getTime("FuliItemYueKaTime", new DateTime(1970, 1, 1)); }
        set { NetWorkTime.saveTime("FuliItemYueKaTime", value); }
    }

    public int useYueKaDays
    {
        // Counts whole days since YueKaTime, truncated: 29.9 elapsed days give 29, so isYueKa
        // stays true until 30 full days have passed.
        get { return (int)FindObjectOfType<NetWorkTime>().time.Subtract(YueKaTime).TotalDays; }
    }
    public bool isYueKa
    {
        get { return  30-useYueKaDays > 0; }
    }
    public int clickTime
    {
        get { return PlayerPrefs.GetInt(key + "clickTime", 0); }
        set { PlayerPrefs.SetInt(key + "clickTime", value); }
    }

    // Start is called before the first frame update
    void Start()
    {
        var uiControl = FindObjectOfType<Canvas>().GetComponent<UIControle>();
        uiControl.onSwitchUI.AddListener(()=> {
            if(uiControl.currentUI.name == "FuliManage")
            {
                // Invoke looks the method up by name, so each object's name must contain the digit
                // of an existing fuliItem_N.
                Invoke($"fuliItem_{YP.get(this.name,@"\d",0)}",0);
            }
        });

        // On the taptap platform, taptap_visible decides whether this entry is shown at all.
        if (FindObjectOfType<PlatformSet>().type== playformType.taptap)
        {
            this.gameObject.SetActive(taptap_visible);
        }
    }
    /// <summary>
    /// 月卡
    /// </summary>
    void fuliItem_1()
    {
        desc_txt.text = string.Format("剩余天数:{0}/30天",Mathf.Max(0, 30- useYueKaDays));
        this.lingqu_btn.interactable = isYueKa && clickTime < 1;
        // Each routine runs again on every panel switch. Old listeners are removed before the new
        // one is added, so a single click cannot pay twice.
        this.lingqu_btn.onClick.RemoveAllListeners();
        this.lingqu_btn.onClick.AddListener(() =>
        {
            if (clickTime > 0) { FindObjectOfType<MSGManage>().show("月卡福利已发放完毕"); return; }
            clickTime++;
            this.lingqu_btn.interactable = false;
            FindObjectOfType<MainUIData>().baiyi += jiangli;
            FindObjectOfType<MSGManage>().show(string.Format("领取月卡福利 白银{0}",jiangli));
        });
    }

    /// <summary>
    /// 累计完成战役奖励白银
    /// </summary>
    void fuliItem_2()
    {
        desc_txt.text = string.Format("累计完成战役{0}个", FindObjectOfType<ZhanyiSet>().max_zhanyi);
        // The title is shown while the monthly card is active. The click checks the title rather
        // than isYueKa, so doubling follows the card state at the time the panel was opened.
        this.title_txt.gameObject.SetActive(isYueKa);
        // The reward is 10 per finished campaign plus 10: max_zhanyi 4 gives 50, or 100 when
        // doubled.
        jiangli = ( 10 * FindObjectOfType<ZhanyiSet>().max_zhanyi )+10;
        this.lingqu_btn.interactable = clickTime == 0;
        this.lingqu_btn.onClick.RemoveAllListeners();
        this.lingqu_btn.onClick.AddListener(() =>
        {
            if (clickTime > 0) { FindObjectOfType<MSGManage>().show("闯关福利已发放完毕"); return; }
            clickTime++;
            this.lingqu_btn.interactable = false;
            if (title_txt.gameObject.activeSelf)
            {
                FindObjectOfType<MainUIData>().baiyi += jiangli*2;
                FindObjectOfType<MSGManage>().show(string.Format("闯关福利+{0}白银", jiangli * 2));
            }
            else
            {
                FindObjectOfType<MainUIData>().baiyi += jiangli;
                FindObjectOfType<MSGManage>().show(string.Format("闯关福利+{0}白银", jiangli));
            }
        });

    }

    void fuliItem_3()
    {
        jiangli_txt.text = string.Format("剩余观看广告次数{0}/10", 10-clickTime);
        this.lingqu_btn.onClick.RemoveAllListeners();
        this.lingqu_btn.onClick.AddListener(() =>
        {
            if (clickTime >= 10) { FindObjectOfType<MSGManage>().show("广告福利已发放完毕");return; }
            // Only disables the button; the count and the silver are handled in onAdsReWard.
            this.lingqu_btn.interactable = false;
        });
    }

    void fuliItem_4()
    {       
        this.lingqu_btn.interactable = clickTime < 3;
        this.lingqu_btn.onClick.RemoveAllListeners();
        this.lingqu_btn.onClick.AddListener(() =>
        {
            // The price is the number before 元宝 in the title. The check happens before anything is
            // taken or counted.
            int jinqian = int.Parse(YP.get(title_txt.text, @"(\d+)元宝", 1));
            if (FindObjectOfType<MainUIData>().huangjin<jinqian)
            {
                FindObjectOfType<MSGManage>().show(string.Format("需要 元宝{0}", jinqian));
                return;
            }
            FindObjectOfType<MainUIData>().huangjin -= jinqian;

            // Draws one random sheet0 row with col_10 equal to 5 and adds it with count 1.
            // fuliItem_5 also requires col_5 above 95 and fuliItem_6 requires col_4 above 95;
            // otherwise the three routines are the same.
            var buduiDatas = Excel.sheet0.instanse.datas.FindAll(item => item.col_10 == 5);
            clickTime++;
            // Allows three purchases per cycle; the third purchase disables the button.
            lingqu_btn.interactable = clickTime < 3;
            var tmpbudui = YP.ramdonInList(buduiDatas);
            FindObjectOfType<JiangkuManage>().addJiangku(tmpbudui.col_1, tmpbudui.col_10, 1);
            choujiangPlane.gameObject.SetActive(true);
            choujiangPlane.clear();
            tmpbuduiItem.init(tmpbudui.col_1, 1, 0, int.MaxValue);
            choujiangPlane.addDisplay(tmpbuduiItem);
        });

        
    }

    void fuliItem_5()
    {
        this.lingqu_btn.interactable = clickTime < 3;
        this.lingqu_btn.onClick.RemoveAllListeners();
        this.lingqu_btn.onClick.AddListener(() =>
        {
            int jinqian = int.Parse(YP.get(title_txt.text, @"(\d+)元宝", 1));
            if (FindObjectOfType<MainUIData>().huangjin < jinqian)
            {
                FindObjectOfType<MSGManage>().show(string.Format("需要 元宝{0}", jinqian));
                return;
            }
            FindObjectOfType<MainUIData>().huangjin -= jinqian;
            var buduiDatas = Excel.sheet0.instanse.datas.FindAll(item => item.col_10 == 5&& item.col_5 >95);
            clickTime++;
            lingqu_btn.interactable = clickTime < 3;
            var tmpbudui = YP.ramdonInList(buduiDatas);
            FindObjectOfType<JiangkuManage>().addJiangku(tmpbudui.col_1, tmpbudui.col_10, 1);
            choujiangPlane.gameObject.SetActive(true);
            choujiangPlane.clear();
            tmpbuduiItem.init(tmpbudui.col_1, 1, 0, int.MaxValue);
            choujiangPlane.addDisplay(tmpbuduiItem);
        });


    }
    void fuliItem_6()
    {
        this.lingqu_btn.interactable = clickTime < 3;
        this.lingqu_btn.onClick.RemoveAllListeners();
        this.lingqu_btn.onClick.AddListener(() =>
        {
            int jinqian = int.Parse(YP.get(title_txt.text, @"(\d+)元宝", 1));
            if (FindObjectOfType<MainUIData>().huangjin < jinqian)
            {
                FindObjectOfType<MSGManage>().show(string.Format("需要 元宝{0}", jinqian));
                return;
            }
            FindObjectOfType<MainUIData>().huangjin -= jinqian;
            var buduiDatas = Excel.sheet0.instanse.datas.FindAll(item => item.col_10 == 5 && item.col_4 > 95);
            clickTime++;
            lingqu_btn.interactable = clickTime < 3;
            var tmpbudui = YP.ramdonInList(buduiDatas);
            FindObjectOfType<JiangkuManage>().addJiangku(tmpbudui.col_1, tmpbudui.col_10, 1);
            choujiangPlane.gameObject.SetActive(true);
            choujiangPlane.clear();
            tmpbuduiItem.init(tmpbudui.col_1, 1, 0, int.MaxValue);
            choujiangPlane.addDisplay(tmpbuduiItem);
        });


    }



    public void onAdsReWard()
    {
        clickTime++;
        jiangli_txt.text = string.Format("剩余观看广告次数{0}/10", 10 - clickTime);
        // This local shadows the jiangli property, so the silver amount is random and is not read
        // from jiangli_txt.
        int jiangli = YP.ramdon(1, 8);
        FindObjectOfType<MainUIData>().baiyi += jiangli;
        FindObjectOfType<MSGManage>().show(string.Format("广告福利+{0}白银", jiangli));
        this.lingqu_btn.interactable = false;
        // The delayed reload runs as a coroutine on MainUIData, so it does not depend on this
        // entry staying active. The button stays disabled until onloadRewardedVideo re-enables it.
        FindObjectOfType<MainUIData>().StartCoroutine(SetTimeOut.CallWithDelay(10, () => {
            FindObjectOfType<YPAds>().loadRewardedVideo();
        }));
    }

    public void onloadRewardedVideo()
    {
        // Re-enables the button only while fewer than 10 ads have been counted since the last
        // reset.
        this.lingqu_btn.interactable = 10 - clickTime > 0;
    }

    public void ondaycallback()
    {
        clickTime = 0;
    }

    // Update is called once per frame
    void Update()
    {

    }
}
