/*
 * Drives the loading screen: a coroutine polls the setup progress of the generals lists every half
 * second, and Update moves the shown percentage one step per frame toward that target. When the
 * target reaches 100, the coroutine opens either the battle screen or the role creation screen.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class LoadManage : MonoBehaviour {
    public Text num_txt;
    public BattleControl battleControl;
    /// <summary>
    /// Read back from the label's digits, so the label itself holds the percentage currently shown.
    /// </summary>
    public int num {
        get {
            return int.Parse(YP.get(num_txt.text, @"\d+"));
        }
        set {
            num_txt.text = string.Format("{0}%", value);
        }
    }
    public GameObject image_1;
    public GameObject image_2;
    public CreateRoleManage createRoleManage;
    public Image proess_img;
    void Start() {
        StartCoroutine(timer());
        FindObjectOfType<OnFirstGame>().onfirstGame.AddListener(() => {
            createRoleManage.enabled = true;
        });
    }
    IEnumerator timer() {
        while (currentNUM < 100) {
            // Progress over the row count of sheet0, as a percent: 30 of 120 rows gives 25. The
            // loop ends once every row is counted.
            currentNUM = (int)(FindObjectOfType<MainUIData>().jianku_init_proess * 1f / Excel.sheet0.instanse.datas.Count * 100);
            yield return new WaitForSeconds(0.5f);
            image_1.SetActive(!image_1.activeSelf);
            image_2.SetActive(!image_1.activeSelf);
        }
        yield return new WaitForSeconds(1f);
        // Start enables createRoleManage when the first game event fires, and that state picks the
        // next screen here.
        if (createRoleManage.enabled == false) {
            FindObjectOfType<Canvas>().GetComponent<UIControle>().setCurrentUIByName("battle");
            battleControl.init();
        }
        else {
            FindObjectOfType<Canvas>().GetComponent<UIControle>().setCurrentUIByName("createRole");
        }
        yield return null;
    }
    /// <summary>
    /// Starts at 50. Because Update only ever raises num, a lower later target leaves the bar where
    /// it is until progress passes it.
    /// </summary>
    int currentNUM = 50;
    void Update() {
        if (num < currentNUM) {
            num++;
            proess_img.fillAmount = num * 1f / 100;
        }
    }
}
