/*
 * Runs the new-player setup screen. Buttons roll a random player name, random 内政 and 军事 values and
 * three random generals, and the OK button commits these choices to the main data, the general
 * store and the battle view. The two stats live only inside the text of neizheng_junshi_txt and
 * are read back by regex. Each general index setter keeps its name text and logo in step with the
 * stored index. Start registers every listener first and then clicks the three roll buttons once,
 * so the screen opens already filled in.
 */
using UnityEngine;
using UnityEngine.UI;

public class CreateRoleManage : MonoBehaviour
{
    public InputField playerNmae_txt;
    public Text jiangling_1_name_txt;
    public Text jiangling_2_name_txt;
    public Text jiangling_3_name_txt;
    public Image jiangling_1_logo_img;
    public Image jiangling_2_logo_img;
    public Image jiangling_3_logo_img;
    public Sprite[] logos;
    private int _jiangling_1_index = 0;
    private int _jiangling_2_index = 0;
    private int _jiangling_3_index = 0;
    public string playerName
    {
        get { return playerNmae_txt.text; }
        set { playerNmae_txt.text = value; }
    }
    /// <summary>
    /// Holds a 1-based row number into Excel.sheet0, read as row value - 1, so the value must be at
    /// least 1. Setting it also shows that row's col_2 and picks the logo at
    /// BuduiItem.bingzhongOfIndex(value) - 1. The other two index properties work the same way.
    /// </summary>
    private int jiangling_1_index
    {
        get { return _jiangling_1_index; }
        set
        {
            _jiangling_1_index = value;
            jiangling_1_name_txt.text = Excel.sheet0.instanse.datas[value - 1].col_2;
            jiangling_1_logo_img.sprite = logos[BuduiItem.bingzhongOfIndex(value) - 1];
        }
    }
    private int jiangling_2_index
    {
        get { return _jiangling_2_index; }
        set
        {
            _jiangling_2_index = value;
            jiangling_2_name_txt.text = Excel.sheet0.instanse.datas[value - 1].col_2;
            jiangling_2_logo_img.sprite = logos[BuduiItem.bingzhongOfIndex(value) - 1];
        }
    }
    private int jiangling_3_index
    {
        get { return _jiangling_3_index; }
        set
        {
            _jiangling_3_index = value;
            jiangling_3_name_txt.text = Excel.sheet0.instanse.datas[value - 1].col_2;
            jiangling_3_logo_img.sprite = logos[BuduiItem.bingzhongOfIndex(value) - 1];
        }
    }
    public int neizheng
    {
        // The getter parses the number captured by group 1 after the 内政: label in the shared text.
        // The setter replaces the whole match (group 0), so the rest of the text, such as the 军事
        // part, is kept.
        get { return int.Parse(YP.get(neizheng_junshi_txt.text, @"内政:(\d+)", 1)); }
        set { neizheng_junshi_txt.text = YP.set(neizheng_junshi_txt.text, @"内政:(\d+)", 0, string.Format("内政:{0}", value)); }
    }

    public int junshi
    {
        get { return int.Parse(YP.get(neizheng_junshi_txt.text, @"军事:(\d+)", 1)); }
        set { neizheng_junshi_txt.text = YP.set(neizheng_junshi_txt.text, @"军事:(\d+)", 0, string.Format("军事:{0}", value)); }
    }
    public Text neizheng_junshi_txt;
    public Button pro_btn;
    public Button playerNmae_btn;
    public Button jiangling_btn;
    public Button OK_btn;
    public BattleControl battleControl;
    public MainUIData mainUI;
    // Start is called before the first frame update
    void Start()
    {
        jiangling_btn.onClick.AddListener(() =>
        {
            // Each general comes from ZhaoJianitem.ramdonJL, called with 3, 4 and 5, and only the
            // col_1 of the returned row is stored as the index.
            jiangling_1_index = ZhaoJianitem.ramdonJL(3).col_1;
            jiangling_2_index = ZhaoJianitem.ramdonJL(4).col_1;
            jiangling_3_index = ZhaoJianitem.ramdonJL(5).col_1;
        });

        pro_btn.onClick.AddListener(() =>
        {
            // Caps the sum of both stats at 120. 内政 takes 0 to 99 and 军事 is cut down to what is
            // left: 内政 70 leaves 50, so a 军事 roll of 85 becomes 50.
            int total = 120;
            neizheng = Random.Range(0, 100); total -= neizheng;
            junshi = Random.Range(0, 100);
            junshi = Mathf.Min(total, junshi);
        });

        playerNmae_btn.onClick.AddListener(() =>
        {
            playerNmae_txt.text = $"{YP.ramdonInList(Excel.sheet5.instanse.col_2s)}{YP.ramdonInList(Excel.sheet5.instanse.col_3s)}";
        });


        OK_btn.onClick.AddListener(() =>
        {
            mainUI.neizheng = neizheng;
            mainUI.junshi = junshi;
            FindObjectOfType<MainUIData>().playername = playerNmae_txt.text;
            FindObjectOfType<JiangkuManage>().addJiangku(jiangling_1_index, BuduiItem.starOfIndex(jiangling_1_index), 1);
            FindObjectOfType<JiangkuManage>().addJiangku(jiangling_2_index, BuduiItem.starOfIndex(jiangling_2_index), 1);
            FindObjectOfType<JiangkuManage>().addJiangku(jiangling_3_index, BuduiItem.starOfIndex(jiangling_3_index), 1);
            FindObjectOfType<Canvas>().GetComponent<UIControle>().setCurrentUIByName("battle");
            FindObjectOfType<OnFirstGame>().firstGame = false;
            battleControl.init();
            // Calls setChuzhan on the general store one second later, after the battle view has
            // been initialised.
            FindObjectOfType<JiangkuManage>().Invoke("setChuzhan", 1);
        });

        playerNmae_btn.onClick.Invoke();
        pro_btn.onClick.Invoke();
        jiangling_btn.onClick.Invoke();

    }

    // Update is called once per frame
    void Update()
    {

    }
}
