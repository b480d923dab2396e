/*
 * Holds a fixed table of 40 rows, each with an integer key and two strings, and builds it on the
 * first read of instanse. It is created the same way as the other sheets: an empty list is
 * assigned, start adds rows with keys 1 to 40 in order, and then each column is copied into its
 * own list by index. The string columns contain repeats. Rows 27 and 30 have identical col_2 and
 * col_3, so a search by those values finds row 27 first.
 */
using System.Collections;using System.Collections.Generic;using UnityEngine;namespace Excel { 
  public class sheet5 {
public List<int> col_1s;
public List<string> col_2s;
public List<string> col_3s;

private static sheet5 _instanse;
public List<sheet5_RowData> datas;
/// <summary>
/// The list is assigned before start because start adds to it straight away.
/// </summary>
public static sheet5 instanse {
    get {
        if (_instanse == null) {
            _instanse = new sheet5();
            _instanse.datas = new List<sheet5_RowData>();
            _instanse.start();
        }
        return _instanse;
    }
}
private void start() {
// Keys run 1 to 40, so key k lands at index k-1 in datas and in every column list.
datas.Add(sheet5_RowData.init(1,"东方","不败"));
datas.Add(sheet5_RowData.init(2,"田","伯光"));
datas.Add(sheet5_RowData.init(3,"岳","不群"));
datas.Add(sheet5_RowData.init(4,"谢","逊"));
datas.Add(sheet5_RowData.init(5,"韦","一笑"));
datas.Add(sheet5_RowData.init(6,"郭","靖"));
datas.Add(sheet5_RowData.init(7,"黄","容"));
datas.Add(sheet5_RowData.init(8,"洪","药师"));
datas.Add(sheet5_RowData.init(9,"小","七公"));
datas.Add(sheet5_RowData.init(10,"大","小宝"));
datas.Add(sheet5_RowData.init(11,"杨","龙女"));
datas.Add(sheet5_RowData.init(12,"陆","过"));
datas.Add(sheet5_RowData.init(13,"李","康"));
datas.Add(sheet5_RowData.init(14,"马","不忧"));
datas.Add(sheet5_RowData.init(15,"曹","不平"));
datas.Add(sheet5_RowData.init(16,"刘","襄"));
datas.Add(sheet5_RowData.init(17,"叶","芙"));
datas.Add(sheet5_RowData.init(18,"沈","灵珊"));
datas.Add(sheet5_RowData.init(19,"成","法"));
datas.Add(sheet5_RowData.init(20,"封","盈盈"));
datas.Add(sheet5_RowData.init(21,"梁","我行"));
datas.Add(sheet5_RowData.init(22,"任","问天"));
datas.Add(sheet5_RowData.init(23,"向","一指"));
datas.Add(sheet5_RowData.init(24,"平","莫愁"));
datas.Add(sheet5_RowData.init(25,"计","无施"));
datas.Add(sheet5_RowData.init(26,"慕容","复"));
datas.Add(sheet5_RowData.init(27,"诸葛","亮"));
datas.Add(sheet5_RowData.init(28,"司马","鄂"));
datas.Add(sheet5_RowData.init(29,"公孙","止"));
datas.Add(sheet5_RowData.init(30,"诸葛","亮"));
datas.Add(sheet5_RowData.init(31,"张","飞"));
datas.Add(sheet5_RowData.init(32,"赵","云"));
datas.Add(sheet5_RowData.init(33,"刘","备"));
datas.Add(sheet5_RowData.init(34,"关","羽"));
datas.Add(sheet5_RowData.init(35,"甘","宁"));
datas.Add(sheet5_RowData.init(36,"张","郃"));
datas.Add(sheet5_RowData.init(37,"姜","维"));
datas.Add(sheet5_RowData.init(38,"吕","蒙"));
datas.Add(sheet5_RowData.init(39,"颜","良"));
datas.Add(sheet5_RowData.init(40,"徐","晃"));
// Each loop walks datas in order, keeping index i aligned across col_1s, col_2s and col_3s.
col_1s = new List<int>();
for (int i0 = 0; i0 < datas.Count; ++i0) {
    this.col_1s.Add(datas[i0].col_1);
}
col_2s = new List<string>();
for (int i1 = 0; i1 < datas.Count; ++i1) {
    this.col_2s.Add(datas[i1].col_2);
}
col_3s = new List<string>();
for (int i2 = 0; i2 < datas.Count; ++i2) {
    this.col_3s.Add(datas[i2].col_3);
}
}
}

public class sheet5_RowData {
    public int col_1;
    public string col_2;
    public string col_3;
/// <summary>
/// Strings cannot be changed in place, so copying their references gives a copy that is independent
/// of the source row.
/// </summary>
public static sheet5_RowData clone(sheet5_RowData item) {
    return new sheet5_RowData() {
          col_1 = item.col_1,
          col_2 = item.col_2,
          col_3 = item.col_3,
    };
}
/// <summary>
/// Arguments follow column order: the key, then the two strings.
/// </summary>
public static sheet5_RowData init(int col_1, string col_2, string col_3) {
    return new sheet5_RowData() {
        col_1 = col_1,
        col_2 = col_2,
        col_3 = col_3,
    };
}
}

}
