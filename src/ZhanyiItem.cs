/*
 * Drives one selectable campaign entry in the list. Its 1-based index comes from the first digits
 * in the object's name, and its row is index - 1. The unlocked flag is saved in PlayerPrefs per
 * hierarchy path and falls back to default_select_btn_interable. Start fills in the title and the
 * list of commanders, and a click marks this entry as current and hands index - 1 to ZhanYiManage.
 */
using UnityEngine;
using UnityEngine.UI;
using Excel;

public class ZhanyiItem : MonoBehaviour
{
    public bool default_select_btn_interable = false;
    public Image current_img;
    public Text title_txt;
    public Text content_txt;
    public Button select_btn;
    string key { get => "ZhanyiItem" + YP.getGameObjectPath(transform); }

    /// <summary>
    /// A name such as "zhanyi3" gives 3. A name with no digits makes int.Parse("") throw.
    /// </summary>
    public int index { get => int.Parse(YP.get(name, @"\d+", 0)); }
    public sheet1_RowData rowData { get => sheet1.instanse.datas[index - 1]; }

    public bool select_btn_interable
    {
        // The default applies only until a value has been saved for this path.
        get => PlayerPrefs.GetInt(key + "select_btn_interable", default_select_btn_interable ? 1 : 0) > 0;
        set { PlayerPrefs.SetInt(key + "select_btn_interable", value ? 1 : 0); select_btn.interactable = value; }
    }
    /// <summary>
    /// The current entry hides its select button and shows the marker image instead.
    /// </summary>
    public bool isCurrent { set { current_img.gameObject.SetActive(value); select_btn.gameObject.SetActive(!value); } }
    void Start()
    {
        title_txt.text = rowData.col_2;
        content_txt.text = "";
        foreach (var item in YP.stringArrayToIntArray(rowData.col_4))
        {
            // Lists every commander id from col_4 by name, each followed by a space, then ends
            // with "等".
            content_txt.text += BuduiItem.rowDataOf(item).col_2 + " ";
        }
        content_txt.text += "等";

        // Assigning the saved flag to itself pushes it onto select_btn.interactable.
        select_btn_interable = select_btn_interable;
        select_btn.onClick.AddListener(() =>
        {
            FindObjectOfType<ZhanyiSet>().clear();
            isCurrent = true;
            // index - 1 converts to the manager's 0-based index. Its setter clears the list again,
            // marks this entry current and saves it as unlocked.
            FindObjectOfType<ZhanYiManage>().zhanyi_index = index - 1;
        });
    }

    void Update()
    {

    }
}
