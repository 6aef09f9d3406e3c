/*
 * Maps rows of the SQLite view vwMaintenance to objects and runs static queries against it. Each
 * Fill overload builds a new command on the shared DBCommand and DBConnection from
 * DBConnectSqlite. It loads the results into the static dtData table through an adapter, then
 * copies each row into a new vwMaintenance added to the static lstData. Both statics are replaced
 * on every Fill call, so callers read them right after the call that filled them. FindBy, IsExist,
 * GetUniqueList, GetMaxNumber and GetCount run single queries through the same shared command.
 * Every property carries a DataGUI attribute holding a caption, format string, visibility, width
 * and control name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;
using static DBConnectSqlite;

namespace synoro_V2
{
    public class vwMaintenance
    {
        /// <summary>
        /// Result list of the most recent Fill call. Each Fill assigns a new list rather than
        /// appending, so earlier results are dropped. FindBy and the counting methods do not touch
        /// it.
        /// </summary>
        public static List<vwMaintenance> lstData;
        /// <summary>
        /// Raw table behind lstData from the most recent Fill. lstData holds one object per row of
        /// this table, in the same order.
        /// </summary>
        public static DataTable dtData;

        /// <summary>
        /// Attributes with Visibility = false and an empty ControlName mark key columns that are
        /// carried but not shown.
        /// </summary>
        [DataGUI(GUIName = "guid", Formatting = "", Visibility = false, Width = 100, ControlName = "")]
        public Guid guid { get; set; }

        [DataGUI(GUIName = "رقم الطلب", Formatting = "N0", Visibility = true, Width = 100, ControlName = "TxtOrderNo")]
        public int OrderNo { get; set; }

        [DataGUI(GUIName = "الخدمة", Formatting = "", Visibility = true, Width = 100, ControlName = "TxtModel")]
        public string Model { get; set; }

        [DataGUI(GUIName = "accountguid", Formatting = "", Visibility = false, Width = 100, ControlName = "")]
        public Guid accountguid { get; set; }

        [DataGUI(GUIName = "العميل", Formatting = "", Visibility = true, Width = 100, ControlName = "Txtaccount")]
        public object account { get; set; }

        [DataGUI(GUIName = "رقم الجوال", Formatting = "", Visibility = true, Width = 100, ControlName = "TxtMobile")]
        public string Mobile { get; set; }

        [DataGUI(GUIName = "المستلم", Formatting = "", Visibility = true, Width = 100, ControlName = "TxtOperator")]
        public string Operator { get; set; }

        [DataGUI(GUIName = "تاريخ الإستلام", Formatting = "dd/MM/yyyy HH:mm", Visibility = true, Width = 100, ControlName = "dtMainDate")]
        public DateTime MainDate { get; set; }

        /// <summary>
        /// Numeric copy of MainDate. The date-range Fill overloads compare this column against
        /// DateTime.Ticks, so ranges only match if the view stores tick counts here.
        /// </summary>
        [DataGUI(GUIName = "MainDateD", Formatting = "", Visibility = false, Width = 100, ControlName = "TxtMainDateD")]
        public long MainDateD { get; set; }

        [DataGUI(GUIName = "تاريخ التسليم", Formatting = "dd/MM/yyyy HH:mm", Visibility = true, Width = 100, ControlName = "dtMainEndDate")]
        public DateTime MainEndDate { get; set; }

        /// <summary>
        /// Numeric copy of MainEndDate, compared against DateTime.Ticks by both
        /// FillWithDeliveryDate overloads.
        /// </summary>
        [DataGUI(GUIName = "MainEndDateD", Formatting = "", Visibility = false, Width = 100, ControlName = "TxtMainEndDateD")]
        public long MainEndDateD { get; set; }

        [DataGUI(GUIName = "التكلفة", Formatting = "N2", Visibility = true, Width = 100, ControlName = "TxtCost")]
        public decimal Cost { get; set; }

        [DataGUI(GUIName = "تكلفة القطع", Formatting = "N2", Visibility = true, Width = 100, ControlName = "TxtPcCost")]
        public decimal PcCost { get; set; }

        [DataGUI(GUIName = "المدفوعات", Formatting = "N2", Visibility = true, Width = 100, ControlName = "TxtPayment")]
        public decimal Payment { get; set; }

        [DataGUI(GUIName = "المتبقي", Formatting = "N2", Visibility = true, Width = 100, ControlName = "TxtRemain")]
        public decimal Remain { get; set; }

        [DataGUI(GUIName = "ملاحظات", Formatting = "", Visibility = true, Width = 100, ControlName = "TxtNote")]
        public string Note { get; set; }

        [DataGUI(GUIName = "الحالة", Formatting = "", Visibility = true, Width = 100, ControlName = "TxtMainState")]
        public string MainState { get; set; }

        [DataGUI(GUIName = "UserGuid", Formatting = "", Visibility = false, Width = 100, ControlName = "")]
        public Guid UserGuid { get; set; }

        /// <summary>
        /// Loads every row of the view. The row-copy loop below is repeated in every Fill overload,
        /// so a new view column must be added to each copy.
        /// </summary>
        public static void Fill()
        {
            lstData = new List<vwMaintenance>();
            dtData = new DataTable();
            // SELECT * means the column names read in the loop must all exist in the view. A
            // missing name makes the DataRow indexer throw.
            DBCommand = new SQLiteCommand("SELECT * FROM vwMaintenance", DBConnection);
            DBAdapter = new SQLiteDataAdapter(DBCommand);
            // The adapter fills dtData with one row per result. If the connection is closed, the
            // adapter opens it and closes it again afterwards.
            DBAdapter.Fill(dtData);

            foreach (DataRow row in dtData.Rows)
            {
                vwMaintenance m= new vwMaintenance();
                // Converts through ToString, so this works whether the provider returns a Guid or
                // text. A DBNull value becomes an empty string, which the Guid constructor rejects
                // with a FormatException.
                m.guid = new Guid(row["guid"].ToString());
                // Direct casts unbox the value, so the stored type must match exactly. A DBNull,
                // or an Int64 where int is expected, throws InvalidCastException.
                m.OrderNo = (int)row["OrderNo"];
                m.Model = (string)row["Model"];
                m.accountguid = new Guid(row["accountguid"].ToString());
                m.account = (object)row["account"];
                m.Mobile = (string)row["Mobile"];
                m.Operator = (string)row["Operator"];
                m.MainDate = (DateTime)row["MainDate"];
                m.MainDateD = (long)row["MainDateD"];
                m.MainEndDate = (DateTime)row["MainEndDate"];
                m.MainEndDateD = (long)row["MainEndDateD"];
                // Decimals are parsed from the value's text using the current culture, so any
                // numeric column type is accepted. For example, a stored 12.5 becomes "12.5" and
                // then 12.5m where the decimal separator is a dot.
                m.Cost = decimal.Parse(row["Cost"].ToString());
                m.PcCost = decimal.Parse(row["PcCost"].ToString());
                m.Payment = decimal.Parse(row["Payment"].ToString());
                m.Remain = decimal.Parse(row["Remain"].ToString());
                m.Note = (string)row["Note"];
                m.MainState = (string)row["MainState"];
                m.UserGuid = new Guid(row["UserGuid"].ToString());
                lstData.Add(m);
            }
        }

        /// <summary>
        /// Loads the rows whose guid equals the given value. The result still lands in lstData as a
        /// list, which is empty when nothing matches.
        /// </summary>
        public static void Fill(Guid guid)
        {
            lstData = new List<vwMaintenance>();
            dtData = new DataTable();
            DBCommand = new SQLiteCommand("SELECT * FROM vwMaintenance WHERE guid = @guid", DBConnection);
            // The Guid is passed as a Guid object. Whether it matches depends on how the provider
            // binds a Guid compared with how the view stores the column.
            DBCommand.Parameters.AddWithValue("@guid", guid);

            
            DBAdapter = new SQLiteDataAdapter(DBCommand);
            DBAdapter.Fill(dtData);

            foreach (DataRow row in dtData.Rows)
            {
                vwMaintenance m= new vwMaintenance();
                m.guid = new Guid(row["guid"].ToString());
                m.OrderNo = (int)row["OrderNo"];
                m.Model = (string)row["Model"];
                m.accountguid = new Guid(row["accountguid"].ToString());
                m.account = (object)row["account"];
                m.Mobile = (string)row["Mobile"];
                m.Operator = (string)row["Operator"];
                m.MainDate = (DateTime)row["MainDate"];
                m.MainDateD = (long)row["MainDateD"];
                m.MainEndDate = (DateTime)row["MainEndDate"];
                m.MainEndDateD = (long)row["MainEndDateD"];
                m.Cost = decimal.Parse(row["Cost"].ToString());
                m.PcCost = decimal.Parse(row["PcCost"].ToString());
                m.Payment = decimal.Parse(row["Payment"].ToString());
                m.Remain = decimal.Parse(row["Remain"].ToString());
                m.Note = (string)row["Note"];
                m.MainState = (string)row["MainState"];
                m.UserGuid = new Guid(row["UserGuid"].ToString());
                lstData.Add(m);
            }

            // Clearing leaves the shared command without parameters for any later reuse. Each
            // method builds a fresh command anyway.
            DBCommand.Parameters.Clear();

        }

        /// <summary>
        /// Inclusive range on the receive-date ticks, combined with an exact match on MainState.
        /// One day spans 864,000,000,000 ticks, so a range from some midnight to the next midnight
        /// also includes a row stamped exactly at the end value.
        /// </summary>
        public static void Fill(DateTime dtFrom,DateTime dtEnd,string state)
        {
            lstData = new List<vwMaintenance>();
            dtData = new DataTable();
            // The placeholders are unnamed. Keep the values added below in the same order as the
            // placeholders appear: start ticks, end ticks, then state.
            DBCommand = new SQLiteCommand("SELECT * FROM vwMaintenance WHERE (MainDateD >= ? AND MainDateD <= ?) AND  MainState = ?", DBConnection);
            DBCommand.Parameters.AddWithValue("@dtFrom",dtFrom.Ticks );
            DBCommand.Parameters.AddWithValue("@dtEnd", dtEnd.Ticks);

            DBCommand.Parameters.AddWithValue("@state", state);

            DBAdapter = new SQLiteDataAdapter(DBCommand);
            DBAdapter.Fill(dtData);

            foreach (DataRow row in dtData.Rows)
            {
                vwMaintenance m= new vwMaintenance();
                m.guid = new Guid(row["guid"].ToString());
                m.OrderNo = (int)row["OrderNo"];
                m.Model = (string)row["Model"];
                m.accountguid = new Guid(row["accountguid"].ToString());
                m.account = (object)row["account"];
                m.Mobile = (string)row["Mobile"];
                m.Operator = (string)row["Operator"];
                m.MainDate = (DateTime)row["MainDate"];
                m.MainDateD = (long)row["MainDateD"];
                m.MainEndDate = (DateTime)row["MainEndDate"];
                m.MainEndDateD = (long)row["MainEndDateD"];
                m.Cost = decimal.Parse(row["Cost"].ToString());
                m.PcCost = decimal.Parse(row["PcCost"].ToString());
                m.Payment = decimal.Parse(row["Payment"].ToString());
                m.Remain = decimal.Parse(row["Remain"].ToString());
                m.Note = (string)row["Note"];
                m.MainState = (string)row["MainState"];
                m.UserGuid = new Guid(row["UserGuid"].ToString());
                lstData.Add(m);
            }

            DBCommand.Parameters.Clear();

        }

        /// <summary>
        /// Same filter as the three-argument Fill, but applied to the delivery-date ticks
        /// MainEndDateD instead of the receive date.
        /// </summary>
        public static void FillWithDeliveryDate(DateTime dtFrom, DateTime dtEnd, string state, string searchtype)
        {
            lstData = new List<vwMaintenance>();
            dtData = new DataTable();


            DBCommand = new SQLiteCommand("SELECT * FROM vwMaintenance WHERE (MainEndDateD >= ? AND MainEndDateD <= ?) AND  MainState = ?", DBConnection);
            DBCommand.Parameters.AddWithValue("@dtFrom", dtFrom.Ticks);
            DBCommand.Parameters.AddWithValue("@dtEnd", dtEnd.Ticks);

            DBCommand.Parameters.AddWithValue("@state", state);

            DBAdapter = new SQLiteDataAdapter(DBCommand);
            DBAdapter.Fill(dtData);

            foreach (DataRow row in dtData.Rows)
            {
                vwMaintenance m= new vwMaintenance();
                m.guid = new Guid(row["guid"].ToString());
                m.OrderNo = (int)row["OrderNo"];
                m.Model = (string)row["Model"];
                m.accountguid = new Guid(row["accountguid"].ToString());
                m.account = (object)row["account"];
                m.Mobile = (string)row["Mobile"];
                m.Operator = (string)row["Operator"];
                m.MainDate = (DateTime)row["MainDate"];
                m.MainDateD = (long)row["MainDateD"];
                m.MainEndDate = (DateTime)row["MainEndDate"];
                m.MainEndDateD = (long)row["MainEndDateD"];
                m.Cost = decimal.Parse(row["Cost"].ToString());
                m.PcCost = decimal.Parse(row["PcCost"].ToString());
                m.Payment = decimal.Parse(row["Payment"].ToString());
                m.Remain = decimal.Parse(row["Remain"].ToString());
                m.Note = (string)row["Note"];
                m.MainState = (string)row["MainState"];
                m.UserGuid = new Guid(row["UserGuid"].ToString());
                lstData.Add(m);
            }

            DBCommand.Parameters.Clear();

        }

        /// <summary>
        /// Delivery-date range without any state filter. Rows of every MainState within the tick
        /// range are returned.
        /// </summary>
        public static void FillWithDeliveryDate(DateTime dtFrom, DateTime dtEnd, string searchtype)
        {
            lstData = new List<vwMaintenance>();
            dtData = new DataTable();


            DBCommand = new SQLiteCommand("SELECT * FROM vwMaintenance WHERE (MainEndDateD >= ? AND MainEndDateD <= ?)  ", DBConnection);
            DBCommand.Parameters.AddWithValue("@dtFrom", dtFrom.Ticks);
            DBCommand.Parameters.AddWithValue("@dtEnd", dtEnd.Ticks);


            DBAdapter = new SQLiteDataAdapter(DBCommand);
            DBAdapter.Fill(dtData);

            foreach (DataRow row in dtData.Rows)
            {
                vwMaintenance m = new vwMaintenance();
                m.guid = new Guid(row["guid"].ToString());
                m.OrderNo = (int)row["OrderNo"];
                m.Model = (string)row["Model"];
                m.accountguid = new Guid(row["accountguid"].ToString());
                m.account = (object)row["account"];
                m.Mobile = (string)row["Mobile"];
                m.Operator = (string)row["Operator"];
                m.MainDate = (DateTime)row["MainDate"];
                m.MainDateD = (long)row["MainDateD"];
                m.MainEndDate = (DateTime)row["MainEndDate"];
                m.MainEndDateD = (long)row["MainEndDateD"];
                m.Cost = decimal.Parse(row["Cost"].ToString());
                m.PcCost = decimal.Parse(row["PcCost"].ToString());
                m.Payment = decimal.Parse(row["Payment"].ToString());
                m.Remain = decimal.Parse(row["Remain"].ToString());
                m.Note = (string)row["Note"];
                m.MainState = (string)row["MainState"];
                m.UserGuid = new Guid(row["UserGuid"].ToString());
                lstData.Add(m);
            }

            DBCommand.Parameters.Clear();

        }


        /// <summary>
        /// Receive-date range without any state filter. Both bounds are inclusive.
        /// </summary>
        public static void Fill(DateTime dtFrom, DateTime dtEnd)
        {
            lstData = new List<vwMaintenance>();
            dtData = new DataTable();
            DBCommand = new SQLiteCommand("SELECT * FROM vwMaintenance WHERE (MainDateD >= ? AND MainDateD <= ?)  ", DBConnection);
            DBCommand.Parameters.AddWithValue("@dtFrom", dtFrom.Ticks);
            DBCommand.Parameters.AddWithValue("@dtEnd", dtEnd.Ticks);


            DBAdapter = new SQLiteDataAdapter(DBCommand);
            DBAdapter.Fill(dtData);

            foreach (DataRow row in dtData.Rows)
            {
                vwMaintenance m= new vwMaintenance();
                m.guid = new Guid(row["guid"].ToString());
                m.OrderNo = (int)row["OrderNo"];
                m.Model = (string)row["Model"];
                m.accountguid = new Guid(row["accountguid"].ToString());
                m.account = (object)row["account"];
                m.Mobile = (string)row["Mobile"];
                m.Operator = (string)row["Operator"];
                m.MainDate = (DateTime)row["MainDate"];
                m.MainDateD = (long)row["MainDateD"];
                m.MainEndDate = (DateTime)row["MainEndDate"];
                m.MainEndDateD = (long)row["MainEndDateD"];
                m.Cost = decimal.Parse(row["Cost"].ToString());
                m.PcCost = decimal.Parse(row["PcCost"].ToString());
                m.Payment = decimal.Parse(row["Payment"].ToString());
                m.Remain = decimal.Parse(row["Remain"].ToString());
                m.Note = (string)row["Note"];
                m.MainState = (string)row["MainState"];
                m.UserGuid = new Guid(row["UserGuid"].ToString());
                lstData.Add(m);
            }

            DBCommand.Parameters.Clear();

        }

        /// <summary>
        /// Exact-match lookup on a column chosen by name. Only the value is a parameter. The column
        /// name is written into the SQL text, so it must be a real column of the view or the query
        /// fails when executed.
        /// </summary>
        public static void Fill(string dbcolumn, object val)
        {
            lstData = new List<vwMaintenance>();
            dtData = new DataTable();
            DBCommand = new SQLiteCommand(string.Format("SELECT * FROM vwMaintenance WHERE {0} = @val", dbcolumn), DBConnection);
            DBCommand.Parameters.AddWithValue("@val", val);

            DBAdapter = new SQLiteDataAdapter(DBCommand);
            DBAdapter.Fill(dtData);

            foreach (DataRow row in dtData.Rows)
            {
                vwMaintenance m= new vwMaintenance();
                m.guid = new Guid(row["guid"].ToString());
                m.OrderNo = (int)row["OrderNo"];
                m.Model = (string)row["Model"];
                m.accountguid = new Guid(row["accountguid"].ToString());
                m.account = (object)row["account"];
                m.Mobile = (string)row["Mobile"];
                m.Operator = (string)row["Operator"];
                m.MainDate = (DateTime)row["MainDate"];
                m.MainDateD = (long)row["MainDateD"];
                m.MainEndDate = (DateTime)row["MainEndDate"];
                m.MainEndDateD = (long)row["MainEndDateD"];
                m.Cost = decimal.Parse(row["Cost"].ToString());
                m.PcCost = decimal.Parse(row["PcCost"].ToString());
                m.Payment = decimal.Parse(row["Payment"].ToString());
                m.Remain = decimal.Parse(row["Remain"].ToString());
                m.Note = (string)row["Note"];
                m.MainState = (string)row["MainState"];
                m.UserGuid = new Guid(row["UserGuid"].ToString());
                lstData.Add(m);
            }

            DBCommand.Parameters.Clear();

        }

        /// <summary>
        /// Substring search on a named column. A null keyword throws NullReferenceException at the
        /// first Replace.
        /// </summary>
        public static void Fill(string dbcolumn, string keyword)
        {
            // Removes single quotes, then turns each space into a wildcard. For example, "ab c"
            // becomes "ab%c", and with the added outer wildcards the pattern "%ab%c%" matches any
            // value containing "ab" followed later by "c".
            keyword = keyword.Replace("'", "");
            keyword = keyword.Replace(" ", "%");

            lstData = new List<vwMaintenance>();
            dtData = new DataTable();
            DBCommand = new SQLiteCommand(string.Format("SELECT * FROM vwMaintenance WHERE {0} LIKE @keyword", dbcolumn), DBConnection);
            // SQLite LIKE ignores case only for ASCII letters, so matching of other scripts is
            // case-sensitive.
            DBCommand.Parameters.AddWithValue("@keyword", "%" + keyword + "%");

            DBAdapter = new SQLiteDataAdapter(DBCommand);
            DBAdapter.Fill(dtData);

            foreach (DataRow row in dtData.Rows)
            {
                vwMaintenance m= new vwMaintenance();
                m.guid = new Guid(row["guid"].ToString());
                m.OrderNo = (int)row["OrderNo"];
                m.Model = (string)row["Model"];
                m.accountguid = new Guid(row["accountguid"].ToString());
                m.account = (object)row["account"];
                m.Mobile = (string)row["Mobile"];
                m.Operator = (string)row["Operator"];
                m.MainDate = (DateTime)row["MainDate"];
                m.MainDateD = (long)row["MainDateD"];
                m.MainEndDate = (DateTime)row["MainEndDate"];
                m.MainEndDateD = (long)row["MainEndDateD"];
                m.Cost = decimal.Parse(row["Cost"].ToString());
                m.PcCost = decimal.Parse(row["PcCost"].ToString());
                m.Payment = decimal.Parse(row["Payment"].ToString());
                m.Remain = decimal.Parse(row["Remain"].ToString());
                m.Note = (string)row["Note"];
                m.MainState = (string)row["MainState"];
                m.UserGuid = new Guid(row["UserGuid"].ToString());
                lstData.Add(m);
            }

            DBCommand.Parameters.Clear();

        }

        /// <summary>
        /// Returns one object for an exact match on a column. The reader loop overwrites the same
        /// object for each row, so with several matches the last row read wins. With no match, a
        /// default object is returned (empty Guids, zeros, null strings), never null.
        /// </summary>
        public static vwMaintenance FindBy(string dbcolumn, object val)
        {
            vwMaintenance m = new vwMaintenance();
            // The parameter name is built from the column name. For example, dbcolumn "OrderNo"
            // yields "WHERE OrderNo = @OrderNo", and the value is bound under "@OrderNo".
            DBCommand = new SQLiteCommand(string.Format("SELECT * FROM vwMaintenance WHERE {0} = {1}", dbcolumn, "@" + dbcolumn), DBConnection);
            DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);

            // Unlike the adapter in Fill, ExecuteReader needs DBConnection to be open already.
            DBReader = DBCommand.ExecuteReader();
            while (DBReader.Read())
            {
                m.guid = new Guid(DBReader["guid"].ToString());
                m.OrderNo = (int)DBReader["OrderNo"];
                m.Model = (string)DBReader["Model"];
                m.accountguid = new Guid(DBReader["accountguid"].ToString());
                m.account = (object)DBReader["account"];
                m.Mobile = (string)DBReader["Mobile"];
                m.Operator = (string)DBReader["Operator"];
                m.MainDate = (DateTime)DBReader["MainDate"];
                // Here the tick columns are parsed from text instead of unboxed, so any integer
                // type the reader returns is accepted.
                m.MainDateD = long.Parse(DBReader["MainDateD"].ToString());
                m.MainEndDate = (DateTime)DBReader["MainEndDate"];
                m.MainEndDateD = long.Parse(DBReader["MainEndDateD"].ToString());
                m.Cost = decimal.Parse(DBReader["Cost"].ToString());
                m.PcCost = decimal.Parse(DBReader["PcCost"].ToString());
                m.Payment = decimal.Parse(DBReader["Payment"].ToString());
                m.Remain = decimal.Parse(DBReader["Remain"].ToString());
                m.Note = (string)DBReader["Note"];
                m.MainState = (string)DBReader["MainState"];
                m.UserGuid = new Guid(DBReader["UserGuid"].ToString());
            }
            // The reader must be closed before the shared connection can run another command.
            DBReader.Close();
            DBCommand.Parameters.Clear();

            return m;
        }

        /// <summary>
        /// Counts the rows matching the value and reports true when the count is one or more.
        /// </summary>
        public static bool IsExist(string dbcolumn, object val)
        {
            bool res = false;
            // Builds the parameter name from the column name, exactly as FindBy does.
            DBCommand = new SQLiteCommand(string.Format("SELECT count(*) FROM vwMaintenance WHERE {0} = {1}", dbcolumn, "@" + dbcolumn), DBConnection);
            DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
            int cnt = int.Parse(DBCommand.ExecuteScalar().ToString());
            res = cnt > 0;
            DBCommand.Parameters.Clear();


            return res;
        }

        /// <summary>
        /// Returns each distinct value of a column once, in whatever order SQLite produces.
        /// </summary>
        public static List<string> GetUniqueList(string dbcolumn)
        {
            List<string> lst = new List<string>();
            DBCommand = new SQLiteCommand(string.Format("SELECT DISTINCT {0} FROM vwMaintenance", dbcolumn), DBConnection);

            DBReader = DBCommand.ExecuteReader();
            while (DBReader.Read())
            {
                // The result column is looked up by the same name passed in, so dbcolumn must be a
                // plain column name. Each value is cast to string, so a NULL or non-text value
                // throws InvalidCastException.
                lst.Add((string)DBReader[dbcolumn.ToString()]);
            }
            DBReader.Close();

            return lst;
        }

        /// <summary>
        /// Returns the largest value in a column, or 0 when the view has no rows. The row count is
        /// checked first so MAX over an empty view, which yields NULL, is never parsed.
        /// </summary>
        public static int GetMaxNumber(string dbcolumn)
        {
            DBCommand = new SQLiteCommand("SELECT COUNT(*) FROM vwMaintenance", DBConnection);
            int cnt = int.Parse(DBCommand.ExecuteScalar().ToString());
            if (cnt >= 1)
            {
                DBCommand = new SQLiteCommand(string.Format("SELECT MAX({0}) FROM vwMaintenance", dbcolumn), DBConnection);
                // For example, OrderNo values 1, 2 and 7 return 7. If every value in the column is
                // NULL, the scalar's text is empty and int.Parse throws FormatException.
                int num = int.Parse(DBCommand.ExecuteScalar().ToString());
                DBCommand.Parameters.Clear();
                return num;
            }
            return cnt;
        }

        /// <summary>
        /// Counts the rows where the named column equals the value. Only the value is
        /// parameterized.
        /// </summary>
        public static int GetCount(string dbcolumn, object val)
        {
            DBCommand = new SQLiteCommand(string.Format("SELECT COUNT(*) FROM vwMaintenance WHERE {0} = @val", dbcolumn), DBConnection);
            DBCommand.Parameters.AddWithValue("@val", val);
            int num = int.Parse(DBCommand.ExecuteScalar().ToString());
            DBCommand.Parameters.Clear();
            return num;
        }

        /// <summary>
        /// Counts every row in the view with no filter.
        /// </summary>
        public static int GetCount()
        {
            DBCommand = new SQLiteCommand("SELECT COUNT(*) FROM vwMaintenance", DBConnection);
            int cnt = int.Parse(DBCommand.ExecuteScalar().ToString());
            return cnt;
        }
    }
}
