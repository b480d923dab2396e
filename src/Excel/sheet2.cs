/*
 * Holds a fixed table of 122 rows, each a sheet2_RowData built from literal values, behind a
 * lazily created shared instance. The first read of instanse creates the object, gives it an empty
 * datas list and calls start. start appends every row in id order and then copies each field into
 * its own column list. Callers can read a whole row through datas[i] or one field through
 * col_Ns[i], and the same index i names the same row in all of them. Nothing refills these lists
 * later, so the column lists reflect the rows only as they stood when start finished.
 */
namespace Excel
{
    /// <summary>
    /// The class declares no constructor, so new sheet2() compiles but leaves datas and every
    /// col_Ns list null, because only the private start fills them; go through instanse to get a
    /// filled table.
    /// </summary>
    public class sheet2
    {
        /// <summary>
        /// Backing field for instanse; null until the first read, then kept for the rest of the run
        /// since nothing here resets it.
        /// </summary>
        private static sheet2 _instanse;
        /// <summary>
        /// Rows in the order start adds them; col_1 runs 1 to 122 with no gaps, so the row whose
        /// col_1 is n sits at index n - 1 (col_1 12 is datas[11]). Rows added here later do not
        /// appear in the col_Ns lists.
        /// </summary>
        public System.Collections.Generic.List<sheet2_RowData> datas;
        /// <summary>
        /// Every read after the first returns the same object, so a change made through one
        /// caller's reference, such as editing a row's field, is seen by all callers.
        /// </summary>
        public static sheet2 instanse
        {
            get
            {
                // The null check is what limits the build to the first read; later reads go
                // straight to the return.
                if (null == _instanse)
                {
                    _instanse = new sheet2();
                    // datas has to exist before start runs, since start begins by calling Add on
                    // it; swapping these two lines would throw a NullReferenceException.
                    _instanse.datas = new System.Collections.Generic.List<sheet2_RowData>();
                    _instanse.start();
                }
                return _instanse;
            }
        }


        /// <summary>
        /// Fills the table in two steps whose order matters: first all 122 rows are added, then
        /// thirteen loops copy each field of every row into the matching col_Ns list. Each loop
        /// runs to datas.Count, so with 122 rows every list ends with 122 entries, index for index
        /// with datas.
        /// </summary>
        private void start()
        {
            // Rows 1 to 10 have col_3 1, a nonzero col_4 and col_5 0; in each, col_6 equals col_7,
            // col_8 is 20, col_9 is 10, col_10 to col_12 are 0, and col_13 climbs 1, 10, 20 and so
            // on up to 90.
            this.datas.Add(sheet2_RowData.init(1,"木马",1,10,0,50,50,20,10,0,0,0,1));
            this.datas.Add(sheet2_RowData.init(2,"铁马",1,20,0,250,250,20,10,0,0,0,10));
            this.datas.Add(sheet2_RowData.init(3,"铜马",1,35,0,500,500,20,10,0,0,0,20));
            this.datas.Add(sheet2_RowData.init(4,"战马",1,50,0,1000,1000,20,10,0,0,0,30));
            this.datas.Add(sheet2_RowData.init(5,"追风战马",1,100,0,1500,1500,20,10,0,0,0,40));
            this.datas.Add(sheet2_RowData.init(6,"烈火战马",1,200,0,2000,2000,20,10,0,0,0,50));
            this.datas.Add(sheet2_RowData.init(7,"闪电战马",1,350,0,2500,2500,20,10,0,0,0,60));
            this.datas.Add(sheet2_RowData.init(8,"疾风龙驹",1,500,0,3000,3000,20,10,0,0,0,70));
            this.datas.Add(sheet2_RowData.init(9,"赤炎龙驹",1,700,0,3500,3500,20,10,0,0,0,80));
            this.datas.Add(sheet2_RowData.init(10,"狂怒龙驹",1,1000,0,4000,4000,20,10,0,0,0,90));
            // Rows 11 to 20 swap the pattern: col_3 is 2, col_4 is 0 and col_5 carries the 10 to
            // 1000 progression, with the other numeric columns matching rows 1 to 10.
            this.datas.Add(sheet2_RowData.init(11,"木甲",2,0,10,50,50,20,10,0,0,0,1));
            // The col_2 text of this row appears again at id 117, so col_2 does not identify a row
            // uniquely; a first-match search on that text returns id 12, not 117.
            this.datas.Add(sheet2_RowData.init(12,"铁甲",2,0,20,250,250,20,10,0,0,0,10));
            this.datas.Add(sheet2_RowData.init(13,"铜甲",2,0,35,500,500,20,10,0,0,0,20));
            this.datas.Add(sheet2_RowData.init(14,"战甲",2,0,50,1000,1000,20,10,0,0,0,30));
            this.datas.Add(sheet2_RowData.init(15,"追风铠甲",2,0,100,1500,1500,20,10,0,0,0,40));
            this.datas.Add(sheet2_RowData.init(16,"烈火铠甲",2,0,200,2000,2000,20,10,0,0,0,50));
            this.datas.Add(sheet2_RowData.init(17,"闪电铠甲",2,0,350,2500,2500,20,10,0,0,0,60));
            this.datas.Add(sheet2_RowData.init(18,"疾风铠甲",2,0,500,3000,3000,20,10,0,0,0,70));
            this.datas.Add(sheet2_RowData.init(19,"赤炎铠甲",2,0,700,3500,3500,20,10,0,0,0,80));
            this.datas.Add(sheet2_RowData.init(20,"狂怒铠甲",2,0,1000,4000,4000,20,10,0,0,0,90));
            // Rows 21 to 50 form three more blocks of ten, each repeating the numbers of rows 1 to
            // 10 column for column, so only col_1 and col_2 tell them apart.
            this.datas.Add(sheet2_RowData.init(21,"木枪",1,10,0,50,50,20,10,0,0,0,1));
            this.datas.Add(sheet2_RowData.init(22,"铁枪",1,20,0,250,250,20,10,0,0,0,10));
            this.datas.Add(sheet2_RowData.init(23,"铜枪",1,35,0,500,500,20,10,0,0,0,20));
            this.datas.Add(sheet2_RowData.init(24,"战枪",1,50,0,1000,1000,20,10,0,0,0,30));
            this.datas.Add(sheet2_RowData.init(25,"追风战枪",1,100,0,1500,1500,20,10,0,0,0,40));
            this.datas.Add(sheet2_RowData.init(26,"烈火战枪",1,200,0,2000,2000,20,10,0,0,0,50));
            this.datas.Add(sheet2_RowData.init(27,"闪电战枪",1,350,0,2500,2500,20,10,0,0,0,60));
            this.datas.Add(sheet2_RowData.init(28,"疾风战枪",1,500,0,3000,3000,20,10,0,0,0,70));
            this.datas.Add(sheet2_RowData.init(29,"赤炎战枪",1,700,0,3500,3500,20,10,0,0,0,80));
            this.datas.Add(sheet2_RowData.init(30,"狂怒战枪",1,1000,0,4000,4000,20,10,0,0,0,90));
            this.datas.Add(sheet2_RowData.init(31,"木刀盾",1,10,0,50,50,20,10,0,0,0,1));
            this.datas.Add(sheet2_RowData.init(32,"铁刀盾",1,20,0,250,250,20,10,0,0,0,10));
            this.datas.Add(sheet2_RowData.init(33,"铜刀盾",1,35,0,500,500,20,10,0,0,0,20));
            this.datas.Add(sheet2_RowData.init(34,"战刀盾",1,50,0,1000,1000,20,10,0,0,0,30));
            this.datas.Add(sheet2_RowData.init(35,"追风刀盾",1,100,0,1500,1500,20,10,0,0,0,40));
            this.datas.Add(sheet2_RowData.init(36,"烈火刀盾",1,200,0,2000,2000,20,10,0,0,0,50));
            this.datas.Add(sheet2_RowData.init(37,"闪电刀盾",1,350,0,2500,2500,20,10,0,0,0,60));
            this.datas.Add(sheet2_RowData.init(38,"疾风刀盾",1,500,0,3000,3000,20,10,0,0,0,70));
            this.datas.Add(sheet2_RowData.init(39,"赤炎刀盾",1,700,0,3500,3500,20,10,0,0,0,80));
            this.datas.Add(sheet2_RowData.init(40,"狂怒刀盾",1,1000,0,4000,4000,20,10,0,0,0,90));
            this.datas.Add(sheet2_RowData.init(41,"木弓",1,10,0,50,50,20,10,0,0,0,1));
            this.datas.Add(sheet2_RowData.init(42,"铁弓",1,20,0,250,250,20,10,0,0,0,10));
            this.datas.Add(sheet2_RowData.init(43,"铜弓",1,35,0,500,500,20,10,0,0,0,20));
            this.datas.Add(sheet2_RowData.init(44,"战弓",1,50,0,1000,1000,20,10,0,0,0,30));
            this.datas.Add(sheet2_RowData.init(45,"追风战弓",1,100,0,1500,1500,20,10,0,0,0,40));
            this.datas.Add(sheet2_RowData.init(46,"烈火战弓",1,200,0,2000,2000,20,10,0,0,0,50));
            this.datas.Add(sheet2_RowData.init(47,"闪电战弓",1,350,0,2500,2500,20,10,0,0,0,60));
            this.datas.Add(sheet2_RowData.init(48,"疾风战弓",1,500,0,3000,3000,20,10,0,0,0,70));
            this.datas.Add(sheet2_RowData.init(49,"赤炎战弓",1,700,0,3500,3500,20,10,0,0,0,80));
            this.datas.Add(sheet2_RowData.init(50,"狂怒战弓",1,1000,0,4000,4000,20,10,0,0,0,90));
            // From id 51 to the end, col_3 is 3, col_4 to col_9 and col_13 are all 0, col_10 and
            // col_11 carry the values and col_12 is 0, 1 or 2. In ids 51 to 78, col_11 is a tenth
            // of col_10 (80 and 8 at id 52) in every row but id 55, where both are 50.
            this.datas.Add(sheet2_RowData.init(51,"新手小刀",3,0,0,0,0,0,0,10,1,0,0));
            this.datas.Add(sheet2_RowData.init(52,"铁刀",3,0,0,0,0,0,0,80,8,2,0));
            this.datas.Add(sheet2_RowData.init(53,"青铜刀",3,0,0,0,0,0,0,160,16,2,0));
            this.datas.Add(sheet2_RowData.init(54,"斩马刀",3,0,0,0,0,0,0,300,30,2,0));
            this.datas.Add(sheet2_RowData.init(55,"眉尖刀",3,0,0,0,0,0,0,50,50,2,0));
            this.datas.Add(sheet2_RowData.init(56,"长剑",3,0,0,0,0,0,0,80,8,0,0));
            this.datas.Add(sheet2_RowData.init(57,"长铁剑",3,0,0,0,0,0,0,160,16,0,0));
            this.datas.Add(sheet2_RowData.init(58,"青虹剑",3,0,0,0,0,0,0,300,30,0,0));
            this.datas.Add(sheet2_RowData.init(59,"七星宝剑",3,0,0,0,0,0,0,500,50,0,0));
            this.datas.Add(sheet2_RowData.init(60,"无尘宝剑",3,0,0,0,0,0,0,1000,100,0,0));
            this.datas.Add(sheet2_RowData.init(61,"长矛",3,0,0,0,0,0,0,80,8,2,0));
            this.datas.Add(sheet2_RowData.init(62,"戟",3,0,0,0,0,0,0,160,16,2,0));
            this.datas.Add(sheet2_RowData.init(63,"单钩戟",3,0,0,0,0,0,0,300,30,2,0));
            this.datas.Add(sheet2_RowData.init(64,"双钩戟",3,0,0,0,0,0,0,500,50,2,0));
            this.datas.Add(sheet2_RowData.init(65,"狼牙枪 ",3,0,0,0,0,0,0,600,60,2,0));
            this.datas.Add(sheet2_RowData.init(66,"龙牙枪",3,0,0,0,0,0,0,700,70,2,0));
            this.datas.Add(sheet2_RowData.init(67,"杂羽扇",3,0,0,0,0,0,0,80,8,1,0));
            this.datas.Add(sheet2_RowData.init(68,"羽扇",3,0,0,0,0,0,0,160,16,1,0));
            this.datas.Add(sheet2_RowData.init(69,"羽扇.改",3,0,0,0,0,0,0,300,30,1,0));
            this.datas.Add(sheet2_RowData.init(70,"风水扇",3,0,0,0,0,0,0,500,50,1,0));
            this.datas.Add(sheet2_RowData.init(71,"阴阳扇",3,0,0,0,0,0,0,600,60,1,0));
            this.datas.Add(sheet2_RowData.init(72,"流光扇",3,0,0,0,0,0,0,700,70,1,0));
            this.datas.Add(sheet2_RowData.init(73,"紫月扇",3,0,0,0,0,0,0,800,80,1,0));
            this.datas.Add(sheet2_RowData.init(74,"烈焰火扇",3,0,0,0,0,0,0,1000,100,1,0));
            this.datas.Add(sheet2_RowData.init(75,"银戒指",3,0,0,0,0,0,0,300,30,0,0));
            this.datas.Add(sheet2_RowData.init(76,"金戒指",3,0,0,0,0,0,0,500,50,0,0));
            this.datas.Add(sheet2_RowData.init(77,"星云戒指",3,0,0,0,0,0,0,600,60,0,0));
            this.datas.Add(sheet2_RowData.init(78,"真龙戒指",3,0,0,0,0,0,0,800,80,0,0));
            // From here the rows come in groups that reuse one col_10 progression: 10, 30, 60, 120
            // with col_11 5, 15, 30, 60 for ids 79 to 86, then 6, 24, 58, 90, 150, 240 in each
            // group of six from id 87 on.
            this.datas.Add(sheet2_RowData.init(79,"粗旧披风",3,0,0,0,0,0,0,10,5,0,0));
            this.datas.Add(sheet2_RowData.init(80,"轻甲披风",3,0,0,0,0,0,0,30,15,0,0));
            this.datas.Add(sheet2_RowData.init(81,"真武披风",3,0,0,0,0,0,0,60,30,0,0));
            this.datas.Add(sheet2_RowData.init(82,"神武披风",3,0,0,0,0,0,0,120,60,0,0));
            this.datas.Add(sheet2_RowData.init(83,"粗旧护手",3,0,0,0,0,0,0,10,5,0,0));
            this.datas.Add(sheet2_RowData.init(84,"轻甲护手",3,0,0,0,0,0,0,30,15,0,0));
            this.datas.Add(sheet2_RowData.init(85,"真武护手",3,0,0,0,0,0,0,60,30,0,0));
            this.datas.Add(sheet2_RowData.init(86,"神武护手",3,0,0,0,0,0,0,120,60,0,0));
            this.datas.Add(sheet2_RowData.init(87,"布帽",3,0,0,0,0,0,0,6,2,1,0));
            this.datas.Add(sheet2_RowData.init(88,"文士帽",3,0,0,0,0,0,0,24,8,1,0));
            this.datas.Add(sheet2_RowData.init(89,"谋士帽",3,0,0,0,0,0,0,58,16,1,0));
            this.datas.Add(sheet2_RowData.init(90,"军师帽",3,0,0,0,0,0,0,90,30,1,0));
            this.datas.Add(sheet2_RowData.init(91,"智者帽",3,0,0,0,0,0,0,150,50,1,0));
            this.datas.Add(sheet2_RowData.init(92,"真.智者帽",3,0,0,0,0,0,0,240,70,1,0));
            this.datas.Add(sheet2_RowData.init(93,"粗头巾",3,0,0,0,0,0,0,6,2,2,0));
            this.datas.Add(sheet2_RowData.init(94,"轻头巾",3,0,0,0,0,0,0,24,8,2,0));
            this.datas.Add(sheet2_RowData.init(95,"力量头巾",3,0,0,0,0,0,0,58,16,2,0));
            this.datas.Add(sheet2_RowData.init(96,"武者头巾",3,0,0,0,0,0,0,90,30,2,0));
            this.datas.Add(sheet2_RowData.init(97,"青龙头巾",3,0,0,0,0,0,0,150,50,2,0));
            this.datas.Add(sheet2_RowData.init(98,"真.青龙头巾",3,0,0,0,0,0,0,240,70,2,0));
            this.datas.Add(sheet2_RowData.init(99,"铁头盔",3,0,0,0,0,0,0,6,2,2,0));
            this.datas.Add(sheet2_RowData.init(100,"青铜头盔",3,0,0,0,0,0,0,24,8,2,0));
            this.datas.Add(sheet2_RowData.init(101,"力量头盔",3,0,0,0,0,0,0,58,16,2,0));
            this.datas.Add(sheet2_RowData.init(102,"猛虎战盔",3,0,0,0,0,0,0,90,30,2,0));
            this.datas.Add(sheet2_RowData.init(103,"武者重盔",3,0,0,0,0,0,0,150,50,2,0));
            this.datas.Add(sheet2_RowData.init(104,"玄武重盔",3,0,0,0,0,0,0,240,70,2,0));
            // Ids 105 to 122 keep the col_10 steps of ids 87 to 104 but raise col_11 to 5, 10, 20,
            // 40, 60, 90.
            this.datas.Add(sheet2_RowData.init(105,"布衣",3,0,0,0,0,0,0,6,5,1,0));
            this.datas.Add(sheet2_RowData.init(106,"文士布衣",3,0,0,0,0,0,0,24,10,1,0));
            this.datas.Add(sheet2_RowData.init(107,"谋士长袍",3,0,0,0,0,0,0,58,20,1,0));
            this.datas.Add(sheet2_RowData.init(108,"军师长袍",3,0,0,0,0,0,0,90,40,1,0));
            this.datas.Add(sheet2_RowData.init(109,"智者长袍",3,0,0,0,0,0,0,150,60,1,0));
            this.datas.Add(sheet2_RowData.init(110,"真.智者袍",3,0,0,0,0,0,0,240,90,1,0));
            this.datas.Add(sheet2_RowData.init(111,"粗皮甲",3,0,0,0,0,0,0,6,5,2,0));
            this.datas.Add(sheet2_RowData.init(112,"轻皮甲",3,0,0,0,0,0,0,24,10,2,0));
            this.datas.Add(sheet2_RowData.init(113,"力量皮甲",3,0,0,0,0,0,0,58,20,2,0));
            this.datas.Add(sheet2_RowData.init(114,"武者皮甲",3,0,0,0,0,0,0,90,40,2,0));
            this.datas.Add(sheet2_RowData.init(115,"青龙皮甲",3,0,0,0,0,0,0,150,60,2,0));
            this.datas.Add(sheet2_RowData.init(116,"真.青龙皮甲",3,0,0,0,0,0,0,240,90,2,0));
            // Same col_2 text as id 12; the two rows differ in every numeric column except col_4.
            this.datas.Add(sheet2_RowData.init(117,"铁甲",3,0,0,0,0,0,0,6,5,2,0));
            this.datas.Add(sheet2_RowData.init(118,"青铜甲",3,0,0,0,0,0,0,24,10,2,0));
            this.datas.Add(sheet2_RowData.init(119,"力量战甲",3,0,0,0,0,0,0,58,20,2,0));
            this.datas.Add(sheet2_RowData.init(120,"猛虎战甲",3,0,0,0,0,0,0,90,40,2,0));
            this.datas.Add(sheet2_RowData.init(121,"武者重甲",3,0,0,0,0,0,0,150,60,2,0));
            this.datas.Add(sheet2_RowData.init(122,"玄武重甲",3,0,0,0,0,0,0,240,90,2,0));
            // The column lists are built only after the last row is added; running these loops
            // earlier would give lists shorter than datas.
            col_1s = new System.Collections.Generic.List<int>();
            // The same loop shape repeats for each column: pass i copies datas[i]'s field, so
            // col_3s[i] holds the col_3 of the row at datas[i] as it was at build time.
            for (int i = 0; i < datas.Count; i++)
            {
                // col_1 is an int, so the list stores the value itself; setting datas[0].col_1
                // later leaves col_1s[0] unchanged.
                col_1s.Add(datas[i].col_1);
            }
            col_2s = new System.Collections.Generic.List<string>();
            for (int i = 0; i < datas.Count; i++)
            {
                // The list gets the row's string reference; since strings are immutable, a later
                // assignment to a row's col_2 changes only that row and col_2s keeps the old text.
                col_2s.Add(datas[i].col_2);
            }
            col_3s = new System.Collections.Generic.List<int>();
            for (int i = 0; i < datas.Count; i++)
            {
                col_3s.Add(datas[i].col_3);
            }
            col_4s = new System.Collections.Generic.List<int>();
            for (int i = 0; i < datas.Count; i++)
            {
                col_4s.Add(datas[i].col_4);
            }
            col_5s = new System.Collections.Generic.List<int>();
            for (int i = 0; i < datas.Count; i++)
            {
                col_5s.Add(datas[i].col_5);
            }
            col_6s = new System.Collections.Generic.List<int>();
            for (int i = 0; i < datas.Count; i++)
            {
                col_6s.Add(datas[i].col_6);
            }
            col_7s = new System.Collections.Generic.List<int>();
            for (int i = 0; i < datas.Count; i++)
            {
                col_7s.Add(datas[i].col_7);
            }
            col_8s = new System.Collections.Generic.List<int>();
            for (int i = 0; i < datas.Count; i++)
            {
                col_8s.Add(datas[i].col_8);
            }
            col_9s = new System.Collections.Generic.List<int>();
            for (int i = 0; i < datas.Count; i++)
            {
                col_9s.Add(datas[i].col_9);
            }
            col_10s = new System.Collections.Generic.List<int>();
            for (int i = 0; i < datas.Count; i++)
            {
                col_10s.Add(datas[i].col_10);
            }
            col_11s = new System.Collections.Generic.List<int>();
            for (int i = 0; i < datas.Count; i++)
            {
                col_11s.Add(datas[i].col_11);
            }
            col_12s = new System.Collections.Generic.List<int>();
            for (int i = 0; i < datas.Count; i++)
            {
                col_12s.Add(datas[i].col_12);
            }
            col_13s = new System.Collections.Generic.List<int>();
            for (int i = 0; i < datas.Count; i++)
            {
                // Last column copied; after this every col_Ns list has the same Count as datas.
                col_13s.Add(datas[i].col_13);
            }
        }

        /// <summary>
        /// Column views of datas, one per row field, with col_2s the only string list. They are
        /// null until start runs and are not updated when datas or its rows change.
        /// </summary>
        public System.Collections.Generic.List<int> col_1s;
        public System.Collections.Generic.List<string> col_2s;
        public System.Collections.Generic.List<int> col_3s;
        public System.Collections.Generic.List<int> col_4s;
        public System.Collections.Generic.List<int> col_5s;
        public System.Collections.Generic.List<int> col_6s;
        public System.Collections.Generic.List<int> col_7s;
        public System.Collections.Generic.List<int> col_8s;
        public System.Collections.Generic.List<int> col_9s;
        public System.Collections.Generic.List<int> col_10s;
        public System.Collections.Generic.List<int> col_11s;
        public System.Collections.Generic.List<int> col_12s;
        public System.Collections.Generic.List<int> col_13s;
    }
}
