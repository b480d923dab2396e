/*
 * Builds a fixed in-memory table of 154 character rows and exposes it through one lazily created,
 * shared sheet0 instance. The first read of sheet0.instanse creates the object, gives it an empty
 * datas list and calls start. start first adds every row to datas through sheet0_RowData.init. It
 * then copies each field into its own list, so col_Ns[i] always holds the same value as
 * datas[i].col_N. All lists are public and mutable, so every caller sees any change another caller
 * makes.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Excel
{
    /// <summary>
    /// One row of the table, held as plain public fields with no checks. Besides the table rows,
    /// copies made by clone are also instances of this type. Adding or reordering a field means
    /// changing clone, init and the column loops in sheet0.start together, or copies and column
    /// lists will silently miss it.
    /// </summary>
    public class sheet0_RowData
    {
        /// <summary>
        /// In the rows start adds, col_1 runs 1 to 154 in insertion order, so the row with id n
        /// sits at datas[n - 1]. For example, id 1 is at index 0 and id 154 at index 153.
        /// </summary>
        public int col_1;//id	
        public string col_2;//名字	
        public int col_3;//阵营
        public int col_4;//勇	
        public int col_5;//智	
        public int col_6;//技	
        public int col_7;//忠	
        public int col_8;//速
        /// <summary>
        /// Kept as text. start stores it as given and never splits or parses it, so any reader of
        /// col_9s gets the raw string.
        /// </summary>
        public string col_9;//兵种
        /// <summary>
        /// In every row start adds, this value is 3, 4 or 5. col_11 is always exactly twice it, for
        /// example 5 gives 10, 4 gives 8 and 3 gives 6.
        /// </summary>
        public int col_10;//武将强度
        public int col_11;//政权强度

        /// <summary>
        /// Copies each of the eleven fields one by one into a new instance, so changing the copy's
        /// fields leaves item unchanged. The string fields end up referring to the same string
        /// objects, which cannot change anyway. A null item fails on the first field read with a
        /// NullReferenceException.
        /// </summary>
        public static sheet0_RowData clone(sheet0_RowData item)
        {
            sheet0_RowData newItem = new sheet0_RowData();
            newItem.col_1 = item.col_1;
            newItem.col_2 = item.col_2;
            newItem.col_3 = item.col_3;
            newItem.col_4 = item.col_4;
            newItem.col_5 = item.col_5;
            newItem.col_6 = item.col_6;
            newItem.col_7 = item.col_7;
            newItem.col_8 = item.col_8;
            newItem.col_9 = item.col_9;
            newItem.col_10 = item.col_10;
            newItem.col_11 = item.col_11;
            return newItem;
        }
        /// <summary>
        /// Positional factory that assigns each argument to the field of the same name. start
        /// relies on this order in every row, so swapping parameters here would shift values into
        /// the wrong columns of all 154 rows without a compile error when the swapped types match.
        /// </summary>
        public static sheet0_RowData init(int col_1, string col_2, int col_3, int col_4, int col_5, int col_6, int col_7, int col_8, string col_9, int col_10, int col_11)
        {
            sheet0_RowData newItem = new sheet0_RowData();
            newItem.col_1 = col_1;
            newItem.col_2 = col_2;
            newItem.col_3 = col_3;
            newItem.col_4 = col_4;
            newItem.col_5 = col_5;
            newItem.col_6 = col_6;
            newItem.col_7 = col_7;
            newItem.col_8 = col_8;
            newItem.col_9 = col_9;
            newItem.col_10 = col_10;
            newItem.col_11 = col_11;
            return newItem;
        }
    }

    /// <summary>
    /// Holds the whole table plus one list per column, all filled once by start and shared through
    /// the static instanse property.
    /// </summary>
    public class sheet0
    {
        /// <summary>
        /// Stays null until instanse is first read. After that it points to the one shared table
        /// for the rest of the run, because nothing here resets it.
        /// </summary>
        private static sheet0 _instanse = null;
        
        /// <summary>
        /// Rows in the order start adds them. This list is the source for every column list below.
        /// </summary>
        public List<sheet0_RowData> datas = null;
        /// <summary>
        /// Each column list is built once at the end of start by walking datas from index 0 upward.
        /// Rows added to datas later are not copied into these lists. Assigning a new field value
        /// on a row also leaves these lists unchanged, so index alignment with datas only holds for
        /// the data start loads.
        /// </summary>
        public List<int> col_1s = null;
        public List<string> col_2s = null;
        public List<int> col_3s = null;
        public List<int> col_4s = null;
        public List<int> col_5s = null;
        public List<int> col_6s = null;
        public List<int> col_7s = null;
        public List<int> col_8s = null;
        public List<string> col_9s = null;
        public List<int> col_10s = null;
        public List<int> col_11s = null;
        /// <summary>
        /// Lazy accessor: the table is built on the first read, not at program start. Later reads
        /// return the same object without rebuilding it.
        /// </summary>
        public static sheet0 instanse
        {
            get
            {
                if (_instanse == null)
                {
                    _instanse = new sheet0();
                    // datas must exist before start runs, because start calls datas.Add straight
                    // away. Reversing these two lines would throw a NullReferenceException on the
                    // first row.
                    _instanse.datas = new List<sheet0_RowData>();
                    // Runs once, only for the instance created here. It fills datas and then all
                    // eleven column lists before the getter returns.
                    _instanse.start();
                }
                return _instanse;
            }
        }
        /// <summary>
        /// Works in two phases. First it appends the 154 fixed rows. Then it rebuilds each column
        /// list from datas, so the column phase must come after the last row is added.
        /// </summary>
        void start()
        {
            // Arguments follow init's order: col_1 to col_11. In this first row, col_1 is 1, col_3
            // is 1, the five stats in col_4 to col_8 are 63, 96, 93, 98 and 87, col_9 is the text
            // "1,0", and col_10 and col_11 are 5 and 10.
            datas.Add(sheet0_RowData.init(1,"司马懿",1,63,96,93,98,87,"1,0",5,10));//1
            // Rows are added in id order with no duplicate ids, which keeps the id equal to the
            // index plus one. Inserting a row mid-list would shift the index of every row after
            // it.
            datas.Add(sheet0_RowData.init(2,"诸葛亮",4,44,100,95,92,92,"1,0",5,10));//2
            datas.Add(sheet0_RowData.init(3,"孙尚香",4,86,67,63,72,86,"2,0",5,10));//3
            datas.Add(sheet0_RowData.init(4,"夏侯渊",4,91,54,61,87,80,"2.0",5,10));//4
            datas.Add(sheet0_RowData.init(5,"黄月英",4,41,88,87,51,79,"1,0",5,10));//5
            datas.Add(sheet0_RowData.init(6,"庞统",4,62,97,85,78,69,"1,0",5,10));//6
            datas.Add(sheet0_RowData.init(7,"刘备",4,73,74,78,75,99,"1,0",5,10));//7
            datas.Add(sheet0_RowData.init(8,"孙权",4,67,80,89,76,95,"2,0",5,10));//8
            datas.Add(sheet0_RowData.init(9,"陆逊",4,69,95,87,96,90,"2,0",5,10));//9
            datas.Add(sheet0_RowData.init(10,"周瑜",4,71,96,86,97,93,"1,0",5,10));//10
            datas.Add(sheet0_RowData.init(11,"左慈",4,30,95,23,30,62,"1,0",5,10));//11
            datas.Add(sheet0_RowData.init(12,"荀彧",4,58,95,98,52,93,"1,0",5,10));//12
            datas.Add(sheet0_RowData.init(13,"黄忠",4,93,60,52,86,75,"2,0",5,10));//13
            datas.Add(sheet0_RowData.init(14,"曹操",3,78,91,94,96,96,"2,0",5,10));//14
            datas.Add(sheet0_RowData.init(15,"张角",4,38,86,80,86,98,"1,0",5,10));//15
            datas.Add(sheet0_RowData.init(16,"貂蝉",4,38,81,65,30,94,"1,0",5,10));//16
            datas.Add(sheet0_RowData.init(17,"袁绍",4,69,70,73,81,90,"2,0",5,10));//17
            datas.Add(sheet0_RowData.init(18,"程昱",4,50,90,79,70,58,"1,0",5,10));//18
            datas.Add(sheet0_RowData.init(19,"郭嘉",4,48,98,84,51,78,"1,0",5,10));//19
            datas.Add(sheet0_RowData.init(20,"甄氏",4,67,91,66,53,94,"1,0",5,10));//20
            datas.Add(sheet0_RowData.init(21,"曹丕",4,71,83,86,70,82,"1,0",5,10));//21
            datas.Add(sheet0_RowData.init(22,"徐庶",4,64,93,80,84,81,"1,0",5,10));//22
            datas.Add(sheet0_RowData.init(23,"贾诩",4,49,97,85,86,57,"1,0",5,10));//23
            datas.Add(sheet0_RowData.init(24,"张昭",4,32,84,97,42,80,"1,0",5,10));//24
            datas.Add(sheet0_RowData.init(25,"鲁肃",4,56,92,90,80,89,"1,0",5,10));//25
            datas.Add(sheet0_RowData.init(26,"小乔",4,31,73,77,33,92,"1,0",5,10));//26
            datas.Add(sheet0_RowData.init(27,"大乔",4,31,72,78,34,92,"1,0",5,10));//27
            datas.Add(sheet0_RowData.init(28,"陈宫",4,55,89,83,78,68,"1,0",5,10));//28
            datas.Add(sheet0_RowData.init(29,"华佗",4,29,68,72,29,70,"1,0",5,10));//29
            datas.Add(sheet0_RowData.init(30,"夏侯惇",1,90,58,70,89,81,"2,0",5,10));//30
            datas.Add(sheet0_RowData.init(31,"马云禄",1,88,53,46,78,77,"2,0",5,10));//31
            datas.Add(sheet0_RowData.init(32,"公孙瓒",1,83,70,46,84,77,"2.0",4,8));//32
            datas.Add(sheet0_RowData.init(33,"张辽",1,92,78,58,93,78,"2,0",5,10));//33
            datas.Add(sheet0_RowData.init(34,"马超",1,97,47,26,88,82,"2,0",5,10));//34
            // The single value at index 34 in each column list comes from this row. For example,
            // col_4s[34] is 100 and col_11s[34] is 10.
            datas.Add(sheet0_RowData.init(35,"吕布",1,100,38,13,87,40,"2,0",5,10));//35
            datas.Add(sheet0_RowData.init(36,"赵云",1,96,76,65,91,81,"2,0",5,10));//36
            datas.Add(sheet0_RowData.init(37,"孙策",1,92,69,70,92,92,"2,0",5,10));//37
            datas.Add(sheet0_RowData.init(38,"文丑",1,94,38,25,78,38,"2,0",5,10));//38
            datas.Add(sheet0_RowData.init(39,"关羽",2,97,75,62,95,93,"2,0",5,10));//39
            datas.Add(sheet0_RowData.init(40,"甘宁",2,94,76,18,86,58,"2,0",5,10));//40
            datas.Add(sheet0_RowData.init(41,"张郃",1,89,66,57,90,71,"2,0",5,10));//41
            datas.Add(sheet0_RowData.init(42,"姜维",3,89,69,67,90,80,"2,0",5,10));//42
            datas.Add(sheet0_RowData.init(43,"吕蒙",3,81,89,78,91,82,"2,0",5,10));//43
            datas.Add(sheet0_RowData.init(44,"颜良",3,93,46,32,79,53,"2,0",5,10));//44
            datas.Add(sheet0_RowData.init(45,"徐晃",3,88,74,48,72,71,"2,0",5,10));//45
            datas.Add(sheet0_RowData.init(46,"太史慈",4,93,66,58,82,79,"2,0",5,10));//46
            datas.Add(sheet0_RowData.init(47,"孙坚",2,90,74,73,93,91,"2,0",5,10));//47
            datas.Add(sheet0_RowData.init(48,"董卓",2,87,69,19,74,37,"2,0",5,10));//48
            datas.Add(sheet0_RowData.init(49,"曹仁",2,86,56,46,89,76,"2,0",4,8));//49
            datas.Add(sheet0_RowData.init(50,"典韦",2,95,53,29,76,58,"2,0",5,10));//50
            datas.Add(sheet0_RowData.init(51,"许诸",2,96,43,20,65,59,"2,0",5,10));//51
            datas.Add(sheet0_RowData.init(52,"邓艾",2,87,89,81,94,70,"2,0",5,10));//52
            datas.Add(sheet0_RowData.init(53,"庞德",2,94,70,44,80,70,"2,0",5,10));//53
            datas.Add(sheet0_RowData.init(54,"孟获",2,87,46,45,76,80,"2,0",5,10));//54
            datas.Add(sheet0_RowData.init(55,"魏延",1,92,69,49,81,45,"2,0",5,10));//55
            datas.Add(sheet0_RowData.init(56,"张飞",3,98,40,22,85,45,"2,0",5,10));//56
            datas.Add(sheet0_RowData.init(57,"黄盖",2,83,65,65,79,81,"2,0",5,10));//57
            datas.Add(sheet0_RowData.init(58,"周泰",2,91,49,38,76,60,"2,0",5,10));//58
            datas.Add(sheet0_RowData.init(59,"马腾",1,80,51,59,82,89,"2,0",4,8));//59
            datas.Add(sheet0_RowData.init(60,"高顺",2,86,55,46,85,69,"2,0",4,8));//60
            datas.Add(sheet0_RowData.init(61,"蔡文姬",4,31,76,80,31,85,"1.0",4,8));//61
            datas.Add(sheet0_RowData.init(62,"诸葛瑾",4,42,81,89,75,90,"1.0",4,8));//62
            datas.Add(sheet0_RowData.init(63,"法正",4,49,94,78,82,55,"1,0",5,10));//63
            datas.Add(sheet0_RowData.init(64,"祝融",4,85,40,24,74,74,"2,0",4,8));//64
            datas.Add(sheet0_RowData.init(65,"张纮",4,46,86,95,37,82,"1.0",5,10));//65
            datas.Add(sheet0_RowData.init(66,"荀攸",4,38,94,88,73,84,"1.0",5,10));//66
            datas.Add(sheet0_RowData.init(67,"卢值",4,63,82,85,86,81,"1.0",4,8));//67
            datas.Add(sheet0_RowData.init(68,"张任",4,84,78,59,88,76,"2.0",4,8));//68
            datas.Add(sheet0_RowData.init(69,"张宝",4,71,81,64,63,82,"2.0",4,8));//69
            datas.Add(sheet0_RowData.init(70,"严颜",4,83,69,67,79,79,"2.0",4,8));//70
            datas.Add(sheet0_RowData.init(71,"吕玲绮",1,89,44,18,81,56,"2.0",4,8));//71
            datas.Add(sheet0_RowData.init(72,"华雄",1,92,56,40,81,57,"2,0",5,10));//72
            datas.Add(sheet0_RowData.init(73,"程普",1,79,79,74,84,85,"2.0",4,8));//73
            datas.Add(sheet0_RowData.init(74,"凌统",1,89,55,40,77,71,"2.0",4,8));//74
            datas.Add(sheet0_RowData.init(75,"马岱",1,85,56,54,81,74,"2.0",4,8));//75
            datas.Add(sheet0_RowData.init(76,"于禁",1,78,70,57,84,53,"2.0",4,8));//76
            datas.Add(sheet0_RowData.init(77,"曹彰",1,90,45,35,82,76,"2.0",4,8));//77
            datas.Add(sheet0_RowData.init(78,"朱恒",3,82,73,56,84,59,"2.0",4,8));//78
            datas.Add(sheet0_RowData.init(79,"李典",3,77,79,74,78,65,"2.0",4,8));//79
            datas.Add(sheet0_RowData.init(80,"徐盛",3,81,78,65,87,73,"2.0",4,8));//80
            datas.Add(sheet0_RowData.init(81,"张梁",3,80,58,52,68,80,"2.0",4,8));//81
            datas.Add(sheet0_RowData.init(82,"乐进",3,84,52,51,80,65,"2.0",4,8));//82
            datas.Add(sheet0_RowData.init(83,"张苞",3,87,49,46,75,68,"2.0",4,8));//83
            datas.Add(sheet0_RowData.init(84,"曹洪",3,81,47,35,79,54,"2.0",4,8));//84
            datas.Add(sheet0_RowData.init(85,"关兴",3,86,62,58,76,75,"2.0",4,8));//85
            datas.Add(sheet0_RowData.init(86,"曹植",4,36,81,70,34,80,"1.0",4,8));//86
            datas.Add(sheet0_RowData.init(87,"满宠",4,84,62,84,54,80,"2.0",4,8));//87
            datas.Add(sheet0_RowData.init(88,"蒯越",4,41,92,88,43,73,"1.0",5,10));//88
            datas.Add(sheet0_RowData.init(89,"马谡",4,67,77,68,61,67,"1.0",4,8));//89
            datas.Add(sheet0_RowData.init(90,"邓芝",4,52,81,85,63,88,"1.0",4,8));//90
            datas.Add(sheet0_RowData.init(91,"蒋琬",4,42,84,93,68,81,"1.0",4,8));//91
            datas.Add(sheet0_RowData.init(92,"吕范",4,63,54,75,73,69,"2.0",3,6));//92
            datas.Add(sheet0_RowData.init(93,"吕旷",4,51,40,75,72,50,"2.0",3,6));//93
            datas.Add(sheet0_RowData.init(94,"顾雍",4,34,80,90,47,76,"1.0",4,8));//94
            datas.Add(sheet0_RowData.init(95,"袁术",4,65,61,16,47,39,"1.0",3,6));//95
            datas.Add(sheet0_RowData.init(96,"审配",4,38,93,73,61,70,"1.0",5,10));//96
            datas.Add(sheet0_RowData.init(97,"郭图",4,40,93,68,72,37,"1.0",4,8));//97
            datas.Add(sheet0_RowData.init(98,"曹真",1,74,68,72,67,88,"2.0",4,8));//98
            datas.Add(sheet0_RowData.init(99,"关平",1,82,58,60,67,76,"2.0",4,8));//99
            datas.Add(sheet0_RowData.init(100,"凌操",1,81,46,35,75,55,"2.0",4,8));//100
            datas.Add(sheet0_RowData.init(101,"纪灵",1,83,51,48,78,55,"2.0",4,8));//101
            datas.Add(sheet0_RowData.init(102,"皇甫嵩",1,73,60,51,80,72,"2.0",4,8));//102
            datas.Add(sheet0_RowData.init(103,"廖化",3,76,64,49,53,66,"2.0",4,8));//103
            datas.Add(sheet0_RowData.init(104,"董袭",3,85,50,48,72,60,"2.0",4,8));//104
            datas.Add(sheet0_RowData.init(105,"郭淮",3,68,71,75,67,77,"2.0",4,8));//105
            datas.Add(sheet0_RowData.init(106,"文聘",2,72,66,69,56,72,"2.0",4,8));//106
            datas.Add(sheet0_RowData.init(107,"周仓",2,84,46,33,62,60,"2.0",4,8));//107
            datas.Add(sheet0_RowData.init(108,"蒋钦",2,84,51,42,78,74,"2.0",4,8));//108
            datas.Add(sheet0_RowData.init(109,"韩遂",2,70,67,61,69,80,"2.0",4,8));//109
            datas.Add(sheet0_RowData.init(110,"陈群",4,22,51,96,28,73,"1.0",4,8));//110
            datas.Add(sheet0_RowData.init(111,"王浪",4,30,55,81,34,51,"1.0",4,8));//111
            datas.Add(sheet0_RowData.init(112,"杨修",4,25,51,79,30,43,"1.0",4,8));//112
            datas.Add(sheet0_RowData.init(113,"简雍",4,29,55,71,29,74,"1.0",4,8));//113
            datas.Add(sheet0_RowData.init(114,"董和",4,19,46,87,21,76,"1.0",4,8));//114
            datas.Add(sheet0_RowData.init(115,"秦宓",4,31,57,78,47,76,"1.0",4,8));//115
            datas.Add(sheet0_RowData.init(116,"阚泽",4,35,58,86,32,73,"1.0",4,8));//116
            datas.Add(sheet0_RowData.init(117,"严畯",4,18,49,84,22,72,"1.0",4,8));//117
            datas.Add(sheet0_RowData.init(118,"薛综",4,23,50,80,29,63,"1.0",4,8));//118
            datas.Add(sheet0_RowData.init(119,"王允",4,19,46,80,26,76,"1.0",4,8));//119
            datas.Add(sheet0_RowData.init(120,"许攸",4,14,56,56,25,23,"1.0",3,6));//120
            datas.Add(sheet0_RowData.init(121,"刘繇",4,46,33,70,43,64,"1.0",3,6));//121
            datas.Add(sheet0_RowData.init(122,"陈珪",4,35,57,77,36,76,"1.0",3,6));//122
            datas.Add(sheet0_RowData.init(123,"曹纯",1,49,35,35,45,72,"2.0",3,6));//123
            datas.Add(sheet0_RowData.init(124,"陈武",1,45,40,23,48,30,"2.0",3,6));//124
            datas.Add(sheet0_RowData.init(125,"朱治",1,39,50,73,49,75,"2.0",4,8));//125
            datas.Add(sheet0_RowData.init(126,"夏侯恩",3,50,36,45,44,71,"2.0",3,6));//126
            datas.Add(sheet0_RowData.init(127,"程远志",3,74,11,24,69,35,"2.0",3,6));//127
            datas.Add(sheet0_RowData.init(128,"朱然",3,48,28,60,41,75,"2.0",3,6));//128
            datas.Add(sheet0_RowData.init(129,"霍峻",3,46,51,62,56,70,"2.0",3,6));//129
            datas.Add(sheet0_RowData.init(130,"严白虎",2,49,25,21,46,41,"2.0",3,6));//130
            datas.Add(sheet0_RowData.init(131,"蔡瑁",2,35,39,72,53,62,"2.0",3,6));//131
            datas.Add(sheet0_RowData.init(132,"黄权",2,41,57,79,45,78,"2.0",4,8));//132
            datas.Add(sheet0_RowData.init(133,"祖茂",2,49,43,53,49,65,"2.0",3,6));//133
            datas.Add(sheet0_RowData.init(134,"张燕",3,81,57,48,76,50,"2.0",4,8));//134
            datas.Add(sheet0_RowData.init(135,"张曼成",1,81,45,45,75,40,"2.0",4,8));//135
            datas.Add(sheet0_RowData.init(136,"马元义",1,82,62,61,73,50,"2.0",4,8));//136
            datas.Add(sheet0_RowData.init(137,"裴元绍",3,65,27,25,49,27,"2.0",3,6));//137
            datas.Add(sheet0_RowData.init(138,"何仪",1,69,36,10,56,40,"2.0",3,6));//138
            datas.Add(sheet0_RowData.init(139,"眭固",3,71,38,7,63,40,"2.0",3,6));//139
            datas.Add(sheet0_RowData.init(140,"管亥",3,82,10,10,70,30,"2.0",4,8));//140
            datas.Add(sheet0_RowData.init(141,"赵弘",1,72,28,22,66,23,"2.0",3,6));//141
            datas.Add(sheet0_RowData.init(142,"刘辟",4,70,47,37,70,35,"2.0",3,6));//142
            datas.Add(sheet0_RowData.init(143,"卞喜",1,70,62,37,56,26,"2.0",3,6));//143
            datas.Add(sheet0_RowData.init(144,"李儒",3,50,95,50,80,66,"2,0",5,10));//144
            datas.Add(sheet0_RowData.init(145,"张绣",3,89,75,70,88,68,"2.0",4,8));//145
            datas.Add(sheet0_RowData.init(146,"田丰",4,65,95,86,78,72,"1,0",5,10));//146
            datas.Add(sheet0_RowData.init(147,"夏候渊",4,90,80,42,92,70,"2,0",5,10));//147
            datas.Add(sheet0_RowData.init(148,"曹休",1,87,56,40,85,68,"2.0",4,8));//148
            datas.Add(sheet0_RowData.init(149,"潘璋",3,86,60,50,88,70,"2.0",4,8));//149
            datas.Add(sheet0_RowData.init(150,"孙桓",4,84,86,60,82,72,"2.0",4,8));//150
            datas.Add(sheet0_RowData.init(151,"阿会喃",4,73,30,66,64,42,"2.0",3,6));//151
            datas.Add(sheet0_RowData.init(152,"带来洞主",2,53,52,55,51,50,"2.0",3,6));//152
            datas.Add(sheet0_RowData.init(153,"陆抗",2,65,87,85,91,90,"1,0",5,10));//153
            // Last row, id 154. datas.Count is 154 once this line runs, and that count bounds
            // every column loop below.
            datas.Add(sheet0_RowData.init(154,"丁奉",2,83,64,60,40,60,"2.0",4,8));//154
            // The column phase begins. Each list is created empty and filled in datas order, so
            // col_1s ends up as 1, 2, …, 154.
            col_1s=new List<int>();
            // Reads datas.Count on each pass. Because nothing adds rows during these loops, each
            // loop runs exactly 154 times.
            for(int i=0;i< datas.Count;i++)
            {
                col_1s.Add(datas[i].col_1);
            }
            // Names are copied as references to the same strings held in the rows.
            col_2s=new List<string>();
            for(int i=0;i< datas.Count;i++)
            {
                col_2s.Add(datas[i].col_2);
            }
            // col_3 values in the table are in the range 1 to 4. This list keeps them in row
            // order, so a filter over col_3s gives indexes that also work on datas.
            col_3s=new List<int>();
            for(int i=0;i< datas.Count;i++)
            {
                col_3s.Add(datas[i].col_3);
            }
            // col_4s to col_8s hold the five stat columns. They are separate lists, so sorting one
            // of them breaks its index match with datas and the other columns.
            col_4s=new List<int>();
            for(int i=0;i< datas.Count;i++)
            {
                col_4s.Add(datas[i].col_4);
            }
            col_5s=new List<int>();
            for(int i=0;i< datas.Count;i++)
            {
                col_5s.Add(datas[i].col_5);
            }
            col_6s=new List<int>();
            for(int i=0;i< datas.Count;i++)
            {
                col_6s.Add(datas[i].col_6);
            }
            col_7s=new List<int>();
            for(int i=0;i< datas.Count;i++)
            {
                col_7s.Add(datas[i].col_7);
            }
            col_8s=new List<int>();
            for(int i=0;i< datas.Count;i++)
            {
                col_8s.Add(datas[i].col_8);
            }
            // The text values are copied unchanged, in the same form start added them.
            col_9s=new List<string>();
            for(int i=0;i< datas.Count;i++)
            {
                col_9s.Add(datas[i].col_9);
            }
            // col_10s and col_11s come from the last two init arguments. Their index pairs keep
            // the two-to-one ratio the rows have.
            col_10s=new List<int>();
            for(int i=0;i< datas.Count;i++)
            {
                col_10s.Add(datas[i].col_10);
            }
            // The last column list is built here. When this loop ends, all eleven lists have the
            // same length as datas, and instanse returns.
            col_11s=new List<int>();
            for(int i=0;i< datas.Count;i++)
            {
                col_11s.Add(datas[i].col_11);
            }
        }
    }
}
