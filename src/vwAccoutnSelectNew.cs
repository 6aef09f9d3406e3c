/*
 * Loads rows from the SQLite view vwAccoutnSelectNew into objects whose DataGUI attributes
 * describe how each column is displayed. Every method shares the command, adapter, reader and
 * connection of DBConnectSqlite, and the Fill and FillLet methods replace the static lstData and
 * dtData before reading rows. Only Guid, Code and Name are copied into the objects, and try/catch
 * blocks swallow failures in those conversions. The other properties stay at their defaults, while
 * dtData keeps every column. Most queries sort by Code from highest to lowest, and most stop at
 * 100 rows.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Collections.Generic;

    public class vwAccoutnSelectNew
{
// لتعبئة قائمة البيانات الكاملة
public static List<vwAccoutnSelectNew> lstData;
// لتعبئة جدول البيانات الكامل
public static DataTable dtData;
// خصائص واسماء الاعمدة الخاصة بالرابط المحليقنصفاف
#region حقول الجدول
[DataGUI(GUIName="Guid",Formatting="",Visibility=false,Width=100,ControlName="")]
 public Guid Guid {get; set;} 
 /// <summary>
 /// Read with an (int) unboxing cast, which succeeds only when the value arrives boxed as Int32.
 /// </summary>
 [DataGUI(GUIName="الرمز",Formatting="N0",Visibility=true,Width=100,ControlName="TxtCode")]
 public Int32 Code {get; set;} 
[DataGUI(GUIName="الاسم",Formatting="",Visibility=true,Width=100,ControlName="TxtName")]
 public String Name {get; set;} 
[DataGUI(GUIName="الإيميل",Formatting="",Visibility=false,Width=100,ControlName="TxtEmail")]
 public String Email {get; set;} 
[DataGUI(GUIName="الجوال",Formatting="",Visibility=true,Width=100,ControlName="TxtMobile")]
 public String Mobile {get; set;} 
[DataGUI(GUIName="نوع الحساب",Formatting="",Visibility=true,Width=100,ControlName="TxtAccType")]
 public String AccType {get; set;} 
[DataGUI(GUIName="ملاحظات",Formatting="",Visibility=true,Width=100,ControlName="TxtNote")]
 public String Note {get; set;} 
[DataGUI(GUIName="العنوان",Formatting="",Visibility=false,Width=100,ControlName="TxtAddress")]
 public String  Address {get; set;} 
 /// <summary>
 /// None of the loaders below set this property, so it stays 0 in lstData even though dtData may
 /// carry the column.
 /// </summary>
 [DataGUI(GUIName="الرصيد",Formatting="N2",Visibility=true,Width=100,ControlName="Txtbalance")]
 public decimal balance {get; set;} 
 
#endregion
// لتعبئة قائمة البيانات الكاملة من قاعدة البيانات
public static void Fill()
{
    lstData = new List<vwAccoutnSelectNew>();
    dtData = new DataTable();

    // Only the 100 highest codes are loaded. For example, with codes 1 to 250 the list holds 250
    // down to 151.
    DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM vwAccoutnSelectNew ORDER BY Code DESC LIMIT 100", DBConnectSqlite.DBConnection);
   DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
    DBConnectSqlite.DBAdapter.Fill(dtData);
   foreach (DataRow dr in dtData.Rows)
    {
            vwAccoutnSelectNew clsObj = new vwAccoutnSelectNew();
            // If a conversion throws, the fields set before it are kept and the object is still
            // added below, so the list keeps one entry per row.
            try
            {
                clsObj.Guid = new Guid(dr["Guid"].ToString());
                clsObj.Code = (int)(dr["Code"]);
                clsObj.Name = (string)(dr["Name"]);
            }
            catch (Exception)
            {
               
            }
            lstData.Add(clsObj);

    }
}

// لتعبئة قائمة البيانات الكاملة من قاعدة البيانات عن طريق الرقم المتسلسل
public static void Fill(Guid guid)
{
    lstData = new List<vwAccoutnSelectNew>();
    dtData = new DataTable();

    // ORDER BY and LIMIT only matter here when several rows share the Guid.
    DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM vwAccoutnSelectNew WHERE Guid = @Guid ORDER BY Code DESC LIMIT 100", DBConnectSqlite.DBConnection);
    DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", guid);
   DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
    DBConnectSqlite.DBAdapter.Fill(dtData);
   foreach (DataRow dr in dtData.Rows)
    {
            vwAccoutnSelectNew clsObj = new vwAccoutnSelectNew();
            try
            {
                clsObj.Guid = new Guid(dr["Guid"].ToString());
                clsObj.Code = (int)(dr["Code"]);
                clsObj.Name = (string)(dr["Name"]);
            }
            catch (Exception)
            {

            }
            lstData.Add(clsObj);
   
    }
    DBConnectSqlite.DBCommand.Parameters.Clear();
}
// لتعبئة قائمة البيانات الكاملة من قاعدة البيانات بناء على حقل وقيمة معينة
public static void Fill(String dbcolumn, object val)
{
    lstData = new List<vwAccoutnSelectNew>();
    dtData = new DataTable();

    // dbcolumn goes into the SQL text as is, and val is bound as @val.
    DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM vwAccoutnSelectNew WHERE {0} = @val ORDER BY Code DESC LIMIT 100", dbcolumn), DBConnectSqlite.DBConnection);
    DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
   DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
    DBConnectSqlite.DBAdapter.Fill(dtData);
   foreach (DataRow dr in dtData.Rows)
    {
            vwAccoutnSelectNew clsObj = new vwAccoutnSelectNew();
            try
            {
                clsObj.Guid = new Guid(dr["Guid"].ToString());
                clsObj.Code = (int)(dr["Code"]);
                clsObj.Name = (string)(dr["Name"]);
            }
            catch (Exception)
            {

            }
            lstData.Add(clsObj);
   
    }
    DBConnectSqlite.DBCommand.Parameters.Clear();
}
// لتعبئة قائمة البيانات الكاملة من قاعدة البيانات بناء على الكلمات المدخلة
public static void FillLet(String dbcolumn, string keyword)
{
    // Uses the same keyword shaping as the Fill overloads in vwAccountsBalance, so "ab cd" becomes
    // "%ab%cd%". There is no LIMIT, so every match is loaded. A row whose conversion throws is
    // left out, because the Add sits inside the try.
    keyword = keyword.Replace("'", "");
    keyword = keyword.Replace(" ", "%");
    lstData = new List<vwAccoutnSelectNew>();
    dtData = new DataTable();

    DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM vwAccoutnSelectNew WHERE {0} LIKE @keyword ORDER BY Code DESC", dbcolumn), DBConnectSqlite.DBConnection);
    DBConnectSqlite.DBCommand.Parameters.AddWithValue("@keyword", "%" + keyword + "%");
    DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
    DBConnectSqlite.DBAdapter.Fill(dtData);
   foreach (DataRow dr in dtData.Rows)
    {
            vwAccoutnSelectNew clsObj = new vwAccoutnSelectNew();
            try
            {
                clsObj.Guid = new Guid(dr["Guid"].ToString());
                clsObj.Code = (int)(dr["Code"]);
                clsObj.Name = (string)(dr["Name"]);
                lstData.Add(clsObj);
            }
            catch (Exception)
            {

            }
    }
    DBConnectSqlite.DBCommand.Parameters.Clear();
}

// لايجاد بيانات كائن واحد من قاعدة البيانات
public static vwAccoutnSelectNew FindBy(String dbcolumn, object val)
{
    vwAccoutnSelectNew clsObj = new vwAccoutnSelectNew();            
    try
    {
        // Rows arrive highest Code first and each one overwrites clsObj. For example, if codes 7,
        // 5 and 3 match, the returned object holds 3.
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM vwAccoutnSelectNew WHERE {0} = {1} ORDER BY Code DESC LIMIT 100", dbcolumn, "@" + dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
        DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();
        while (DBConnectSqlite.DBReader.Read())
        {
            clsObj.Guid = new Guid(DBConnectSqlite.DBReader["Guid"].ToString());
            clsObj.Code = (int)(DBConnectSqlite.DBReader["Code"]);
            clsObj.Name = (string)(DBConnectSqlite.DBReader["Name"]);
        }
    }
    catch (Exception)
    {
    }
    // Runs after the catch as well, so a conversion failure partway through the loop still closes
    // the reader.
    DBConnectSqlite.DBReader.Close();
    DBConnectSqlite.DBCommand.Parameters.Clear();
    return clsObj;
    }

// للتحقق من وجود كائن في قاعدة البيانات او عدمه
public static bool IsExist(String dbcolumn, object val)
{
    bool isExist = false;
    // count(*) yields a single row, so the ORDER BY and LIMIT do not change the result.
    DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT count(*) FROM vwAccoutnSelectNew WHERE {0} = {1} ORDER BY Code DESC LIMIT 100", dbcolumn, "@" + dbcolumn), DBConnectSqlite.DBConnection);
    DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
    int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
    isExist = (count > 0) ? true : false;
    DBConnectSqlite.DBCommand.Parameters.Clear();
    return isExist;
}

// لجلب قائمة تحتوي على القيم المتكررة لقاعدة البيانات بناء على حقل معين
public static List<string> GetUniqueList(String dbcolumn)
{
    List<string> lstUnique = new List<string>();
    // At most 100 distinct values are returned, and each one is cast to string.
    DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT DISTINCT {0} FROM vwAccoutnSelectNew ORDER BY Code DESC LIMIT 100", dbcolumn), DBConnectSqlite.DBConnection);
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
    // An empty view returns 0 before MAX is tried, because MAX over no rows gives NULL, which
    // int.Parse cannot read.
    DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT COUNT(*) FROM vwAccoutnSelectNew", DBConnectSqlite.DBConnection);
    int recCount = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
    if (recCount >= 1)
    {
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT MAX({0}) FROM vwAccoutnSelectNew", dbcolumn), DBConnectSqlite.DBConnection);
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
    // There is no LIMIT here, so the count covers every matching row, not just the first 100.
    DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT COUNT(*) FROM vwAccoutnSelectNew WHERE {0} = @val", dbcolumn), DBConnectSqlite.DBConnection);
    DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
    int recCount = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
    DBConnectSqlite.DBCommand.Parameters.Clear();
    return recCount;
}

// حساب عدد العناصر في قاعدة البيانات
public static int GetCount()
{
    // Counts every row of the view, unlike the 100-row cap on the Fill queries.
    DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT COUNT(*) FROM vwAccoutnSelectNew", DBConnectSqlite.DBConnection);
    int recCount = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
    return recCount;
}

}
