/*
 * Grants a purchase's rewards. The amounts are parsed from the gift image's sprite name and the
 * silver text, added to MainUIData and announced through MSGManage. The month-card variant also
 * stores the current network time in its FuliItem. Once NetWorkTime signals it is ready, Start
 * disables the buy button while that card is active.
 */
using UnityEngine;
using UnityEngine.UI;
public class ChongZhiItem : MonoBehaviour
{
    public Image song_huangjin_img;

    public Text song_baiyin_txt;

    public Button cost_btn;
    public Image cost_btn_img;
    public FuliItem yueKanFuliItem;

    public int huangjin
    {
        get
        {
            return int.Parse(YP.get(song_huangjin_img.sprite.name, @"(\d+)元宝", 1));
        }
    }

    public int baiyin
    {
        get
        {
            return int.Parse(YP.get(song_baiyin_txt.text, @"白银(\d+)", 1));
        }
    }

    public int cost
    {
        get
        {
            return int.Parse(YP.get(song_huangjin_img.sprite.name, @"(\d+)元", 1));
        }
    }

    public void onpurchaseComplete_yueka()
    {
        FindObjectOfType<MainUIData>().huangjin += huangjin;
        FindObjectOfType<MSGManage>().show(string.Format("月卡办理成功，获得 {0}元宝", huangjin));
        yueKanFuliItem.YueKaTime = FindObjectOfType<NetWorkTime>().time;
    }

    public void onpurchaseComplete()
    {
        FindObjectOfType<MainUIData>().huangjin+= huangjin;
        FindObjectOfType<MainUIData>().baiyi += baiyin;
        FindObjectOfType<MSGManage>().show(string.Format("获得 {0}元宝  {1}白银",huangjin,baiyin));
    }

    void Start()
    {
        if (yueKanFuliItem != null)
        {
            FindObjectOfType<NetWorkTime>().onInited.AddListener(() => cost_btn.interactable =!yueKanFuliItem.isYueKa);
        }
    }

    void Update()
    {

    }
}
