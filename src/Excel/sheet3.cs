/*
 * Holds a fixed table of eight sheet3_RowData rows behind a lazily created shared instance, built
 * the same way as sheet2. The first read of instanse creates the object, assigns an empty datas
 * list and calls start, which adds the rows and then copies each field into a column list. Here
 * col_1 is the only int column and col_2 through col_6 are strings.
 */
namespace Excel
{
    public class sheet3
    {
        private static sheet3 _instanse;
        public System.Collections.Generic.List<sheet3_RowData> datas;
        public static sheet3 instanse
        {
            get
            {
                if (null == _instanse)
                {
                    _instanse = new sheet3();
                    // Must come before start, which adds to datas straight away.
                    _instanse.datas = new System.Collections.Generic.List<sheet3_RowData>();
                    _instanse.start();
                }
                return _instanse;
            }
        }


        private void start()
        {
            // The rows carry col_1 1 to 8 in order, so datas[n - 1] is the row whose col_1 is n.
            // Cells with no text are passed as empty literals rather than null, and col_6 is one
            // in every row.
            this.datas.Add(sheet3_RowData.init(1,"去修建主城吧","消耗铁矿","武将名开始修建主城，主城获得了数值点耐久","主城升级了，主城等级为数值",""));
            this.datas.Add(sheet3_RowData.init(2,"去修建铁匠吧","消耗铁矿","武将名开始修建铁匠，铁匠获得了数值点耐久","铁匠升级了，铁匠等级为数值",""));
            this.datas.Add(sheet3_RowData.init(3,"去修建农场吧","消耗铁矿","武将名开始修建农场，农场获得了数值点耐久","农场升级了，农场等级为数值",""));
            this.datas.Add(sheet3_RowData.init(4,"去种田吧！","","武将名开始种田，获得了数值点粮食","主角名满在而归：主角名获得了数值点经验",""));
            this.datas.Add(sheet3_RowData.init(5,"打造装备吧","金币>关卡数x500x武将数","主角名在打造装备，武将名获得了装备名","主角名在打造装备，武将名的装备名强化到数值级",""));
            this.datas.Add(sheet3_RowData.init(6,"去打仗吧","粮食>战役消耗的粮食数","消耗粮食数值","",""));
            this.datas.Add(sheet3_RowData.init(7,"主角名遭到了攻击！！！","","","",""));
            this.datas.Add(sheet3_RowData.init(8,"去挖矿吧！","","武将名开始种田，获得了数值点铁矿","主角名满在而归：主角名获得了数值点经验",""));
            // The column lists are built only after all rows exist, one loop per field, giving six
            // lists of eight entries that line up index for index with datas and are not refreshed
            // later.
            col_1s = new System.Collections.Generic.List<int>();
            for (int i = 0; i < datas.Count; i++)
            {
                col_1s.Add(datas[i].col_1);
            }
            col_2s = new System.Collections.Generic.List<string>();
            for (int i = 0; i < datas.Count; i++)
            {
                col_2s.Add(datas[i].col_2);
            }
            col_3s = new System.Collections.Generic.List<string>();
            for (int i = 0; i < datas.Count; i++)
            {
                col_3s.Add(datas[i].col_3);
            }
            col_4s = new System.Collections.Generic.List<string>();
            for (int i = 0; i < datas.Count; i++)
            {
                col_4s.Add(datas[i].col_4);
            }
            col_5s = new System.Collections.Generic.List<string>();
            for (int i = 0; i < datas.Count; i++)
            {
                col_5s.Add(datas[i].col_5);
            }
            col_6s = new System.Collections.Generic.List<string>();
            for (int i = 0; i < datas.Count; i++)
            {
                col_6s.Add(datas[i].col_6);
            }
        }

        /// <summary>
        /// Null until start runs; a sheet3 made directly with new never gets them filled, since
        /// start is private.
        /// </summary>
        public System.Collections.Generic.List<int> col_1s;
        public System.Collections.Generic.List<string> col_2s;
        public System.Collections.Generic.List<string> col_3s;
        public System.Collections.Generic.List<string> col_4s;
        public System.Collections.Generic.List<string> col_5s;
        public System.Collections.Generic.List<string> col_6s;
    }
}
