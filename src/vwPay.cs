/*
 * Maps rows of the SQLite source vwPay to vwPay objects and back, with write methods on an
 * instance and static query helpers. Every method works through the static command, adapter and
 * reader on DBConnectSqlite, so calls must not overlap, and each call leaves that shared command
 * in the state the next one inherits. The Fill overloads replace the static lstData and dtData,
 * while FindBy, IsExist, GetUniqueList, GetMaxNumber and GetCount return their result directly.
 * Instance writes only set CommandText on the existing command, so some earlier call must have
 * created DBConnectSqlite.DBCommand.
 */
using System;
using System.Xml;
using System.Data;
using System.Collections.Generic;

using System.Data.SqlClient;
using System.Data.SQLite;
using System.Windows.Forms;

public class vwPay
{
    /// <summary>
    /// Typed results of the most recent Fill call, one object per row of dtData in the same order.
    /// Each Fill assigns a new list rather than appending, so a reference kept from an earlier call
    /// still holds the old rows.
    /// </summary>
    public static List<vwPay> lstData;
    /// <summary>
    /// Raw rows of the most recent Fill, which assigns a new DataTable on each call.
    /// </summary>
    public static DataTable dtData;

    [DataGUI(GUIName = "GUID", Formatting = "", Visibility = false, Width = 100, ControlName = "")]
    public Guid GUID { get; set; }

    [DataGUI(GUIName = "accountguid", Formatting = "", Visibility = false, Width = 100, ControlName = "")]
    public Guid accountguid { get; set; }

    /// <summary>
    /// N0 is the standard numeric format with group separators and no decimals, so 1234 shows as
    /// 1,234 under an English culture.
    /// </summary>
    [DataGUI(GUIName = "الرقم", Formatting = "N0", Visibility = true, Width = 100, ControlName = "Txtnumber")]
    public int number { get; set; }

    [DataGUI(GUIName = "التاريخ", Formatting = "dd/MM/yyyy", Visibility = true, Width = 100, ControlName = "dtpaydate")]
    public DateTime paydate { get; set; }

    /// <summary>
    /// The range overloads of Fill compare this column against DateTime.Ticks, so a row is found by
    /// date only when paydated holds the ticks of its date.
    /// </summary>
    [DataGUI(GUIName = "paydated", Formatting = "", Visibility = false, Width = 100, ControlName = "Txtpaydated")]
    public Int64 paydated { get; set; }

    [DataGUI(GUIName = "نوع السند", Formatting = "", Visibility = true, Width = 100, ControlName = "Txtpaytype")]
    public string paytype { get; set; }

    [DataGUI(GUIName = "الحساب", Formatting = "", Visibility = true, Width = 100, ControlName = "Txtaccount")]
    public string account { get; set; }

    [DataGUI(GUIName = "الإيرادات", Formatting = "N2", Visibility = true, Width = 100, ControlName = "Txtamountin")]
    public float amountin { get; set; }

    [DataGUI(GUIName = "المصروفات", Formatting = "", Visibility = true, Width = 100, ControlName = "Txtamountout")]
    public Int64 amountout { get; set; }

    [DataGUI(GUIName = "ملاحظات", Formatting = "", Visibility = true, Width = 100, ControlName = "Txtnotes")]
    public string notes { get; set; }


    /// <summary>
    /// VALUES names no columns, so the ten placeholders must follow the table's column order
    /// exactly; the parameter names only bind values to placeholders.
    /// </summary>
    public void Insert()
    {
        DBConnectSqlite.DBCommand.CommandText = "INSERT INTO vwPay VALUES (@GUID, @accountguid, @number, @paydate, @paydated, @paytype, @account, @amountin, @amountout, @notes)";

        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@GUID", GUID);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@accountguid", accountguid);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@number", number);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@paydate", paydate);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@paydated", paydated);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@paytype", paytype);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@account", account);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@amountin", amountin);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@amountout", amountout);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@notes", notes);

        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        // Parameters are cleared only after the command has run; if ExecuteNonQuery throws, they
        // stay on the shared command and are still there for the next call.
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    /// <summary>
    /// Matches the row by GUID and overwrites every other column, including accountguid, from this
    /// object; a GUID with no matching row changes nothing and raises no error.
    /// </summary>
    public void Update()
    {
        DBConnectSqlite.DBCommand.CommandText = "UPDATE vwPay SET accountguid = @accountguid, number = @number, paydate = @paydate, paydated = @paydated, paytype = @paytype, account = @account, amountin = @amountin, amountout = @amountout, notes = @notes WHERE GUID = @GUID";

        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@accountguid", accountguid);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@number", number);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@paydate", paydate);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@paydated", paydated);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@paytype", paytype);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@account", account);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@amountin", amountin);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@amountout", amountout);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@notes", notes);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@GUID", GUID);

        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    /// <summary>
    /// Only GUID is used; the other fields of the instance play no part in choosing the row.
    /// </summary>
    public void Delete()
    {
        DBConnectSqlite.DBCommand.CommandText = "DELETE FROM vwPay WHERE GUID = @GUID";

        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@GUID", GUID);

        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    public void DeleteBy(string dbcolumn, object val)
    {
        DBConnectSqlite.DBCommand.CommandText = string.Format("DELETE FROM vwPay  WHERE {0} = {1}", dbcolumn, "@" + dbcolumn);

        DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format(@"@{0}", dbcolumn), val);

        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    /// <summary>
    /// Removes every row in vwPay; none of the instance's fields are used.
    /// </summary>
    public void DeleteALL()
    {
        DBConnectSqlite.DBCommand.CommandText = "DELETE FROM vwPay";

        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    /// <summary>
    /// A new command is created here with no parameters, which is why no Parameters.Clear follows
    /// this query.
    /// </summary>
    public static void Fill()
    {
        lstData = new List<vwPay>();
        dtData = new DataTable();

        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM vwPay", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);

        // Each column is converted in its own way: GUIDs are parsed from their text form, number
        // and paydate are unboxed and need stored Int32 and DateTime values, the numeric columns
        // go through text parsing, and a NULL in paytype, account or notes throws
        // InvalidCastException because DBNull cannot be cast to string.
        foreach (DataRow dr in dtData.Rows)
        {
            vwPay vw = new vwPay();
            vw.GUID = new Guid(dr["GUID"].ToString());
            vw.accountguid = new Guid(dr["accountguid"].ToString());
            vw.number = (int)dr["number"];
            vw.paydate = (DateTime)dr["paydate"];
            vw.paydated = Int64.Parse(dr["paydated"].ToString());
            vw.paytype = (string)dr["paytype"];
            vw.account = (string)dr["account"];
            vw.amountin = float.Parse(dr["amountin"].ToString());
            vw.amountout = Int64.Parse(dr["amountout"].ToString());
            vw.notes = (string)dr["notes"];

            lstData.Add(vw);
        }
    }

    /// <summary>
    /// Loads the rows whose GUID matches; an unknown GUID leaves lstData and dtData empty but not
    /// null.
    /// </summary>
    public static void Fill(Guid guid)
    {
        lstData = new List<vwPay>();
        dtData = new DataTable();

        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM vwPay WHERE GUID = @GUID", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@GUID", guid);
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);

        foreach (DataRow dr in dtData.Rows)
        {
            vwPay vw = new vwPay();
            vw.GUID = new Guid(dr["GUID"].ToString());
            vw.accountguid = new Guid(dr["accountguid"].ToString());
            vw.number = (int)dr["number"];
            vw.paydate = (DateTime)dr["paydate"];
            vw.paydated = Int64.Parse(dr["paydated"].ToString());
            vw.paytype = (string)dr["paytype"];
            vw.account = (string)dr["account"];
            vw.amountin = float.Parse(dr["amountin"].ToString());
            vw.amountout = Int64.Parse(dr["amountout"].ToString());
            vw.notes = (string)dr["notes"];

            lstData.Add(vw);
        }
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    /// <summary>
    /// Both bounds are inclusive and compared as ticks, so the time of day counts: with dtEnd at
    /// midnight of the last day, a payment at 14:00 that day has more ticks than dtEnd and is left
    /// out.
    /// </summary>
    public static void Fill(DateTime dtFrom, DateTime dtEnd, string type)
    {
        lstData = new List<vwPay>();
        dtData = new DataTable();

        // paytype is compared with =, so type must equal the stored value exactly, with no
        // wildcard matching.
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM vwPay WHERE paytype = @type and paydated >= @dtFrom AND paydated <= @dtEnd", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@type", type);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@dtFrom", dtFrom.Ticks);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@dtEnd", dtEnd.Ticks);
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);

        foreach (DataRow dr in dtData.Rows)
        {
            vwPay vw = new vwPay();
            vw.GUID = new Guid(dr["GUID"].ToString());
            vw.accountguid = new Guid(dr["accountguid"].ToString());
            vw.number = (int)dr["number"];
            vw.paydate = (DateTime)dr["paydate"];
            vw.paydated = Int64.Parse(dr["paydated"].ToString());
            vw.paytype = (string)dr["paytype"];
            vw.account = (string)dr["account"];
            vw.amountin = float.Parse(dr["amountin"].ToString());
            vw.amountout = Int64.Parse(dr["amountout"].ToString());
            vw.notes = (string)dr["notes"];

            lstData.Add(vw);
        }
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    /// <summary>
    /// Same inclusive tick range as the overload above, but across every pay type.
    /// </summary>
    public static void Fill(DateTime dtFrom, DateTime dtEnd)
    {
        lstData = new List<vwPay>();
        dtData = new DataTable();

        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM vwPay WHERE paydated >= ? AND paydated <= ?", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@dtFrom", dtFrom.Ticks);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@dtEnd", dtEnd.Ticks);
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);

        foreach (DataRow dr in dtData.Rows)
        {
            vwPay vw = new vwPay();
            vw.GUID = new Guid(dr["GUID"].ToString());
            vw.accountguid = new Guid(dr["accountguid"].ToString());
            vw.number = (int)dr["number"];
            vw.paydate = (DateTime)dr["paydate"];
            vw.paydated = Int64.Parse(dr["paydated"].ToString());
            vw.paytype = (string)dr["paytype"];
            vw.account = (string)dr["account"];
            vw.amountin = float.Parse(dr["amountin"].ToString());
            vw.amountout = Int64.Parse(dr["amountout"].ToString());
            vw.notes = (string)dr["notes"];

            lstData.Add(vw);
        }
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }


    /// <summary>
    /// Because Fill(string, string) also exists, a call whose val is a string at compile time binds
    /// to the LIKE search below rather than to this equality match; passing the value typed as
    /// object selects this overload.
    /// </summary>
    public static void Fill(string dbcolumn, object val)
    {
        lstData = new List<vwPay>();
        dtData = new DataTable();

        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM vwPay WHERE {0} = @val", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);

        foreach (DataRow dr in dtData.Rows)
        {
            vwPay vw = new vwPay();
            vw.GUID = new Guid(dr["GUID"].ToString());
            vw.accountguid = new Guid(dr["accountguid"].ToString());
            vw.number = (int)dr["number"];
            vw.paydate = (DateTime)dr["paydate"];
            vw.paydated = Int64.Parse(dr["paydated"].ToString());
            vw.paytype = (string)dr["paytype"];
            vw.account = (string)dr["account"];
            vw.amountin = float.Parse(dr["amountin"].ToString());
            vw.amountout = Int64.Parse(dr["amountout"].ToString());
            vw.notes = (string)dr["notes"];

            lstData.Add(vw);
        }
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    /// <summary>
    /// Apostrophes are removed and each space becomes a wildcard, then the whole keyword is wrapped
    /// in %. For example, abc def becomes %abc%def% and matches any value containing abc followed
    /// later by def. An empty keyword becomes %%, which matches every non-null value.
    /// </summary>
    public static void Fill(string dbcolumn, string keyword)
    {
        keyword = keyword.Replace("'", "");
        keyword = keyword.Replace(" ", "%");

        lstData = new List<vwPay>();
        dtData = new DataTable();

        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM vwPay WHERE {0} LIKE @keyword", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@keyword", "%" + keyword + "%");
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);

        foreach (DataRow dr in dtData.Rows)
        {
            vwPay vw = new vwPay();
            vw.GUID = new Guid(dr["GUID"].ToString());
            vw.accountguid = new Guid(dr["accountguid"].ToString());
            vw.number = (int)dr["number"];
            vw.paydate = (DateTime)dr["paydate"];
            vw.paydated = Int64.Parse(dr["paydated"].ToString());
            vw.paytype = (string)dr["paytype"];
            vw.account = (string)dr["account"];
            vw.amountin = float.Parse(dr["amountin"].ToString());
            vw.amountout = Int64.Parse(dr["amountout"].ToString());
            vw.notes = (string)dr["notes"];

            lstData.Add(vw);
        }
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    /// <summary>
    /// Every matching row is written into the same object, so with several matches the last row
    /// read wins. With no match the method returns a new vwPay holding defaults such as Guid.Empty,
    /// 0, DateTime.MinValue and null strings, never null itself.
    /// </summary>
    public static vwPay FindBy(string dbcolumn, object val)
    {
        vwPay vw = new vwPay();

        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM vwPay WHERE {0} = {1}", dbcolumn, "@" + dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
        DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();

        while (DBConnectSqlite.DBReader.Read())
        {
            vw.GUID = new Guid(DBConnectSqlite.DBReader["GUID"].ToString());
            vw.accountguid = new Guid(DBConnectSqlite.DBReader["accountguid"].ToString());
            vw.number = (int)DBConnectSqlite.DBReader["number"];
            vw.paydate = (DateTime)DBConnectSqlite.DBReader["paydate"];
            vw.paydated = Int64.Parse(DBConnectSqlite.DBReader["paydated"].ToString());
            vw.paytype = (string)DBConnectSqlite.DBReader["paytype"];
            vw.account = (string)DBConnectSqlite.DBReader["account"];
            vw.amountin = float.Parse(DBConnectSqlite.DBReader["amountin"].ToString());
            vw.amountout = Int64.Parse(DBConnectSqlite.DBReader["amountout"].ToString());
            vw.notes = (string)DBConnectSqlite.DBReader["notes"];
        }
        // The reader is closed before parameters are cleared, so the shared reader is not left
        // open for the next call.
        DBConnectSqlite.DBReader.Close();
        DBConnectSqlite.DBCommand.Parameters.Clear();
        return vw;
    }

    /// <summary>
    /// Counts matches rather than fetching rows; one or more matches gives true, so three matching
    /// rows also gives true.
    /// </summary>
    public static bool IsExist(string dbcolumn, Object val)
    {
        bool exist = false;
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT count(*) FROM vwPay WHERE {0} = {1}", dbcolumn, "@" + dbcolumn), DBConnectSqlite.DBConnection);

        DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
        // Passing through ToString and int.Parse turns the scalar into an int whatever numeric
        // type it was boxed as.
        int res = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        exist = res > 0 ? true : false;
        DBConnectSqlite.DBCommand.Parameters.Clear();

        return exist;
    }

    /// <summary>
    /// Returns each distinct value once, in the order SQLite yields them. The column must hold
    /// text, since a NULL, which DISTINCT also yields once, or any non-string value fails the
    /// string cast.
    /// </summary>
    public static List<String> GetUniqueList(string dbcolumn)
    {
        List<string> list = new List<string>();

        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT DISTINCT {0} FROM vwPay", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();

        while (DBConnectSqlite.DBReader.Read())
        {
            list.Add((string)DBConnectSqlite.DBReader[dbcolumn.ToString()]);
        }
        DBConnectSqlite.DBReader.Close();

        return list;
    }

    /// <summary>
    /// Rows are counted first because MAX over an empty table yields NULL, whose empty text would
    /// make int.Parse throw. An empty table therefore returns 0; otherwise the largest value is
    /// returned, so numbers 1, 2 and 7 give 7. The column must hold whole numbers that fit an int.
    /// </summary>
    public static int GetMaxNumber(string dbcolumn)
    {
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT COUNT(*) FROM vwPay"), DBConnectSqlite.DBConnection);
        int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());

        if (count >= 1)
        {
            DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT MAX({0}) FROM vwPay"
             , dbcolumn), DBConnectSqlite.DBConnection);
            int maxid = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
            DBConnectSqlite.DBCommand.Parameters.Clear();
            return maxid;
        }
        else
            return count;
    }
    /// <summary>
    /// Counts rows whose column equals val; there is no string overload here, so a string val is
    /// matched exactly, not with LIKE.
    /// </summary>
    public static int GetCount(string dbcolumn, object val)
    {
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT COUNT(*) FROM vwPay WHERE {0} = @val", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
        int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        DBConnectSqlite.DBCommand.Parameters.Clear();

        return count;
    }

    /// <summary>
    /// Total row count of vwPay, with no filter and so no parameters to clear.
    /// </summary>
    public static int GetCount()
    {
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT COUNT(*) FROM vwPay"), DBConnectSqlite.DBConnection);
        int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        return count;
    }
}
