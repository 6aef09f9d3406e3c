/*
 * Maps rows of vwBillsDelay in SQLite to instances of this class and back: instance methods write
 * one object's fields through INSERT, UPDATE and DELETE, and static methods read rows as objects,
 * counts or column values. Every method works through the static command, connection, adapter and
 * reader held by DBConnectSqlite, and each call leaves that state in place for the next. The write
 * methods only replace the command text on whatever command is current, so
 * DBConnectSqlite.DBCommand must already hold a command bound to the connection, as every static
 * method here leaves it. The Fill overloads put their results into the static lstData and dtData
 * for callers to read.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Data;

namespace synoro_V2
{
    /// <summary>
    /// One instance stands for one row; its properties match the columns that the Fill overloads
    /// read and that Insert writes.
    /// </summary>
    public class vwBillsDelay
    {
        /// <summary>
        /// Typed rows from the latest Fill call, in the same order as dtData.Rows. Each Fill
        /// assigns a new list, so a reference taken earlier keeps the old results.
        /// </summary>
        public static List<vwBillsDelay> lstData;
        /// <summary>
        /// Raw result table of the latest Fill call, filled by the shared adapter and rebuilt on
        /// each Fill.
        /// </summary>
        public static DataTable dtData;

        /// <summary>
        /// guid is the key that Update and Delete match on. It and billdated are the only
        /// properties with Visibility = false in their DataGUI entries.
        /// </summary>
        [DataGUI(GUIName = "guid", Formatting = "", Visibility = false, Width = 100, ControlName = "")]
        public System.Guid guid { get; set; }

        [DataGUI(GUIName = "الرقم", Formatting = "N0", Visibility = true, Width = 100, ControlName = "Txtnumber")]
        public int number { get; set; }

        [DataGUI(GUIName = "نوع الفاتورة", Formatting = "", Visibility = true, Width = 100, ControlName = "Txtbilltype")]
        public string billtype { get; set; }

        /// <summary>
        /// Formatting holds a .NET format string: dd/MM/yyyy here, N0 for number and N2 for the
        /// four money fields.
        /// </summary>
        [DataGUI(GUIName = "التاريخ", Formatting = "dd/MM/yyyy", Visibility = true, Width = 100, ControlName = "dtbilldate")]
        public System.DateTime billdate { get; set; }

        [DataGUI(GUIName = "billdated", Formatting = "", Visibility = false, Width = 100, ControlName = "Txtbilldated")]
        public System.Int64 billdated { get; set; }

        [DataGUI(GUIName = "الحساب", Formatting = "", Visibility = true, Width = 100, ControlName = "Txtaccount")]
        public string account { get; set; }

        [DataGUI(GUIName = "رقم الجوال", Formatting = "", Visibility = true, Width = 100, ControlName = "TxtMobile")]
        public string Mobile { get; set; }

        [DataGUI(GUIName = "الإيميل", Formatting = "", Visibility = true, Width = 100, ControlName = "TxtEmail")]
        public string Email { get; set; }

        [DataGUI(GUIName = "طريقة الدفع", Formatting = "", Visibility = true, Width = 100, ControlName = "Txtpaytype")]
        public string paytype { get; set; }

        [DataGUI(GUIName = "ملاحظات", Formatting = "", Visibility = true, Width = 100, ControlName = "Txtnote")]
        public string note { get; set; }

        /// <summary>
        /// total, totalnet, extra and discount are single-precision floats. The reads turn the
        /// stored value into text and parse it back as float, so stored values with more precision
        /// are rounded to float precision.
        /// </summary>
        [DataGUI(GUIName = "الإجمالي", Formatting = "N2", Visibility = true, Width = 100, ControlName = "Txttotal")]
        public float total { get; set; }

        [DataGUI(GUIName = "الصافي", Formatting = "N2", Visibility = true, Width = 100, ControlName = "Txttotalnet")]
        public float totalnet { get; set; }

        [DataGUI(GUIName = "الإضافة", Formatting = "N2", Visibility = true, Width = 100, ControlName = "Txtextra")]
        public float extra { get; set; }

        [DataGUI(GUIName = "الخصم", Formatting = "N2", Visibility = true, Width = 100, ControlName = "Txtdiscount")]
        public float discount { get; set; }

        /// <summary>
        /// Writes this object as a new row. VALUES names no columns, so the fourteen parameters
        /// fill the table's columns by position and must stay in the table's column order. The
        /// command text goes onto the existing shared DBConnectSqlite.DBCommand rather than a new
        /// command, so that command must already be bound to the connection.
        /// </summary>
        public void Insert()
        {

            DBConnectSqlite.DBCommand.CommandText = "INSERT INTO vwBillsDelay VALUES (@guid, @number, @billtype, @billdate, @billdated, @account, @Mobile, @Email, @paytype, @note, @total, @totalnet, @extra, @discount)";
            DBConnectSqlite.DBCommand.Parameters.AddWithValue("@guid", this.guid);
            DBConnectSqlite.DBCommand.Parameters.AddWithValue("@number", this.number);
            DBConnectSqlite.DBCommand.Parameters.AddWithValue("@billtype", this.billtype);
            DBConnectSqlite.DBCommand.Parameters.AddWithValue("@billdate", this.billdate);
            DBConnectSqlite.DBCommand.Parameters.AddWithValue("@billdated", this.billdated);
            DBConnectSqlite.DBCommand.Parameters.AddWithValue("@account", this.account);
            DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Mobile", this.Mobile);
            DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Email", this.Email);
            DBConnectSqlite.DBCommand.Parameters.AddWithValue("@paytype", this.paytype);
            DBConnectSqlite.DBCommand.Parameters.AddWithValue("@note", this.note);
            DBConnectSqlite.DBCommand.Parameters.AddWithValue("@total", this.total);
            DBConnectSqlite.DBCommand.Parameters.AddWithValue("@totalnet", this.totalnet);
            DBConnectSqlite.DBCommand.Parameters.AddWithValue("@extra", this.extra);
            DBConnectSqlite.DBCommand.Parameters.AddWithValue("@discount", this.discount);
            // Parameters are cleared only after the statement runs. If ExecuteNonQuery throws,
            // they stay attached to the shared command.
            DBConnectSqlite.DBCommand.ExecuteNonQuery();
            DBConnectSqlite.DBCommand.Parameters.Clear();
        }

        /// <summary>
        /// Overwrites every column except guid on the row whose guid equals this.guid. The row
        /// count returned by ExecuteNonQuery is discarded, so a guid with no matching row changes
        /// nothing and reports nothing.
        /// </summary>
        public void Update()
        {
            DBConnectSqlite.DBCommand.CommandText = "UPDATE vwBillsDelay SET number = @number, billtype = @billtype, billdate = @billdate, billdated = @billdated, account = @account, Mobile = @Mobile, Email = @Email, paytype = @paytype, note = @note, total = @total, totalnet = @totalnet, extra = @extra, discount = @discount WHERE guid = @guid";
            DBConnectSqlite.DBCommand.Parameters.AddWithValue("@number", this.number);
            DBConnectSqlite.DBCommand.Parameters.AddWithValue("@billtype", this.billtype);
            DBConnectSqlite.DBCommand.Parameters.AddWithValue("@billdate", this.billdate);
            DBConnectSqlite.DBCommand.Parameters.AddWithValue("@billdated", this.billdated);
            DBConnectSqlite.DBCommand.Parameters.AddWithValue("@account", this.account);
            DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Mobile", this.Mobile);
            DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Email", this.Email);
            DBConnectSqlite.DBCommand.Parameters.AddWithValue("@paytype", this.paytype);
            DBConnectSqlite.DBCommand.Parameters.AddWithValue("@note", this.note);
            DBConnectSqlite.DBCommand.Parameters.AddWithValue("@total", this.total);
            DBConnectSqlite.DBCommand.Parameters.AddWithValue("@totalnet", this.totalnet);
            DBConnectSqlite.DBCommand.Parameters.AddWithValue("@extra", this.extra);
            DBConnectSqlite.DBCommand.Parameters.AddWithValue("@discount", this.discount);
            // @guid is added last, but parameters bind by name, so their order here need not
            // follow the SQL text.
            DBConnectSqlite.DBCommand.Parameters.AddWithValue("@guid", this.guid);
            DBConnectSqlite.DBCommand.ExecuteNonQuery();
            DBConnectSqlite.DBCommand.Parameters.Clear();
        }

        /// <summary>
        /// Removes the row matching this.guid. No other field of the object is read.
        /// </summary>
        public void Delete()
        {
            DBConnectSqlite.DBCommand.CommandText = "DELETE FROM vwBillsDelay WHERE guid = @guid";
            DBConnectSqlite.DBCommand.Parameters.AddWithValue("@guid", this.guid);
            DBConnectSqlite.DBCommand.ExecuteNonQuery();
            DBConnectSqlite.DBCommand.Parameters.Clear();
        }

        public void DeleteBy(string dbcolumn, object val)
        {
            DBConnectSqlite.DBCommand.CommandText = string.Format("DELETE FROM vwBillsDelay  WHERE {0} = {1}", dbcolumn, "@"+dbcolumn);
            DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
            DBConnectSqlite.DBCommand.ExecuteNonQuery();
            DBConnectSqlite.DBCommand.Parameters.Clear();
        }

        /// <summary>
        /// Removes every row of vwBillsDelay. The Clear drops anything left on the shared command,
        /// although this statement adds no parameters.
        /// </summary>
        public void DeleteALL()
        {
            DBConnectSqlite.DBCommand.CommandText = "DELETE FROM vwBillsDelay";
            DBConnectSqlite.DBCommand.ExecuteNonQuery();
            DBConnectSqlite.DBCommand.Parameters.Clear();
        }

        /// <summary>
        /// Loads all rows. A new SQLiteCommand replaces the shared one, so parameters left on the
        /// previous command do not carry over. Each row is converted field by field, and a NULL in
        /// a directly cast column such as billtype or number makes the cast throw, because DBNull
        /// cannot be cast to string or int.
        /// </summary>
        public static void Fill()
        {
            lstData = new List<vwBillsDelay>();
            dtData = new DataTable();
            DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM vwBillsDelay", DBConnectSqlite.DBConnection);
            DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
            DBConnectSqlite.DBAdapter.Fill(dtData);
            foreach (DataRow dr in dtData.Rows)
            {
                vwBillsDelay d = new vwBillsDelay();
                // Calling ToString before the Guid constructor lets it parse the value whether the
                // provider returns a Guid or its text form.
                d.guid = new System.Guid(dr["guid"].ToString());
                d.number = (int)dr["number"];
                d.billtype = (string)dr["billtype"];
                d.billdate = (System.DateTime)dr["billdate"];
                // billdated goes through text and Int64.Parse, so any integer type the provider
                // returns converts without an exact type match.
                d.billdated = System.Int64.Parse(dr["billdated"].ToString());
                d.account = (string)dr["account"];
                d.Mobile = (string)dr["Mobile"];
                d.Email = (string)dr["Email"];
                d.paytype = (string)dr["paytype"];
                d.note = (string)dr["note"];
                d.total = float.Parse(dr["total"].ToString());
                d.totalnet = float.Parse(dr["totalnet"].ToString());
                d.extra = float.Parse(dr["extra"].ToString());
                d.discount = float.Parse(dr["discount"].ToString());
                lstData.Add(d);
            }
        }

        /// <summary>
        /// Runs the same load as Fill() but only for rows with this guid. lstData therefore holds
        /// zero or one object when guid values are unique.
        /// </summary>
        public static void Fill(System.Guid guid)
        {
            lstData = new List<vwBillsDelay>();
            dtData = new DataTable();
            DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM vwBillsDelay WHERE guid = @guid", DBConnectSqlite.DBConnection);
            DBConnectSqlite.DBCommand.Parameters.AddWithValue("@guid", guid);
            DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
            DBConnectSqlite.DBAdapter.Fill(dtData);
            foreach (DataRow dr in dtData.Rows)
            {
                vwBillsDelay d = new vwBillsDelay();
                d.guid = new System.Guid(dr["guid"].ToString());
                d.number = (int)dr["number"];
                d.billtype = (string)dr["billtype"];
                d.billdate = (System.DateTime)dr["billdate"];
                d.billdated = System.Int64.Parse(dr["billdated"].ToString());
                d.account = (string)dr["account"];
                d.Mobile = (string)dr["Mobile"];
                d.Email = (string)dr["Email"];
                d.paytype = (string)dr["paytype"];
                d.note = (string)dr["note"];
                d.total = float.Parse(dr["total"].ToString());
                d.totalnet = float.Parse(dr["totalnet"].ToString());
                d.extra = float.Parse(dr["extra"].ToString());
                d.discount = float.Parse(dr["discount"].ToString());
                lstData.Add(d);
            }
            // Clearing after the loop leaves the shared command without parameters for methods
            // such as Insert that reuse it.
            DBConnectSqlite.DBCommand.Parameters.Clear();
        }

        public static void Fill(string dbcolumn, object val)
        {
            lstData = new List<vwBillsDelay>();
            dtData = new DataTable();
            DBConnectSqlite.DBCommand = new SQLiteCommand(
                string.Format("SELECT * FROM vwBillsDelay WHERE {0} = @val", dbcolumn),
                DBConnectSqlite.DBConnection);
            DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
            DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
            DBConnectSqlite.DBAdapter.Fill(dtData);
            foreach (DataRow dr in dtData.Rows)
            {
                vwBillsDelay d = new vwBillsDelay();
                d.guid = new System.Guid(dr["guid"].ToString());
                d.number = (int)dr["number"];
                d.billtype = (string)dr["billtype"];
                d.billdate = (System.DateTime)dr["billdate"];
                d.billdated = System.Int64.Parse(dr["billdated"].ToString());
                d.account = (string)dr["account"];
                d.Mobile = (string)dr["Mobile"];
                d.Email = (string)dr["Email"];
                d.paytype = (string)dr["paytype"];
                d.note = (string)dr["note"];
                d.total = float.Parse(dr["total"].ToString());
                d.totalnet = float.Parse(dr["totalnet"].ToString());
                d.extra = float.Parse(dr["extra"].ToString());
                d.discount = float.Parse(dr["discount"].ToString());
                lstData.Add(d);
            }
            DBConnectSqlite.DBCommand.Parameters.Clear();
        }

        /// <summary>
        /// Loads rows whose dbcolumn contains the keyword's words in the given order, using LIKE. A
        /// null keyword throws at the first Replace.
        /// </summary>
        public static void Fill(string dbcolumn, string keyword)
        {
            keyword = keyword.Replace("'", "");
            // Apostrophes are removed, each space becomes the % wildcard, and the whole string is
            // wrapped in % below. So "abc def" becomes %abc%def%, which matches "abc 12 def" but
            // not "def abc".
            keyword = keyword.Replace(" ", "%");
            lstData = new List<vwBillsDelay>();
            dtData = new DataTable();
            DBConnectSqlite.DBCommand = new SQLiteCommand(
                string.Format("SELECT * FROM vwBillsDelay WHERE {0} LIKE @keyword", dbcolumn),
                DBConnectSqlite.DBConnection);
            DBConnectSqlite.DBCommand.Parameters.AddWithValue("@keyword", "%" + keyword + "%");
            DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
            DBConnectSqlite.DBAdapter.Fill(dtData);
            foreach (DataRow dr in dtData.Rows)
            {
                vwBillsDelay d = new vwBillsDelay();
                d.guid = new System.Guid(dr["guid"].ToString());
                d.number = (int)dr["number"];
                d.billtype = (string)dr["billtype"];
                d.billdate = (System.DateTime)dr["billdate"];
                d.billdated = System.Int64.Parse(dr["billdated"].ToString());
                d.account = (string)dr["account"];
                d.Mobile = (string)dr["Mobile"];
                d.Email = (string)dr["Email"];
                d.paytype = (string)dr["paytype"];
                d.note = (string)dr["note"];
                d.total = float.Parse(dr["total"].ToString());
                d.totalnet = float.Parse(dr["totalnet"].ToString());
                d.extra = float.Parse(dr["extra"].ToString());
                d.discount = float.Parse(dr["discount"].ToString());
                lstData.Add(d);
            }
            DBConnectSqlite.DBCommand.Parameters.Clear();
        }

        /// <summary>
        /// Returns one object built from the rows where dbcolumn equals val. Every row read
        /// overwrites the same object, so with several matches the last row the reader returns
        /// wins. With no match, the object comes back with default field values rather than null.
        /// The parameter is named after the column, as in DeleteBy.
        /// </summary>
        public static vwBillsDelay FindBy(string dbcolumn, object val)
        {
            vwBillsDelay d = new vwBillsDelay();
            DBConnectSqlite.DBCommand = new SQLiteCommand(
                string.Format("SELECT * FROM vwBillsDelay WHERE {0} = {1}", dbcolumn,"@"+dbcolumn),
                DBConnectSqlite.DBConnection);
            DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
            DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();
            while (DBConnectSqlite.DBReader.Read())
            {
                d.guid = new System.Guid(DBConnectSqlite.DBReader["guid"].ToString());
                d.number = (int)DBConnectSqlite.DBReader["number"];
                d.billtype = (string)DBConnectSqlite.DBReader["billtype"];
                d.billdate = (System.DateTime)DBConnectSqlite.DBReader["billdate"];
                d.billdated = System.Int64.Parse(DBConnectSqlite.DBReader["billdated"].ToString());
                d.account = (string)DBConnectSqlite.DBReader["account"];
                d.Mobile = (string)DBConnectSqlite.DBReader["Mobile"];
                d.Email = (string)DBConnectSqlite.DBReader["Email"];
                d.paytype = (string)DBConnectSqlite.DBReader["paytype"];
                d.note = (string)DBConnectSqlite.DBReader["note"];
                d.total = float.Parse(DBConnectSqlite.DBReader["total"].ToString());
                d.totalnet = float.Parse(DBConnectSqlite.DBReader["totalnet"].ToString());
                d.extra = float.Parse(DBConnectSqlite.DBReader["extra"].ToString());
                d.discount = float.Parse(DBConnectSqlite.DBReader["discount"].ToString());
            }
            // If a cast above throws, this Close and the Clear below are skipped, and the shared
            // reader stays open.
            DBConnectSqlite.DBReader.Close();
            DBConnectSqlite.DBCommand.Parameters.Clear();
            return d;
        }

        /// <summary>
        /// Counts the matching rows and reports whether there is at least one. Unlike FindBy it
        /// reads no fields, so NULL columns cannot make it throw.
        /// </summary>
        public static bool IsExist(string dbcolumn, object val)
        {
            bool exist = false;
            DBConnectSqlite.DBCommand = new SQLiteCommand(
                string.Format("SELECT count(*) FROM vwBillsDelay WHERE {0} = {1}", dbcolumn, "@" + dbcolumn),
                DBConnectSqlite.DBConnection);
            DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
            // Going through ToString and int.Parse converts the boxed count whatever numeric type
            // the provider returns for it.
            int result = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
            exist = (result > 0 ? true : false);
            DBConnectSqlite.DBCommand.Parameters.Clear();
            return exist;
        }

        /// <summary>
        /// The cast to string means dbcolumn must be a text column; NULL is left out. Values come
        /// back in the order SQLite returns them, with no sorting.
        /// </summary>
        public static List<string> GetUniqueList(string dbcolumn)
        {
            var list = new List<string>();
            DBConnectSqlite.DBCommand = new SQLiteCommand(
                string.Format("SELECT DISTINCT {0} FROM vwBillsDelay", dbcolumn),
                DBConnectSqlite.DBConnection);
            DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();
            while (DBConnectSqlite.DBReader.Read())
            {
                // The reader looks the column up by dbcolumn, so the name must be given exactly as
                // it appears in the select list.
                if (!(DBConnectSqlite.DBReader[dbcolumn.ToString()] is DBNull))
                    list.Add((string)DBConnectSqlite.DBReader[dbcolumn.ToString()]);
            }
            DBConnectSqlite.DBReader.Close();
            return list;
        }

        /// <summary>
        /// Returns the largest value of dbcolumn, or 0 when the table has no rows. The row count is
        /// checked first because MAX over an empty table yields NULL, which int.Parse cannot read.
        /// Example: with values 3, 7 and 5 the count is 3, so the second query runs and returns 7.
        /// </summary>
        public static int GetMaxNumber(string dbcolumn)
        {
            DBConnectSqlite.DBCommand = new SQLiteCommand(
                "SELECT COUNT(*) FROM vwBillsDelay",
                DBConnectSqlite.DBConnection);
            int num = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
            if (num >= 1)
            {
                DBConnectSqlite.DBCommand = new SQLiteCommand(
                    string.Format("SELECT MAX({0}) FROM vwBillsDelay", dbcolumn),
                    DBConnectSqlite.DBConnection);
                int result = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
                DBConnectSqlite.DBCommand.Parameters.Clear();
                return result;
            }
            else
                return num;
        }

        public static int GetCount(string dbcolumn, object val)
        {
            DBConnectSqlite.DBCommand = new SQLiteCommand(
                string.Format("SELECT COUNT(*) FROM vwBillsDelay WHERE {0} = @val", dbcolumn),
                DBConnectSqlite.DBConnection);
            DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
            int num = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
            DBConnectSqlite.DBCommand.Parameters.Clear();
            return num;
        }

        /// <summary>
        /// Counts all rows. No parameters are added, so there are none to clear.
        /// </summary>
        public static int GetCount()
        {
            DBConnectSqlite.DBCommand = new SQLiteCommand(
                "SELECT COUNT(*) FROM vwBillsDelay",
                DBConnectSqlite.DBConnection);
            int num = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
            return num;
        }
    }
}
