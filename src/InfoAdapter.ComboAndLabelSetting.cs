/*
 * Keeps combo detail rows, which are matched by menuid and mamoncon and carry a quantity counter.
 * Adding an item inserts a row or increments the counter, and removing one decrements it or
 * deletes the row when the counter reaches 1. Both return integer status codes. Two small helpers
 * create and test the 'intem_checked' config row.
 */
using System;

namespace talvozo
{
    public partial class InfoAdapter
    {
        /// <summary>
        /// Returns 1 when a new row is inserted and 2 when an existing row's soluong is
        /// incremented. It returns -1 if the insert affects no row and -2 if the update does not
        /// change exactly one row; duplicate rows would also cause this.
        /// </summary>
        public int updatecombo_detail(string menuid_combo, string mamon_in_combo, string soluong, string gia_muattaicombo)
        {
            int check_mathang_in_menu = ExecuteGetInt("select count() from combo where menuid = '" + EscapeSql(menuid_combo) + "' and mamoncon='" + EscapeSql(mamon_in_combo) + "'", 0);
            if (check_mathang_in_menu == 0)
            {
                // Values go in table column order: menu id, item code, the given quantity, the
                // literal 1, and the price.
                String sql2 = "insert into combo  values ('{0}','{1}','{2}',1,'{3}');";
                if (sqlite.ExecuteNonQuery(String.Format(sql2, EscapeSql(menuid_combo), EscapeSql(mamon_in_combo), EscapeSql(soluong), EscapeSql(gia_muattaicombo))) <= 0) return -1;

                return 1;
            }
            else
            {
                if (check_mathang_in_menu > 0)
                {
                    if (sqlite.ExecuteNonQuery("update combo set soluong = soluong +1 where menuid = '" + EscapeSql(menuid_combo) + "' and mamoncon='" + EscapeSql(mamon_in_combo) + "'") != 1) return -2;
                    return 2;
                }
                else
                {
                    return -3;
                }
            }
        }
        /// <summary>
        /// Returns -1 when no matching row exists, 2 when the row is deleted, 1 when the row is
        /// decremented, -3 on a failed delete and -2 if the decrement does not change exactly one
        /// row.
        /// </summary>
        public int deletecombo_detail(string menuid_combo, string mamon_in_combo, string soluong, string gia_muattaicombo)
        {
            int check_ton_tai_combo_detail = ExecuteGetInt("select count() from combo where menuid = '" + EscapeSql(menuid_combo) + "' and mamoncon='" + EscapeSql(mamon_in_combo) + "'", 0);
            if (check_ton_tai_combo_detail != 0)
            {
                // A quantity of 1 removes the row. For example, quantity 3 becomes 2 and returns
                // 1, while quantity 1 deletes the row and returns 2.
                if (ExecuteGetInt("select count() from combo where menuid = '" + EscapeSql(menuid_combo) + "' and mamoncon='" + EscapeSql(mamon_in_combo) + "' and soluong =1", 0) != 0)
                {
                    string sql2 = "delete from combo where menuid = '" + EscapeSql(menuid_combo) + "' and mamoncon='" + EscapeSql(mamon_in_combo) + "'";
                    if (sqlite.ExecuteNonQuery(sql2) <= 0) return -3;

                    return 2;
                }
                else
                {
                    if (sqlite.ExecuteNonQuery("update combo set soluong = soluong -1 where menuid = '" + EscapeSql(menuid_combo) + "' and mamoncon='" + EscapeSql(mamon_in_combo) + "'") != 1) return -2;
                    return 1;
                }
            }
            else
            {
                return -1;
            }
        }
        /// <summary>
        /// Inserts the 'intem_checked' key with number 0 without checking whether it already
        /// exists; existprintcheck is the existence test.
        /// </summary>
        public bool insert_configs20()
        {
            String sql = "insert into configs (key, number) values ('{0}',{1});";
            bool done = sqlite.ExecuteNonQuery(String.Format(sql, "intem_checked", 0)) > 0;

            return done;
        }
        /// <summary>
        /// True when at least one 'intem_checked' row is present.
        /// </summary>
        public bool existprintcheck()
        {
            if (sqlite.ExecuteGetData("select * from configs where key= 'intem_checked'").Rows.Count < 1)
            {
                return false;
            }
            return true;
        }

    }
}
