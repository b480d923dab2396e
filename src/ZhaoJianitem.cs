/*
 * Runs a recruitment screen where silver or a saved free flag pays for random draws from sheet0,
 * with the star odds read from a text label. A single draw rolls a star tier, picks a row of that
 * tier, records it through JiangkuManage and shows it in template slot 10. One instance pre-rolls
 * a ten-card batch into keyValues and fills slots 0 to 9; buying the batch reveals those slots and
 * records them.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ZhaoJianitem : MonoBehaviour {
    string key { get { return "ZhaoJianitem" + YP.getGameObjectPath(transform); } }
    public int maxstarLevel;
    public ChoujiangPlane choujiangPlane;
    public List<BuduiItem> buduiItem_tmps;
    /// <summary>
    /// Filters sheet0 to rows whose col_10 equals the requested star level and returns one from a
    /// random position in that subset; callers use its col_1 as the card id.
    /// </summary>
    public static Excel.sheet0_RowData ramdonJL(int starLevel)
    {
        List<Excel.sheet0_RowData> list = Excel.sheet0.instanse.datas.FindAll(item => item.col_10 == starLevel);
        int index = YP.ramdon(0, list.Count);
        return list[index];
    }
    public Text cost_txt;
    /// <summary>
    /// Parsed again from the label on every read, using the digits YP.get matches, so the check and
    /// the deduction both use whatever the label shows.
    /// </summary>
    public int cost
    {
        get
        {
            return int.Parse(YP.get(cost_txt.text,@"\d+"));
        }
    }
    public void choujiang_btn_nofree_handle()
    {
        MainUIData mainUIData = FindObjectOfType<MainUIData>();
        if (mainUIData.baiyi < cost)
        {
            FindObjectOfType<MSGManage>().show($"需要白银{cost}");
            return;
        }
        else
        {
            mainUIData.baiyi -= cost;
        }
        choujiangPlane.gameObject.SetActive(true);
        choujiangPlane.clear();
        // The roll is compared with cumulative thresholds: with odds of 70 and 25, a roll of 60
        // gives three stars, 80 gives four and 97 falls through to five. jili_star_5 is never
        // read, so five stars gets whatever the first two leave.
        int i = YP.ramdon(0, 100);
        if(i < jili_star_3)
        {
            var rowData = ramdonJL(3);
            FindObjectOfType<JiangkuManage>().addJiangku(rowData.col_1, rowData.col_10, 1);
            // Slot 10 lies past the ten slots that the batch pre-roll fills, so a single draw
            // leaves a prepared batch in place.
            buduiItem_tmps[10].init(rowData.col_1, 1);
            choujiangPlane.addDisplay(buduiItem_tmps[10]);
        }
        else if(i < jili_star_4 + jili_star_3)
        {
            var rowData = ramdonJL(4);
            FindObjectOfType<JiangkuManage>().addJiangku(rowData.col_1, rowData.col_10, 1);
            buduiItem_tmps[10].init(rowData.col_1, 1);
            choujiangPlane.addDisplay(buduiItem_tmps[10]);
        }
        else
        {
            var rowData = ramdonJL(5);
            FindObjectOfType<JiangkuManage>().addJiangku(rowData.col_1, rowData.col_10, 1);
            buduiItem_tmps[10].init(rowData.col_1, 1);
            choujiangPlane.addDisplay(buduiItem_tmps[10]);
        }
    }
    public Button free_btn;
    public Button nofree_btn;
    public Button chou10_btn;
    public void choujiang_btn_free_handle()
    {
        choujiangPlane.gameObject.SetActive(true);
        choujiangPlane.clear();

        // Clearing the flag saves it and swaps the free button for the paid one.
        isfree = false;
        int i = YP.ramdon(0, 100);
        if (i < jili_star_3)
        {
            var rowData = ramdonJL(3);
            FindObjectOfType<JiangkuManage>().addJiangku(rowData.col_1, rowData.col_10, 1);
            buduiItem_tmps[10].init(rowData.col_1, 1);
            choujiangPlane.addDisplay(buduiItem_tmps[10]);
        }
        else if (i< jili_star_4 + jili_star_3)
        {
            var rowData = ramdonJL(4);
            FindObjectOfType<JiangkuManage>().addJiangku(rowData.col_1, rowData.col_10, 1);
            buduiItem_tmps[10].init(rowData.col_1, 1);
            choujiangPlane.addDisplay(buduiItem_tmps[10]);
        }
        else
        {
            var rowData = ramdonJL(5);
            FindObjectOfType<JiangkuManage>().addJiangku(rowData.col_1, rowData.col_10, 1);
            buduiItem_tmps[10].init(rowData.col_1, 1);
            choujiangPlane.addDisplay(buduiItem_tmps[10]);
        }
    }
    /// <summary>
    /// Maps a card row id to the number of copies in the prepared batch, which keeps repeated cards
    /// in adjacent slots.
    /// </summary>
    private Dictionary<int,int> keyValues;//抽卡结果
    IEnumerator init_keyValues()
    {
        chou10_btn.gameObject.SetActive(false);
        keyValues = new Dictionary<int, int>();
        bool hasStar5 = false;
        System.Action chouyizhang = () =>
        {
            //抽一张
            int i = YP.ramdon(0, 100);
            int CardRowNumber;
            if (i < jili_star_3)
            {
                CardRowNumber = ramdonJL(3).col_1;
            }
            else if (i < jili_star_4 + jili_star_3)
            {
                CardRowNumber = ramdonJL(4).col_1;
            }
            else
            {
                hasStar5 = true;
                CardRowNumber = ramdonJL(5).col_1;
            }
            //如果存在
            if (keyValues.ContainsKey(CardRowNumber))
            {
                //则增加
                ++keyValues[CardRowNumber];
            }
            else
            {
                //否则加一条
                keyValues.Add(CardRowNumber, 1);
            }
        };
        for (int i = 0; i < 9; i++)
        {
            chouyizhang.Invoke();
        }
        // The batch holds ten cards: nine plain rolls, then a tenth that is rolled normally only
        // if a five-star already came up, and is otherwise a forced five-star.
        if(hasStar5)
        {
            chouyizhang.Invoke();
        }
        else
        {
            //最后一张保底五星;
            keyValues.Add(ramdonJL(5).col_1, 1);
        }
        // Each copy gets its own template slot in dictionary order; the 0.2 second pause spreads
        // the setup over time.
        int buduiItem_tmps_i = 0;
        foreach (KeyValuePair<int, int> item in keyValues)
        {
            int index = item.Key;
            int count = item.Value;
            for (int i = 0; i < count; i++)
            {
                buduiItem_tmps[buduiItem_tmps_i].init(index, 1);
                ++buduiItem_tmps_i;
                yield return new WaitForSeconds(0.2f);
            }
        }
        chou10_btn.gameObject.SetActive(true);
        yield return null;
    }
    public void choujiang_10_handle()
    {
        MainUIData mainUIData = FindObjectOfType<MainUIData>();
        if (mainUIData.baiyi < cost)
        {
            FindObjectOfType<MSGManage>().show($"需要白银{cost}");
            return;
        }
        else
        {
            mainUIData.baiyi -= cost;
            chou10_btn.gameObject.SetActive(false);
        }
        choujiangPlane.gameObject.SetActive(true);
        choujiangPlane.clear();
        StartCoroutine(_choujiang_10_handle());
    }
    /// <summary>
    /// Walks keyValues in the same order as init_keyValues, so buduiItem_tmps_i reaches the same
    /// prepared slots, and records each card as it appears.
    /// </summary>
    IEnumerator _choujiang_10_handle()
    {
        // Hiding OK until the last card shows keeps the next pre-roll, which OK starts, from
        // replacing keyValues during the reveal.
        choujiangPlane.Ok_btn.gameObject.SetActive(false);
        int buduiItem_tmps_i = 0;
        foreach (KeyValuePair<int, int> item in keyValues)
        {
            int index = item.Key;
            int count = item.Value;
            // Treats the card id as a one-based row number to get the card's star level for the
            // record.
            Excel.sheet0_RowData rowData = Excel.sheet0.instanse.datas[index - 1];
            for (int i = 0; i < count; i++)
            {
                choujiangPlane.addDisplay(buduiItem_tmps[buduiItem_tmps_i]);
                ++buduiItem_tmps_i;
                FindObjectOfType<JiangkuManage>().addJiangku(index, rowData.col_10, 1);
                yield return new WaitForSeconds(0.5f);
            }
        }
        choujiangPlane.Ok_btn.gameObject.SetActive(true);
        yield return null;
    }
    public bool isfree
    {
        get
        {
            // With no saved value the flag defaults to 1, so a first run starts with the free draw
            // available.
            return PlayerPrefs.GetInt(key + "isfree",1) > 0;
        }
        set
        {
            PlayerPrefs.SetInt(key + "isfree",value?1:0);
            free_btn.gameObject.SetActive(value);
            nofree_btn.gameObject.SetActive(!value);
        }
    }
    public int jili_star_3
    {
        get
        {
            return int.Parse(YP.get(content_txt.text,"★★★武将获得几率(\\d+)%",1));
        }
    }
    public int jili_star_4
    {
        get
        {
            return int.Parse(YP.get(content_txt.text, "★★★★武将获得几率(\\d+)%",1));
        }
    }
    public int jili_star_5
    {
        get
        {
            return int.Parse(YP.get(content_txt.text, "★★★★★武将获得几率(\\d+)%",1));
        }
    }
    public Text content_txt;
    public Image bg_img;
    public Sprite taptap_sprite;
    // Start is called before the first frame update
    void Start()
    {
        if(FindObjectOfType<PlatformSet>().type == playformType.taptap)
        {
            bg_img.sprite = taptap_sprite;
        }
        free_btn.onClick.AddListener(choujiang_btn_free_handle);
        nofree_btn.onClick.AddListener(choujiang_btn_nofree_handle);
        chou10_btn.onClick.AddListener(choujiang_10_handle);
        // Assigning the flag to itself runs the setter, so the visible button matches the saved
        // state.
        isfree = isfree;
        // Only the instance whose path contains this name runs the ten-draw batch: it prepares one
        // after a delay of 5 and another each time the result panel's OK button is pressed.
        if (key.Contains("zhaoJianitem (3)"))
        {
            StartCoroutine(SetTimeOut.CallWithDelay(5,()=> {
                StartCoroutine(init_keyValues());
            }));
            choujiangPlane.Ok_btn.onClick.AddListener(()=> {
                StartCoroutine(init_keyValues());
            });
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
