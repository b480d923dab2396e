/*
 * Plain row type for sheet2: thirteen public fields named by column number, with col_2 the only
 * string, plus static factories to build a row and to copy one.
 */
namespace Excel
{
    public class sheet2_RowData
    {
        /// <summary>
        /// Returns a new row with every field copied, so editing the copy leaves item alone; a null
        /// item throws a NullReferenceException when its fields are read.
        /// </summary>
        public static sheet2_RowData clone(sheet2_RowData item)
        {
            return new sheet2_RowData() {col_1 = item.col_1,col_2 = item.col_2,col_3 = item.col_3,col_4 = item.col_4,col_5 = item.col_5,col_6 = item.col_6,col_7 = item.col_7,col_8 = item.col_8,col_9 = item.col_9,col_10 = item.col_10,col_11 = item.col_11,col_12 = item.col_12,col_13 = item.col_13};
        }
		/// <summary>
		/// Takes the thirteen values in column order and sets them through an object initializer;
		/// the calls in sheet2.start depend on this argument order.
		/// </summary>
		public static sheet2_RowData init(int col_1,string col_2,int col_3,int col_4,int col_5,int col_6,int col_7,int col_8,int col_9,int col_10,int col_11,int col_12,int col_13)
        {
            return new sheet2_RowData() {col_1 = col_1,col_2 = col_2,col_3 = col_3,col_4 = col_4,col_5 = col_5,col_6 = col_6,col_7 = col_7,col_8 = col_8,col_9 = col_9,col_10 = col_10,col_11 = col_11,col_12 = col_12,col_13 = col_13};
        }
        public int col_1;
        public string col_2;
        public int col_3;
        public int col_4;
        public int col_5;
        public int col_6;
        public int col_7;
        public int col_8;
        public int col_9;
        public int col_10;
        public int col_11;
        public int col_12;
        public int col_13;
    }
}
