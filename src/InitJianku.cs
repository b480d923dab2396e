/*
 * Fills content with one prefab instance for each sheet0 row whose col_3 equals jiangtype and
 * whose StarData.totalByindex(col_1) is positive. A coroutine spaces these creations 0.2 seconds
 * apart. proess counts every row checked, and when the loop ends isready is set and
 * JiangkuManage.ready_initJianku is called.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class InitJianku : MonoBehaviour
{
    public int jiangtype;
    public GameObject prebJiang, content;
    public bool isready = false;
    [HideInInspector]
    public int proess = 0;
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(init());

    }

    IEnumerator init()
    {

        var manage = FindObjectOfType<MainUIData>();


        foreach (var item in Excel.sheet0.instanse.datas)
        {
            proess++;
            manage.jianku_init_proess = manage.jianku_init_proess;
            if (item.col_3 == jiangtype && StarData.totalByindex(item.col_1) > 0)
            {
                initjiangku(item.col_1);
                yield return new WaitForSeconds(0.2f);
            }
        }
        isready = true;
        FindObjectOfType<JiangkuManage>().ready_initJianku();
    }

    public Jiangku_buduiItem initjiangku(int ji)
    {
        // Takes a 1-based row number; the instance is named col_1_col_2 from that row.
        var item = Excel.sheet0.instanse.datas[ji - 1];
        GameObject go = GameObject.Instantiate(prebJiang);
        go.transform.position = new Vector3(0, 0, 1);
        go.transform.SetParent(content.transform);
        // SetParent keeps world scale by default, so the local scale is reset to 1 after
        // parenting.
        go.transform.localScale = new Vector3(1, 1, 1);
        go.name = string.Format("{0}_{1}", item.col_1, item.col_2);
        return go.GetComponent<Jiangku_buduiItem>();
    }

    // Update is called once per frame
    void Update()
    {

    }
}
