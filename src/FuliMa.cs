/*
 * Redeems codes typed into ma_input against the list in Excel.sheet6. A code found in col_2s and
 * not yet used here grants the five amounts from the row at the same position. Used codes are
 * remembered in PlayerPrefs under this object's path plus the code.
 */
using UnityEngine;
using UnityEngine.UI;

public class FuliMa : MonoBehaviour
{
    private string key{ get { return "FuliMa"+YP.getGameObjectPath(this.transform);} }

    public InputField ma_input;
    public Button liangqu_btn;

    private bool isValibMa(string flm)
    {
        return Excel.sheet6.instanse.col_2s.IndexOf(flm)>-1;
    }

    private bool isUsed(string flm)
    {
        return  PlayerPrefs.GetInt(key + flm, 0) > 0;
    }

    void Start()
    {
        

        this.liangqu_btn.onClick.AddListener(() =>
        {
            if (!isValibMa(ma_input.text)) { FindObjectOfType<MSGManage>().show("无效福利ID");return; }
            if(isUsed(ma_input.text)) { FindObjectOfType<MSGManage>().show("福利ID无法重复使用"); return; }
            // The code is marked used before anything is granted, so a second click finds it
            // already used.
            PlayerPrefs.SetInt(key + ma_input.text , 1);

            var data = Excel.sheet6.instanse.datas[Excel.sheet6.instanse.col_2s.IndexOf(ma_input.text)];
            string showTxt = "获得得";
            // Only positive amounts are named in the message, though all five columns are added
            // below.
            System.Action<string,int> addShowTxt = (pre,value)=> {
               if(value>0) { showTxt += $" {pre}{value}"; }
            };
            addShowTxt("金钱",data.col_3);
            addShowTxt("铁矿",data.col_4);
            addShowTxt("粮食",data.col_5);
            addShowTxt("白银",data.col_6);
            addShowTxt("黄金",data.col_7);

            FindObjectOfType<MainUIData>().jinqian += data.col_3;
            FindObjectOfType<MainUIData>().tiekuang += data.col_4;
            FindObjectOfType<MainUIData>().liangshi += data.col_5;
            FindObjectOfType<MainUIData>().baiyi += data.col_6;
            FindObjectOfType<MainUIData>().huangjin += data.col_7;

            FindObjectOfType<MSGManage>().show(showTxt);
        });

        ma_input.onValueChanged.AddListener((str) => {
            // Input is forced to upper case and cut to 18 characters, so only upper-case codes in
            // col_2s can match.
            ma_input.text = str.ToUpper();
            if(ma_input.text.Length>18)
                ma_input.text= ma_input.text.Substring(0,18);
        });
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
