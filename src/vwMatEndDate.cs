/*
 * Loads rows of the SQLite view vwMatEndDate into typed objects and answers lookups on it. Every
 * query goes through the shared static command, adapter and reader on DBConnectSqlite, so each
 * call replaces the objects left there by the previous one, and calls must not overlap. The Fill
 * variants each replace the static lstData and dtData with fresh results: dtData keeps the raw
 * table and lstData holds one object per row, built with the same column mapping. FindBy, IsExist,
 * GetUniqueList and GetMaxNumber return their result directly and leave both collections
 * untouched. They execute on the connection directly, so it must already be open.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data.SQLite;

public class vwMatEndDate
    {
        /// <summary>
        /// Replaced, not appended to, by each Fill call; it holds the rows of the latest Fill in
        /// the order the table returned them.
        /// </summary>
        public static List<vwMatEndDate> lstData;
        /// <summary>
        /// Raw table from the same query that built lstData, so both describe the same rows.
        /// </summary>
        public static DataTable dtData;
      
    [DataGUI(GUIName = "Guid", Formatting = "", Visibility = false, Width = 100, ControlName = "")]
    public System.Guid Guid{
        get;
        set;
    }
    [DataGUI(GUIName = "BillGuid", Formatting = "", Visibility = false, Width = 100, ControlName = "")]
    public System.Guid BillGuid{
        get;
        set;
    }
    [DataGUI(GUIName = "الصنف", Formatting = "", Visibility = true, Width = 100, ControlName = "Txtmat")]
    public string mat{
        get;
        set;
    }
    [DataGUI(GUIName = "الكمية الحالية", Formatting = "N2", Visibility = true, Width = 100, ControlName = "TxtQty")]
    public float Qty{
        get;
        set;
    }
    [DataGUI(GUIName = "التاريخ", Formatting = "dd/MM/yyyy", Visibility = true, Width = 100, ControlName = "dtenddate")]
    public System.DateTime enddate{
        get;
        set;
    }
    [DataGUI(GUIName = "الأيام المتبقية", Formatting = "", Visibility = true, Width = 100, ControlName = "Txtdays")]
    public float days{
        get;
        set;
    }
    [DataGUI(GUIName = "الحالة", Formatting = "", Visibility = true, Width = 100, ControlName = "TxtStatus")]
    public string Status{
        get;
        set;
    }
        /// <summary>
        /// Loads every row of the view with no filter. The adapter's Fill opens a closed connection
        /// itself and closes it again, unlike the reader-based methods below.
        /// </summary>
        public static void Fill()
        {
            lstData = new List<vwMatEndDate>();
            dtData = new DataTable();
            DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM vwMatEndDate", DBConnectSqlite.DBConnection);
            DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
            DBConnectSqlite.DBAdapter.Fill(dtData);
            foreach (DataRow dr in dtData.Rows)
            {
                vwMatEndDate c = new vwMatEndDate();
                // Direct casts throw InvalidCastException on NULL columns, since DBNull cannot be
                // cast to Guid, string or DateTime. A NULL Qty or days becomes an empty string,
                // and float.Parse throws FormatException on it.
                c.Guid = (System.Guid)dr["Guid"];
                c.BillGuid = (System.Guid)dr["BillGuid"];
                c.mat = (string)dr["mat"];
                // Going through ToString and float.Parse converts whatever numeric type SQLite
                // returns. Parsing uses the current culture, so "12.5" reads as 12.5 only where
                // the decimal separator is a dot.
                c.Qty = float.Parse(dr["Qty"].ToString());
                c.enddate = (System.DateTime)dr["enddate"];
                c.days = float.Parse(dr["days"].ToString());
                c.Status = (string)dr["Status"];

                lstData.Add(c);
            }
        }

        /// <summary>
        /// Same mapping as Fill, limited to rows with days at most 30. A days value of 30 is
        /// included, 31 is not, and negative values also pass.
        /// </summary>
        public static void FillNotify()
        {
            lstData = new List<vwMatEndDate>();
            dtData = new DataTable();
            DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM vwMatEndDate WHERE days <= 30", DBConnectSqlite.DBConnection);
            DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
            DBConnectSqlite.DBAdapter.Fill(dtData);
            foreach (DataRow dr in dtData.Rows)
            {
                vwMatEndDate c = new vwMatEndDate();
                c.Guid = (System.Guid)dr["Guid"];
                c.BillGuid = (System.Guid)dr["BillGuid"];
                c.mat = (string)dr["mat"];
                c.Qty = float.Parse(dr["Qty"].ToString());
                c.enddate = (System.DateTime)dr["enddate"];
                c.days = float.Parse(dr["days"].ToString());
                c.Status = (string)dr["Status"];

                lstData.Add(c);
            }
        }
        /// <summary>
        /// Equality match on Guid, bound as a parameter; it can yield zero or more rows.
        /// </summary>
        public static void Fill(System.Guid guid)
        {
            
            lstData = new List<vwMatEndDate>();
            dtData = new DataTable();
            DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM vwMatEndDate WHERE Guid = @Guid", DBConnectSqlite.DBConnection);
            DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", guid);
            DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
            DBConnectSqlite.DBAdapter.Fill(dtData);
            foreach (DataRow dr in dtData.Rows)
            {
                vwMatEndDate c = new vwMatEndDate();
                c.Guid = (System.Guid)dr["Guid"];
                c.BillGuid = (System.Guid)dr["BillGuid"];
                c.mat = (string)dr["mat"];
                c.Qty = float.Parse(dr["Qty"].ToString());
                c.enddate = (System.DateTime)dr["enddate"];
                c.days = float.Parse(dr["days"].ToString());
                c.Status = (string)dr["Status"];

                lstData.Add(c);
            }
            // Leaves the shared command with no bound parameters once the rows are read.
            DBConnectSqlite.DBCommand.Parameters.Clear();
        }

        /// <summary>
        /// dbcolumn is placed into the SQL text as is, so it must name a real column of the view;
        /// only val is bound. A string argument selects the LIKE overload below instead, so pass it
        /// typed as object to get an exact match.
        /// </summary>
        public static void Fill(string dbcolumn,object val)
        {
            lstData = new List<vwMatEndDate>();
            dtData = new DataTable();
            DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM vwMatEndDate WHERE {0} = @val", dbcolumn), DBConnectSqlite.DBConnection);
            DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
            DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
            DBConnectSqlite.DBAdapter.Fill(dtData);
            foreach (DataRow dr in dtData.Rows)
            {
                vwMatEndDate c = new vwMatEndDate();
                c.Guid = (System.Guid)dr["Guid"];
                c.BillGuid = (System.Guid)dr["BillGuid"];
                c.mat = (string)dr["mat"];
                c.Qty = float.Parse(dr["Qty"].ToString());
                c.enddate = (System.DateTime)dr["enddate"];
                c.days = float.Parse(dr["days"].ToString());
                c.Status = (string)dr["Status"];

                lstData.Add(c);
            }
            DBConnectSqlite.DBCommand.Parameters.Clear();
        }
        public static void Fill(string dbcolumn, string keyword)
        {

            // Single quotes are dropped and spaces become % wildcards. For example, "red apple"
            // turns into "red%apple" and, inside the surrounding '%' || ... || '%', matches "red
            // green apple".
            keyword = keyword.Replace("'", "");
            keyword = keyword.Replace(" ", "%");
           
            lstData = new List<vwMatEndDate>();
            dtData = new DataTable();
            DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM vwMatEndDate WHERE {0} LIKE '%' || @keyword || '%'",dbcolumn), DBConnectSqlite.DBConnection);
            DBConnectSqlite.DBCommand.Parameters.AddWithValue("@keyword", keyword);
            DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
            DBConnectSqlite.DBAdapter.Fill(dtData);
            foreach (DataRow dr in dtData.Rows)
            {
                vwMatEndDate c = new vwMatEndDate();
                c.Guid = (System.Guid)dr["Guid"];
                c.BillGuid = (System.Guid)dr["BillGuid"];
                c.mat = (string)dr["mat"];
                c.Qty = float.Parse(dr["Qty"].ToString());
                c.enddate = (System.DateTime)dr["enddate"];
                c.days = float.Parse(dr["days"].ToString());
                c.Status = (string)dr["Status"];

                lstData.Add(c);
            }
            DBConnectSqlite.DBCommand.Parameters.Clear();
        }
        public static vwMatEndDate FindBy(string dbcolumn, object val)
        {
            vwMatEndDate c = new vwMatEndDate();
            DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM vwMatEndDate WHERE {0} = @{1}", dbcolumn,dbcolumn), DBConnectSqlite.DBConnection);
            DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
            DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();
            while (DBConnectSqlite.DBReader.Read())
            {
                c.Guid = (System.Guid)DBConnectSqlite.DBReader["Guid"];
                c.BillGuid = (System.Guid)DBConnectSqlite.DBReader["BillGuid"];
                c.mat = (string)DBConnectSqlite.DBReader["mat"];
                c.Qty = float.Parse(DBConnectSqlite.DBReader["Qty"].ToString());
                c.enddate = (System.DateTime)DBConnectSqlite.DBReader["enddate"];
                c.days = float.Parse(DBConnectSqlite.DBReader["days"].ToString());
                c.Status = (string)DBConnectSqlite.DBReader["Status"];

            }
            // The reader must be closed before the shared connection can run another command.
            DBConnectSqlite.DBReader.Close();
            DBConnectSqlite.DBCommand.Parameters.Clear();
            return c;
        }
        /// <summary>
        /// True when the count(*) of matching rows is above zero; it uses the same column-named
        /// parameter as FindBy.
        /// </summary>
        public static bool IsExist(string dbcolumn, object val)
        {
            bool IsExist = false;
            DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT count(*) FROM vwMatEndDate WHERE {0} = @{1}", dbcolumn,dbcolumn), DBConnectSqlite.DBConnection);
            DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
            int result = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
            IsExist = result > 0 ? true : false;
            DBConnectSqlite.DBCommand.Parameters.Clear();
            return IsExist;
        }
        /// <summary>
        /// Returns each distinct value of the column as a string. The cast throws for non-text
        /// values, including NULL.
        /// </summary>
        public static List<string> GetUniqueList(string dbcolumn)
        {
            List<string> c = new List<string>();
            DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT DISTINCT {0} FROM vwMatEndDate", dbcolumn), DBConnectSqlite.DBConnection);
            DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();
            while (DBConnectSqlite.DBReader.Read())
            {
                c.Add((string)DBConnectSqlite.DBReader[dbcolumn.ToString()]);
            }
            DBConnectSqlite.DBReader.Close();
            return c;
        }
        /// <summary>
        /// Returns 0 when the view is empty, else the column's maximum. The count check avoids MAX
        /// over no rows, which yields NULL, whose empty text int.Parse rejects. A maximum with a
        /// fraction, such as 12.5, also makes int.Parse throw.
        /// </summary>
        public static int GetMaxNumber(string dbcolumn)
        {

            DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT COUNT(*) FROM vwMatEndDate", DBConnectSqlite.DBConnection);
            int temp = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
            if (temp >= 1)
            {
                DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT MAX({0}) FROM vwMatEndDate", dbcolumn), DBConnectSqlite.DBConnection);
                int result = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
                DBConnectSqlite.DBCommand.Parameters.Clear();
                return result;
            }
            else return temp;

        }
    }
