using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Only holds references and settings for a bar; Start and Update do nothing.
/// </summary>
public class ProessBarControler : MonoBehaviour
{
    public int totalFix;

    #region 总数
    public Text total_txt;
    public string total_pattern;
    public int total_i;//total_pattern 中数字的位数
    #endregion

    #region 当前值
    public Text current_txt;
    public string current_pattern;
    public int current_i;//current_pattern 中数字的位数

    #endregion

    #region 图片
    public Image imageFill;

    #endregion

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }

}
