/*
 * Loads account balance rows from the SQLite view vwAccountsBalance into objects, or sums raw
 * entries from vwAccountsBalanceRAW per account over a date range. The DataGUI attribute on each
 * property gives that column's heading, number format, visibility, width and control name. Every
 * Fill overload replaces the static lstData and dtData with new instances, so callers read those
 * two fields after a Fill and each call discards the previous result. All methods share the
 * command, adapter, reader and connection held by DBConnectSqlite and reassign the command each
 * time, so one call must finish before the next one starts. The other methods return a single
 * object, an existence flag, distinct values, a maximum or a count directly.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Collections.Generic;

    public class vwAccountsBalance
{
// لتعبئة قائمة البيانات الكاملة
public static List<vwAccountsBalance> lstData;
// لتعبئة جدول البيانات الكامل
public static DataTable dtData;
// خصائص واسماء الاعمدة الخاصة بالرابط المحليقنصفاف
#region حقول الجدول
[DataGUI(GUIName="Guid",Formatting="",Visibility=false,Width=100,ControlName="")]
 public Guid Guid {get; set;} 
[DataGUI(GUIName="الحساب",Formatting="",Visibility=true,Width=100,ControlName="TxtName")]
 public String Name {get; set;} 
[DataGUI(GUIName="نوعية الحساب",Formatting="",Visibility=true,Width=100,ControlName="CmbAccType")]
 public String AccType {get; set;} 
/// <summary>
/// Holds DateTime ticks: the date-range Fill overloads compare it with dtFrom.Ticks and
/// dtEnd.Ticks.
/// </summary>
[DataGUI(GUIName="billdated",Formatting="",Visibility=false,Width=100,ControlName="Txtbilldated")]
 public long billdated {get; set;} 
[DataGUI(GUIName="الإيرادات",Formatting="N2",Visibility=true,Width=100,ControlName="TxtPayIn")]
 public double PayIn {get; set;} 
[DataGUI(GUIName="المصروفات",Formatting="N2",Visibility=true,Width=100,ControlName="Txtpayout")]
 public double payout {get; set;} 
[DataGUI(GUIName="الرصيد",Formatting="N2",Visibility=true,Width=100,ControlName="Txtbalance")]
 public double balance {get; set;} 
 
#endregion
// لتعبئة قائمة البيانات الكاملة من قاعدة البيانات
public static void Fill()
{
    // Both containers are replaced before the query runs, so a failing query leaves them empty
    // rather than holding the previous result.
    lstData = new List<vwAccountsBalance>();
    dtData = new DataTable();

    DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM vwAccountsBalance", DBConnectSqlite.DBConnection);
   DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
    DBConnectSqlite.DBAdapter.Fill(dtData);
   foreach (DataRow dr in dtData.Rows)
    {
            vwAccountsBalance clsObj = new vwAccountsBalance();
    // Each value is converted through its string form. A NULL in any mapped column makes the
    // string cast or the Parse throw, and that stops the whole load.
    clsObj.Guid= new Guid(dr["Guid"].ToString());
    clsObj.Name= (string)(dr["Name"]);
    clsObj.AccType= (string)(dr["AccType"]);
    clsObj.billdated= long.Parse(dr["billdated"].ToString());
    // Amounts go through double, so 12345678.91 comes back whole.
    clsObj.PayIn= double.Parse(dr["PayIn"].ToString());
    clsObj.payout= double.Parse(dr["payout"].ToString());
    clsObj.balance= double.Parse(dr["balance"].ToString());
      lstData.Add(clsObj);
    }
}

// لتعبئة قائمة البيانات الكاملة من قاعدة البيانات عن طريق الرقم المتسلسل
public static void Fill(Guid guid)
{
    lstData = new List<vwAccountsBalance>();
    dtData = new DataTable();

    DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM vwAccountsBalance WHERE Guid = @Guid", DBConnectSqlite.DBConnection);
    // The Guid is bound as a parameter, so the list ends up with one object for each row of the
    // view that carries it, or with none.
    DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", guid);
   DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
    DBConnectSqlite.DBAdapter.Fill(dtData);
   foreach (DataRow dr in dtData.Rows)
    {
            vwAccountsBalance clsObj = new vwAccountsBalance();
    clsObj.Guid= new Guid(dr["Guid"].ToString());
    clsObj.Name= (string)(dr["Name"]);
    clsObj.AccType= (string)(dr["AccType"]);
    clsObj.billdated= long.Parse(dr["billdated"].ToString());
    clsObj.PayIn= double.Parse(dr["PayIn"].ToString());
    clsObj.payout= double.Parse(dr["payout"].ToString());
    clsObj.balance= double.Parse(dr["balance"].ToString());
      lstData.Add(clsObj);
    }
    DBConnectSqlite.DBCommand.Parameters.Clear();
}

    // لتعبئة قائمة البيانات الكاملة من قاعدة البيانات بناء على تاريخ 
    public static void Fill(DateTime dtFrom , DateTime dtEnd , String accType)
    {
        lstData = new List<vwAccountsBalance>();
        dtData = new DataTable();

        // Sums per account over the raw view. For example, two rows with PayIn 100 and PayOut 30,
        // and PayIn 0 and PayOut 50, give PayIn 100, PayOut 80 and balance 20. Both date bounds
        // are inclusive. The billdated and accType in a result row come from one of the grouped
        // rows and are not aggregates.
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT guid , name , accType, billdated ,   SUM(PayIn) as PayIn , SUM(PayOut) as PayOut , SUM( PayIn  -  PayOut ) as balance FROM vwAccountsBalanceRAW WHERE AccType = ? AND (billdated >= ? AND billdated <= ?) GROUP BY guid , name", DBConnectSqlite.DBConnection);
        // The three values fill the three ? marks in the order they are added. AccType must stay
        // first, followed by the start ticks and then the end ticks, because the @ names do not
        // appear in the SQL.
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@AccType", accType);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@dtFrom", dtFrom.Ticks);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@dtEnd", dtEnd.Ticks);
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        foreach (DataRow dr in dtData.Rows)
        {
            vwAccountsBalance clsObj = new vwAccountsBalance();
            // The query returns these columns as guid, name and PayOut. DataRow lookup falls back
            // to a case-insensitive match, so Guid, Name and payout still find them.
            clsObj.Guid = new Guid(dr["Guid"].ToString());
            clsObj.Name = (string)(dr["Name"]);
            clsObj.AccType = (string)(dr["AccType"]);
            clsObj.billdated = long.Parse(dr["billdated"].ToString());
            clsObj.PayIn = double.Parse(dr["PayIn"].ToString());
            clsObj.payout = double.Parse(dr["payout"].ToString());
            clsObj.balance = double.Parse(dr["balance"].ToString());
            lstData.Add(clsObj);
        }
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

// لتعبئة قائمة البيانات الكاملة من قاعدة البيانات بناء على تاريخ 
public static void Fill(DateTime dtFrom , DateTime dtEnd)
{
    lstData = new List<vwAccountsBalance>();
    dtData = new DataTable();

    // Gives the same per-account sums as the overload above, but across every account type. A row
    // dated exactly at dtEnd.Ticks is still counted.
    DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT guid , name , accType, billdated ,   SUM(PayIn) as PayIn , SUM(PayOut) as PayOut , SUM( PayIn  -  PayOut ) as balance FROM vwAccountsBalanceRAW WHERE billdated >= ? AND billdated <= ? GROUP BY guid , name", DBConnectSqlite.DBConnection);
    // The start ticks and then the end ticks fill the two ? marks in that order.
    DBConnectSqlite.DBCommand.Parameters.AddWithValue("@dtFrom", dtFrom.Ticks);
    DBConnectSqlite.DBCommand.Parameters.AddWithValue("@dtEnd", dtEnd.Ticks);
   DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
    DBConnectSqlite.DBAdapter.Fill(dtData);
   foreach (DataRow dr in dtData.Rows)
    {
            vwAccountsBalance clsObj = new vwAccountsBalance();
    clsObj.Guid= new Guid(dr["Guid"].ToString());
    clsObj.Name= (string)(dr["Name"]);
    clsObj.AccType= (string)(dr["AccType"]);
    clsObj.billdated= long.Parse(dr["billdated"].ToString());
    clsObj.PayIn= double.Parse(dr["PayIn"].ToString());
    clsObj.payout= double.Parse(dr["payout"].ToString());
    clsObj.balance= double.Parse(dr["balance"].ToString());
      lstData.Add(clsObj);
    }
    DBConnectSqlite.DBCommand.Parameters.Clear();
}
// لتعبئة قائمة البيانات الكاملة من قاعدة البيانات بناء على حقل وقيمة معينة
public static void Fill(String dbcolumn, object val)
{
    lstData = new List<vwAccountsBalance>();
    dtData = new DataTable();

    // dbcolumn is written into the SQL text as is and must name a column of the view; only val is
    // bound. A call that passes a string value resolves to the keyword overload below instead of
    // this one.
    DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM vwAccountsBalance WHERE {0} = @val", dbcolumn), DBConnectSqlite.DBConnection);
    DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
   DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
    DBConnectSqlite.DBAdapter.Fill(dtData);
   foreach (DataRow dr in dtData.Rows)
    {
            vwAccountsBalance clsObj = new vwAccountsBalance();
    clsObj.Guid= new Guid(dr["Guid"].ToString());
    clsObj.Name= (string)(dr["Name"]);
    clsObj.AccType= (string)(dr["AccType"]);
    clsObj.billdated= long.Parse(dr["billdated"].ToString());
    clsObj.PayIn= double.Parse(dr["PayIn"].ToString());
    clsObj.payout= double.Parse(dr["payout"].ToString());
    clsObj.balance= double.Parse(dr["balance"].ToString());
      lstData.Add(clsObj);
    }
    DBConnectSqlite.DBCommand.Parameters.Clear();
}
// لتعبئة قائمة البيانات الكاملة من قاعدة البيانات بناء على الكلمات المدخلة
public static void Fill(String dbcolumn, string keyword)
{
    // Apostrophes are dropped, spaces become wildcards, and the whole term is then wrapped in %.
    // For example, "ab cd" becomes "%ab%cd%", which matches any value with ab followed later by
    // cd. A null keyword throws here.
    keyword = keyword.Replace("'", "");
    keyword = keyword.Replace(" ", "%");
    lstData = new List<vwAccountsBalance>();
    dtData = new DataTable();

    DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM vwAccountsBalance WHERE {0} LIKE @keyword", dbcolumn), DBConnectSqlite.DBConnection);
    DBConnectSqlite.DBCommand.Parameters.AddWithValue("@keyword", "%" + keyword + "%");
    DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
    DBConnectSqlite.DBAdapter.Fill(dtData);
   foreach (DataRow dr in dtData.Rows)
    {
            vwAccountsBalance clsObj = new vwAccountsBalance();
    clsObj.Guid= new Guid(dr["Guid"].ToString());
    clsObj.Name= (string)(dr["Name"]);
    clsObj.AccType= (string)(dr["AccType"]);
    clsObj.billdated= long.Parse(dr["billdated"].ToString());
    clsObj.PayIn= double.Parse(dr["PayIn"].ToString());
    clsObj.payout= double.Parse(dr["payout"].ToString());
    clsObj.balance= double.Parse(dr["balance"].ToString());
      lstData.Add(clsObj);
    }
    DBConnectSqlite.DBCommand.Parameters.Clear();
}

// لايجاد بيانات كائن واحد من قاعدة البيانات
public static vwAccountsBalance FindBy(String dbcolumn, object val)
{
    // Starts as an empty object, so when no row matches, the caller gets Guid.Empty, null strings
    // and zero amounts instead of null.
    vwAccountsBalance clsObj = new vwAccountsBalance();
    // The parameter is named after the column, so dbcolumn Name produces the placeholder @Name.
    DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM vwAccountsBalance WHERE {0} = {1}", dbcolumn, "@" + dbcolumn), DBConnectSqlite.DBConnection);
    DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
    DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();
    // Every matching row overwrites the same object, so with several matches the last row read is
    // the one returned.
    while (DBConnectSqlite.DBReader.Read())
    {
    clsObj.Guid= new Guid(DBConnectSqlite.DBReader["Guid"].ToString());
    clsObj.Name= (string)(DBConnectSqlite.DBReader["Name"]);
    clsObj.AccType= (string)(DBConnectSqlite.DBReader["AccType"]);
    clsObj.billdated= long.Parse(DBConnectSqlite.DBReader["billdated"].ToString());
    clsObj.PayIn= double.Parse(DBConnectSqlite.DBReader["PayIn"].ToString());
    clsObj.payout= double.Parse(DBConnectSqlite.DBReader["payout"].ToString());
    clsObj.balance= double.Parse(DBConnectSqlite.DBReader["balance"].ToString());
    }
    // Closing the shared reader ends this query before another method reuses
    // DBConnectSqlite.DBReader.
    DBConnectSqlite.DBReader.Close();
    DBConnectSqlite.DBCommand.Parameters.Clear();
    return clsObj;
    }

// للتحقق من وجود كائن في قاعدة البيانات او عدمه
public static bool IsExist(String dbcolumn, object val)
{
    bool isExist = false;
    DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT count(*) FROM vwAccountsBalance WHERE {0} = {1}", dbcolumn, "@" + dbcolumn), DBConnectSqlite.DBConnection);
    DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
    // COUNT(*) always yields exactly one row, so ExecuteScalar returns a number, which is parsed
    // through its string form.
    int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
    isExist = (count > 0) ? true : false;
    DBConnectSqlite.DBCommand.Parameters.Clear();
    return isExist;
}

// لجلب قائمة تحتوي على القيم المتكررة لقاعدة البيانات بناء على حقل معين
public static List<string> GetUniqueList(String dbcolumn)
{
    List<string> lstUnique = new List<string>();
    // dbcolumn must name a text column: each value is cast to string, and a NULL among the values
    // throws.
    DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT DISTINCT {0} FROM vwAccountsBalance", dbcolumn), DBConnectSqlite.DBConnection);
    DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();
    while (DBConnectSqlite.DBReader.Read())
    {
        lstUnique.Add((string)DBConnectSqlite.DBReader[dbcolumn.ToString()]);
    }
    DBConnectSqlite.DBReader.Close();
    return lstUnique;
}

// حساب اعلى قيمة متسلسلة من قاعدة البيانات بناء على حقل معين
public static int GetMaxNumber(String dbcolumn)
{
    // Counting first means an empty view returns 0 without running MAX. MAX would give NULL there,
    // and its empty string form would make int.Parse throw.
    DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT COUNT(*) FROM vwAccountsBalance", DBConnectSqlite.DBConnection);
    int recCount = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
    if (recCount >= 1)
    {
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT MAX({0}) FROM vwAccountsBalance", dbcolumn), DBConnectSqlite.DBConnection);
        // The column's largest value must parse as an int, so a maximum of 12.5 or a text value
        // throws.
        int recMax = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        DBConnectSqlite.DBCommand.Parameters.Clear();
        return recMax;
    }
    else
        return recCount;
}

// حساب عدد العناصر المطابقة لحقل وقيمة محددة في قاعدة البيانات
public static int GetCount(String dbcolumn, object val)
{
    // As in Fill(String, object), the column name goes into the SQL text and only the value is
    // bound.
    DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT COUNT(*) FROM vwAccountsBalance WHERE {0} = @val", dbcolumn), DBConnectSqlite.DBConnection);
    DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
    int recCount = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
    DBConnectSqlite.DBCommand.Parameters.Clear();
    return recCount;
}

// حساب عدد العناصر في قاعدة البيانات
public static int GetCount()
{
    // Counts every row of the view with no filter applied.
    DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT COUNT(*) FROM vwAccountsBalance", DBConnectSqlite.DBConnection);
    int recCount = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
    return recCount;
}

}
