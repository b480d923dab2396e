/*
 * Holds a fixed 10-row table with an integer key, a text column and five integer columns, created
 * lazily on the first read of instanse. start adds the rows with keys 1 to 10 in order and then
 * copies each of the seven columns into a parallel list, so index i refers to the same row
 * everywhere. Only col_1 and col_2 differ between rows.
 */
using System.Collections;using System.Collections.Generic;using UnityEngine;namespace Excel { 
  public class sheet6 {
public List<int> col_1s;
public List<string> col_2s;
public List<int> col_3s;
public List<int> col_4s;
public List<int> col_5s;
public List<int> col_6s;
public List<int> col_7s;

private static sheet6 _instanse;
public List<sheet6_RowData> datas;
public static sheet6 instanse {
    get {
        if (_instanse == null) {
            _instanse = new sheet6();
            _instanse.datas = new List<sheet6_RowData>();
            _instanse.start();
        }
        return _instanse;
    }
}
private void start() {
// Every row has col_3, col_4 and col_5 set to 0 and col_6 and col_7 set to 100. Key k sits at
// index k-1.
datas.Add(sheet6_RowData.init(1,"IZFUDTYCYCYCLAUTGA",0,0,0,100,100));
datas.Add(sheet6_RowData.init(2,"AJOHFDVEMWCDCQVQTN",0,0,0,100,100));
datas.Add(sheet6_RowData.init(3,"NEFNIKJDEEQYAUKXNC",0,0,0,100,100));
datas.Add(sheet6_RowData.init(4,"NUCNXPIQEYLEMLISDU",0,0,0,100,100));
datas.Add(sheet6_RowData.init(5,"ESOGOHBXNIOKVXPJXG",0,0,0,100,100));
datas.Add(sheet6_RowData.init(6,"KODXNMLFYVLGMMUJYS",0,0,0,100,100));
datas.Add(sheet6_RowData.init(7,"DQZALCTJJWMDRXIFSD",0,0,0,100,100));
datas.Add(sheet6_RowData.init(8,"VYXLZUBIJBHPHUVFNN",0,0,0,100,100));
datas.Add(sheet6_RowData.init(9,"LPWAFYHVBFXTVDIIKJ",0,0,0,100,100));
datas.Add(sheet6_RowData.init(10,"ZKWOVTAGIEKREJYVUV",0,0,0,100,100));
// Seven loops, one per column, each read datas in order. Adding a column to the row type needs a
// matching list and loop here.
col_1s = new List<int>();
for (int i0 = 0; i0 < datas.Count; ++i0) {
    this.col_1s.Add(datas[i0].col_1);
}
col_2s = new List<string>();
for (int i1 = 0; i1 < datas.Count; ++i1) {
    this.col_2s.Add(datas[i1].col_2);
}
col_3s = new List<int>();
for (int i2 = 0; i2 < datas.Count; ++i2) {
    this.col_3s.Add(datas[i2].col_3);
}
col_4s = new List<int>();
for (int i3 = 0; i3 < datas.Count; ++i3) {
    this.col_4s.Add(datas[i3].col_4);
}
col_5s = new List<int>();
for (int i4 = 0; i4 < datas.Count; ++i4) {
    this.col_5s.Add(datas[i4].col_5);
}
col_6s = new List<int>();
for (int i5 = 0; i5 < datas.Count; ++i5) {
    this.col_6s.Add(datas[i5].col_6);
}
col_7s = new List<int>();
for (int i6 = 0; i6 < datas.Count; ++i6) {
    this.col_7s.Add(datas[i6].col_7);
}
}
}

public class sheet6_RowData {
    public int col_1;
    public string col_2;
    public int col_3;
    public int col_4;
    public int col_5;
    public int col_6;
    public int col_7;
/// <summary>
/// Copies all seven fields, sharing only the immutable col_2 string with the source row.
/// </summary>
public static sheet6_RowData clone(sheet6_RowData item) {
    return new sheet6_RowData() {
          col_1 = item.col_1,
          col_2 = item.col_2,
          col_3 = item.col_3,
          col_4 = item.col_4,
          col_5 = item.col_5,
          col_6 = item.col_6,
          col_7 = item.col_7,
    };
}
/// <summary>
/// The parameter order matches the field order col_1 to col_7. Swapping two int arguments compiles
/// without error but stores the values in the wrong columns.
/// </summary>
public static sheet6_RowData init(int col_1, string col_2, int col_3, int col_4, int col_5, int col_6, int col_7) {
    return new sheet6_RowData() {
        col_1 = col_1,
        col_2 = col_2,
        col_3 = col_3,
        col_4 = col_4,
        col_5 = col_5,
        col_6 = col_6,
        col_7 = col_7,
    };
}
}

}
