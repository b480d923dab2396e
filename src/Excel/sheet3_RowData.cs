/*
 * Plain row type for sheet3 with an int col_1 and five string columns, plus factories to build a
 * row and to copy one.
 */
namespace Excel
{
    public class sheet3_RowData
    {
        /// <summary>
        /// Copies all six fields into a new row; the strings are shared but immutable, so edits to
        /// either row stay separate.
        /// </summary>
        public static sheet3_RowData clone(sheet3_RowData item)
        {
            return new sheet3_RowData() {col_1 = item.col_1,col_2 = item.col_2,col_3 = item.col_3,col_4 = item.col_4,col_5 = item.col_5,col_6 = item.col_6};
        }
		/// <summary>
		/// Assigns its arguments in column order, matching the calls in sheet3.start.
		/// </summary>
		public static sheet3_RowData init(int col_1,string col_2,string col_3,string col_4,string col_5,string col_6)
        {
            return new sheet3_RowData() {col_1 = col_1,col_2 = col_2,col_3 = col_3,col_4 = col_4,col_5 = col_5,col_6 = col_6};
        }
        public int col_1;
        public string col_2;
        public string col_3;
        public string col_4;
        public string col_5;
        public string col_6;
    }
}
