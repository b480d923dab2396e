/*
 * Holds a fixed table of 100 integer rows that is built in code and reached through one lazily
 * created shared instance. The first read of instanse creates the object, gives it an empty row
 * list, and calls start. start adds every row and then copies each column into its own list. The
 * lists are parallel: col_1s[i], col_2s[i], col_3s[i] and datas[i] all describe the same row. Keys
 * in col_1 run from 1 to 100 in order, and col_2 and col_3 both equal col_1 times 300.
 */
using System.Collections;using System.Collections.Generic;using UnityEngine;namespace Excel { 
  /// <summary>
  /// All lists are public and are filled once. Editing datas later does not change the column
  /// lists, because they were copied when the instance was created.
  /// </summary>
  public class sheet4 {
public List<int> col_1s;
public List<int> col_2s;
public List<int> col_3s;

/// <summary>
/// Holds the single shared table. It stays null until instanse is first read.
/// </summary>
private static sheet4 _instanse;
public List<sheet4_RowData> datas;
/// <summary>
/// datas must be assigned before start runs, because start adds to that list and would throw on a
/// null reference.
/// </summary>
public static sheet4 instanse {
    get {
        if (_instanse == null) {
            _instanse = new sheet4();
            _instanse.datas = new List<sheet4_RowData>();
            _instanse.start();
        }
        return _instanse;
    }
}
/// <summary>
/// Rows are added before the column lists are built, because each loop reads datas.Count and
/// datas[i]. Reversing that order would leave every column list empty. Because keys are added as 1
/// to 100 in order, the row with key k sits at index k-1. For example, key 4 is at index 3, with
/// col_2 = col_3 = 4 × 300 = 1200.
/// </summary>
private void start() {
datas.Add(sheet4_RowData.init(1,300,300));
datas.Add(sheet4_RowData.init(2,600,600));
datas.Add(sheet4_RowData.init(3,900,900));
datas.Add(sheet4_RowData.init(4,1200,1200));
datas.Add(sheet4_RowData.init(5,1500,1500));
datas.Add(sheet4_RowData.init(6,1800,1800));
datas.Add(sheet4_RowData.init(7,2100,2100));
datas.Add(sheet4_RowData.init(8,2400,2400));
datas.Add(sheet4_RowData.init(9,2700,2700));
datas.Add(sheet4_RowData.init(10,3000,3000));
datas.Add(sheet4_RowData.init(11,3300,3300));
datas.Add(sheet4_RowData.init(12,3600,3600));
datas.Add(sheet4_RowData.init(13,3900,3900));
datas.Add(sheet4_RowData.init(14,4200,4200));
datas.Add(sheet4_RowData.init(15,4500,4500));
datas.Add(sheet4_RowData.init(16,4800,4800));
datas.Add(sheet4_RowData.init(17,5100,5100));
datas.Add(sheet4_RowData.init(18,5400,5400));
datas.Add(sheet4_RowData.init(19,5700,5700));
datas.Add(sheet4_RowData.init(20,6000,6000));
datas.Add(sheet4_RowData.init(21,6300,6300));
datas.Add(sheet4_RowData.init(22,6600,6600));
datas.Add(sheet4_RowData.init(23,6900,6900));
datas.Add(sheet4_RowData.init(24,7200,7200));
datas.Add(sheet4_RowData.init(25,7500,7500));
datas.Add(sheet4_RowData.init(26,7800,7800));
datas.Add(sheet4_RowData.init(27,8100,8100));
datas.Add(sheet4_RowData.init(28,8400,8400));
datas.Add(sheet4_RowData.init(29,8700,8700));
datas.Add(sheet4_RowData.init(30,9000,9000));
datas.Add(sheet4_RowData.init(31,9300,9300));
datas.Add(sheet4_RowData.init(32,9600,9600));
datas.Add(sheet4_RowData.init(33,9900,9900));
datas.Add(sheet4_RowData.init(34,10200,10200));
datas.Add(sheet4_RowData.init(35,10500,10500));
datas.Add(sheet4_RowData.init(36,10800,10800));
datas.Add(sheet4_RowData.init(37,11100,11100));
datas.Add(sheet4_RowData.init(38,11400,11400));
datas.Add(sheet4_RowData.init(39,11700,11700));
datas.Add(sheet4_RowData.init(40,12000,12000));
datas.Add(sheet4_RowData.init(41,12300,12300));
datas.Add(sheet4_RowData.init(42,12600,12600));
datas.Add(sheet4_RowData.init(43,12900,12900));
datas.Add(sheet4_RowData.init(44,13200,13200));
datas.Add(sheet4_RowData.init(45,13500,13500));
datas.Add(sheet4_RowData.init(46,13800,13800));
datas.Add(sheet4_RowData.init(47,14100,14100));
datas.Add(sheet4_RowData.init(48,14400,14400));
datas.Add(sheet4_RowData.init(49,14700,14700));
datas.Add(sheet4_RowData.init(50,15000,15000));
datas.Add(sheet4_RowData.init(51,15300,15300));
datas.Add(sheet4_RowData.init(52,15600,15600));
datas.Add(sheet4_RowData.init(53,15900,15900));
datas.Add(sheet4_RowData.init(54,16200,16200));
datas.Add(sheet4_RowData.init(55,16500,16500));
datas.Add(sheet4_RowData.init(56,16800,16800));
datas.Add(sheet4_RowData.init(57,17100,17100));
datas.Add(sheet4_RowData.init(58,17400,17400));
datas.Add(sheet4_RowData.init(59,17700,17700));
datas.Add(sheet4_RowData.init(60,18000,18000));
datas.Add(sheet4_RowData.init(61,18300,18300));
datas.Add(sheet4_RowData.init(62,18600,18600));
datas.Add(sheet4_RowData.init(63,18900,18900));
datas.Add(sheet4_RowData.init(64,19200,19200));
datas.Add(sheet4_RowData.init(65,19500,19500));
datas.Add(sheet4_RowData.init(66,19800,19800));
datas.Add(sheet4_RowData.init(67,20100,20100));
datas.Add(sheet4_RowData.init(68,20400,20400));
datas.Add(sheet4_RowData.init(69,20700,20700));
datas.Add(sheet4_RowData.init(70,21000,21000));
datas.Add(sheet4_RowData.init(71,21300,21300));
datas.Add(sheet4_RowData.init(72,21600,21600));
datas.Add(sheet4_RowData.init(73,21900,21900));
datas.Add(sheet4_RowData.init(74,22200,22200));
datas.Add(sheet4_RowData.init(75,22500,22500));
datas.Add(sheet4_RowData.init(76,22800,22800));
datas.Add(sheet4_RowData.init(77,23100,23100));
datas.Add(sheet4_RowData.init(78,23400,23400));
datas.Add(sheet4_RowData.init(79,23700,23700));
datas.Add(sheet4_RowData.init(80,24000,24000));
datas.Add(sheet4_RowData.init(81,24300,24300));
datas.Add(sheet4_RowData.init(82,24600,24600));
datas.Add(sheet4_RowData.init(83,24900,24900));
datas.Add(sheet4_RowData.init(84,25200,25200));
datas.Add(sheet4_RowData.init(85,25500,25500));
datas.Add(sheet4_RowData.init(86,25800,25800));
datas.Add(sheet4_RowData.init(87,26100,26100));
datas.Add(sheet4_RowData.init(88,26400,26400));
datas.Add(sheet4_RowData.init(89,26700,26700));
datas.Add(sheet4_RowData.init(90,27000,27000));
datas.Add(sheet4_RowData.init(91,27300,27300));
datas.Add(sheet4_RowData.init(92,27600,27600));
datas.Add(sheet4_RowData.init(93,27900,27900));
datas.Add(sheet4_RowData.init(94,28200,28200));
datas.Add(sheet4_RowData.init(95,28500,28500));
datas.Add(sheet4_RowData.init(96,28800,28800));
datas.Add(sheet4_RowData.init(97,29100,29100));
datas.Add(sheet4_RowData.init(98,29400,29400));
datas.Add(sheet4_RowData.init(99,29700,29700));
datas.Add(sheet4_RowData.init(100,30000,30000));
// The index in each column list matches the index in datas. For example, col_1s.IndexOf(4) returns
// 3, and col_2s[3] is that row's 1200.
col_1s = new List<int>();
for (int i0 = 0; i0 < datas.Count; ++i0) {
    this.col_1s.Add(datas[i0].col_1);
}
col_2s = new List<int>();
for (int i1 = 0; i1 < datas.Count; ++i1) {
    this.col_2s.Add(datas[i1].col_2);
}
col_3s = new List<int>();
for (int i2 = 0; i2 < datas.Count; ++i2) {
    this.col_3s.Add(datas[i2].col_3);
}
}
}

/// <summary>
/// One row with three integer columns, set by init or copied by clone.
/// </summary>
public class sheet4_RowData {
    public int col_1;
    public int col_2;
    public int col_3;
/// <summary>
/// Copies all three ints into a new object, so changing the copy leaves the shared row in datas as
/// it was.
/// </summary>
public static sheet4_RowData clone(sheet4_RowData item) {
    return new sheet4_RowData() {
          col_1 = item.col_1,
          col_2 = item.col_2,
          col_3 = item.col_3,
    };
}
/// <summary>
/// Arguments follow column order. Every row in start is built here, so swapping two arguments would
/// still compile but would put values in the wrong columns.
/// </summary>
public static sheet4_RowData init(int col_1, int col_2, int col_3) {
    return new sheet4_RowData() {
        col_1 = col_1,
        col_2 = col_2,
        col_3 = col_3,
    };
}
}

}
