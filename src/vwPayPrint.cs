/*
 * Maps rows of the SQLite table or view vwPayPrint to vwPayPrint objects and writes them back.
 * Every method goes through the shared DBConnectSqlite.DBCommand. The Fill overloads, FindBy,
 * IsExist, GetUniqueList and GetMaxNumber replace that command with a new one on
 * DBConnectSqlite.DBConnection. Insert, Update and Delete only change the CommandText of whichever
 * command is current, so one of the others must have created it first. Each Fill overload resets
 * the static lstData and dtData caches, and the other methods return their results directly.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;
public class vwPayPrint
{
    /// <summary>
    /// Stays null until the first Fill; each Fill assigns a new list, so a reference taken earlier
    /// keeps the old rows.
    /// </summary>
    public static List<vwPayPrint> lstData = null;
    /// <summary>
    /// Holds the raw rows behind lstData, in the same order, and is replaced on each Fill just as
    /// lstData is.
    /// </summary>
    public static DataTable dtData = null;
    /// <summary>
    /// Each property carries display metadata: a label, a format string (dd/MM/yyyy for paydate, N2
    /// for amount, which shows two decimals), a width and, except on GUID and accountguid, the name
    /// of a form control.
    /// </summary>
    [DataGUI(GUIName = "GUID", Formatting = "", Visibility = true, Width = 100, ControlName = "")]
    public Guid GUID { get; set; }
    [DataGUI(GUIName = "accountguid", Formatting = "", Visibility = true, Width = 100, ControlName = "")]
    public Guid accountguid { get; set; }
    [DataGUI(GUIName = "number", Formatting = "", Visibility = true, Width = 100, ControlName = "Txtnumber")]
    public int number { get; set; }
    [DataGUI(GUIName = "paydate", Formatting = "dd/MM/yyyy", Visibility = true, Width = 100, ControlName = "dtpaydate")]
    public DateTime paydate { get; set; }
    [DataGUI(GUIName = "paytype", Formatting = "", Visibility = true, Width = 100, ControlName = "Txtpaytype")]
    public string paytype { get; set; }
    [DataGUI(GUIName = "Code", Formatting = "", Visibility = true, Width = 100, ControlName = "TxtCode")]
    public int Code { get; set; }
    [DataGUI(GUIName = "account", Formatting = "", Visibility = true, Width = 100, ControlName = "Txtaccount")]
    public string account { get; set; }
    [DataGUI(GUIName = "amount", Formatting = "N2", Visibility = true, Width = 100, ControlName = "Txtamount")]
    public double amount { get; set; }
    [DataGUI(GUIName = "notes", Formatting = "", Visibility = true, Width = 100, ControlName = "Txtnotes")]
    public string notes { get; set; }

    public void Insert()
    {
        // VALUES is positional, so the table's columns must be in exactly this order: GUID,
        // accountguid, number, paydate, paytype, Code, account, amount, notes.
        DBConnectSqlite.DBCommand.CommandText = "INSERT INTO vwPayPrint VALUES (@GUID, @accountguid, @number, @paydate, @paytype, @Code, @account, @amount, @notes)";
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@GUID", GUID);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@accountguid", accountguid);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@number", number);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@paydate", paydate);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@paytype", paytype);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Code", Code);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@account", account);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@amount", amount);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@notes", notes);
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        // Clearing leaves the shared command free of parameters for the next caller; if
        // ExecuteNonQuery throws, this line is skipped and the parameters remain.
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    public void Update()
    {
        // Rows are matched on GUID, which is never itself changed; if no row matches, nothing is
        // written and no error is raised, because the affected count is ignored.
        DBConnectSqlite.DBCommand.CommandText = "UPDATE vwPayPrint SET accountguid = @accountguid, number = @number, paydate = @paydate, paytype = @paytype, Code = @Code, account = @account, amount = @amount, notes = @notes WHERE GUID = @GUID";
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@accountguid", accountguid);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@number", number);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@paydate", paydate);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@paytype", paytype);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Code", Code);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@account", account);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@amount", amount);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@notes", notes);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@GUID", GUID);
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    public void Delete()
    {
        // Removes every row whose GUID equals this object's GUID.
        DBConnectSqlite.DBCommand.CommandText = "DELETE FROM vwPayPrint WHERE GUID = @GUID";
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@GUID", GUID);
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    public static void Fill()
    {
        lstData = new List<vwPayPrint>();
        dtData = new DataTable();
        // A new command is created here, and later Insert, Update and Delete calls reuse it with
        // new text.
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM vwPayPrint", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        foreach (DataRow r in dtData.Rows)
        {
            vwPayPrint tr = new vwPayPrint();
            tr.GUID = (Guid)r["GUID"];
            tr.accountguid = (Guid)r["accountguid"];
            // number, Code and amount are parsed from their text, so any stored type whose text
            // parses is accepted; NULL gives an empty string and int.Parse or double.Parse throws
            // FormatException.
            tr.number = int.Parse(r["number"].ToString());
            tr.paydate = (DateTime)r["paydate"];
            // "as string" turns NULL or a non-text value into null, whereas the other overloads
            // cast directly and throw InvalidCastException on NULL.
            tr.paytype = r["paytype"] as string;
            tr.Code = int.Parse(r["Code"].ToString());
            tr.account = r["account"] as string;
            tr.amount = double.Parse(r["amount"].ToString());
            tr.notes = r["notes"] as string;
            lstData.Add(tr);
        }
    }
    public static void Fill(Guid guid)
    {
        lstData = new List<vwPayPrint>();
        dtData = new DataTable();
        // SQLite compares column names case-insensitively, so "Guid" matches the GUID column.
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM vwPayPrint WHERE Guid = @Guid", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", guid);
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        foreach (DataRow r in dtData.Rows)
        {
            vwPayPrint tr = new vwPayPrint();
            tr.GUID = (Guid)r["GUID"];
            tr.accountguid = (Guid)r["accountguid"];
            tr.number = int.Parse(r["number"].ToString());
            tr.paydate = (DateTime)r["paydate"];
            tr.paytype = (string)r["paytype"];
            tr.Code = int.Parse(r["Code"].ToString());
            tr.account = (string)r["account"];
            tr.amount = double.Parse(r["amount"].ToString());
            tr.notes = (string)r["notes"];
            lstData.Add(tr);
        }
        // The adapter still holds this command, but its parameter list is emptied so the next
        // statement starts clean.
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    /// <summary>
    /// A string argument binds to the string,string overload and runs a LIKE search, so
    /// Fill("notes", "abc") is not an exact match; an exact text match requires the value to be
    /// typed as object.
    /// </summary>
    public static void Fill(string dbcolumn, object val)
    {
        lstData = new List<vwPayPrint>();
        dtData = new DataTable();
        // dbcolumn is placed into the SQL text as it is, so it must be a column name, while val is
        // bound as a parameter.
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM vwPayPrint WHERE {0} = @val", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        foreach (DataRow r in dtData.Rows)
        {
            vwPayPrint tr = new vwPayPrint();
            tr.GUID = (Guid)r["GUID"];
            tr.accountguid = (Guid)r["accountguid"];
            tr.number = int.Parse(r["number"].ToString());
            tr.paydate = (DateTime)r["paydate"];
            tr.paytype = (string)r["paytype"];
            tr.Code = int.Parse(r["Code"].ToString());
            tr.account = (string)r["account"];
            tr.amount = double.Parse(r["amount"].ToString());
            tr.notes = (string)r["notes"];
            lstData.Add(tr);
        }
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    public static void Fill(string dbcolumn, string keyword)
    {
        // Apostrophes are dropped and each space becomes a % wildcard; for example "rent jan"
        // becomes the pattern %rent%jan%, which matches "rent for jan". A null keyword throws
        // NullReferenceException here.
        keyword = keyword.Replace("'", "");
        keyword = keyword.Replace(" ", "%");
        lstData = new List<vwPayPrint>();
        dtData = new DataTable();
        // SQLite's LIKE ignores case for ASCII letters by default, so "RENT" also matches "rent".
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM vwPayPrint WHERE {0} LIKE '%' || @keyword || '%'", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@keyword", keyword);
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        foreach (DataRow r in dtData.Rows)
        {
            vwPayPrint tr = new vwPayPrint();
            tr.GUID = (Guid)r["GUID"];
            tr.accountguid = (Guid)r["accountguid"];
            tr.number = int.Parse(r["number"].ToString());
            tr.paydate = (DateTime)r["paydate"];
            tr.paytype = (string)r["paytype"];
            tr.Code = int.Parse(r["Code"].ToString());
            tr.account = (string)r["account"];
            tr.amount = double.Parse(r["amount"].ToString());
            tr.notes = (string)r["notes"];
            lstData.Add(tr);
        }
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    public static vwPayPrint FindBy(string dbcolumn, object val)
    {
        // With no matching row this default-valued object is returned rather than null.
        vwPayPrint r = new vwPayPrint();
        // The parameter is named after the column, so FindBy("number", 5) binds @number = 5.
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM vwPayPrint WHERE {0} = @{1}", dbcolumn, dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
        DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();
        // Each row read overwrites r, so when several rows match, the result holds the last one
        // read.
        while (DBConnectSqlite.DBReader.Read())
        {
            r.GUID = (Guid)DBConnectSqlite.DBReader["GUID"];
            r.accountguid = (Guid)DBConnectSqlite.DBReader["accountguid"];
            r.number = int.Parse(DBConnectSqlite.DBReader["number"].ToString());
            r.paydate = (DateTime)DBConnectSqlite.DBReader["paydate"];
            r.paytype = (string)DBConnectSqlite.DBReader["paytype"];
            r.Code = int.Parse(DBConnectSqlite.DBReader["Code"].ToString());
            r.account = (string)DBConnectSqlite.DBReader["account"];
            r.amount = double.Parse(DBConnectSqlite.DBReader["amount"].ToString());
            r.notes = (string)DBConnectSqlite.DBReader["notes"];
        }
        // Closing the reader before the next command matters because DBReader is shared as well.
        DBConnectSqlite.DBReader.Close();
        DBConnectSqlite.DBCommand.Parameters.Clear();
        return r;
    }
    public static bool IsExist(string dbcolumn, object val)
    {
        bool isexist = false;
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT count(*) FROM vwPayPrint WHERE {0} = @{1}", dbcolumn, dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
        // COUNT(*) always returns one row, so ExecuteScalar is never null here; the result is true
        // when at least one row matches.
        int cnt = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        isexist = cnt > 0 ? true : false;
        DBConnectSqlite.DBCommand.Parameters.Clear();
        return isexist;
    }
    public static List<string> GetUniqueList(string dbcolumn)
    {
        List<string> r = new List<string>();
        // The column name is inserted as text and then used again to read each value from the
        // reader.
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT DISTINCT {0} FROM vwPayPrint", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();
        while (DBConnectSqlite.DBReader.Read())
        {
            // Each value is cast directly to string, so the column has to hold text; NULL is added as null.
            r.Add(DBConnectSqlite.DBReader[dbcolumn.ToString()] is DBNull ? null : (string)DBConnectSqlite.DBReader[dbcolumn.ToString()]);
        }
        DBConnectSqlite.DBReader.Close();
        return r;
    }
    public static int GetMaxNumber(string dbcolumn)
    {
        // Counting first is needed because MAX over an empty table yields NULL, whose text is
        // empty, and int.Parse would throw.
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT COUNT(*) FROM vwPayPrint", DBConnectSqlite.DBConnection);
        int cnt = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        if (cnt >= 1)
        {
            DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT MAX({0}) FROM vwPayPrint", dbcolumn), DBConnectSqlite.DBConnection);
            // For example, with number values 3, 7 and 5 this returns 7; if every value in the
            // column is NULL, MAX is still NULL and the parse throws.
            int maxNumber = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
            DBConnectSqlite.DBCommand.Parameters.Clear();
            return maxNumber;
        }
        // Reached only when cnt is 0, so an empty table returns 0.
        return cnt;
    }
}
