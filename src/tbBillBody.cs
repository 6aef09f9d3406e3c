/*
 * Stores and queries line items, each tied to a parent record by parentguid and carrying a
 * material guid, quantity, price, tax, discount, note and unit, in a SQLite database. Every method
 * goes through the static command, adapter and reader held by DBConnectSqlite, so calls run one
 * after another and each leaves that shared command for the next. Insert writes to tbBillBody;
 * InsertSession moves all of those rows into tbBillBodyNew and then empties tbBillBody. All other
 * reads, updates and deletes work on tbBillBodyNew. The Fill overloads put their results into the
 * static lstData and dtData fields, replacing what was there before.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Data.SQLite;
using System.Windows.Forms;


/// <summary>
/// Each instance holds one table row. Property names match the column names that the Fill overloads
/// and FindBy read back.
/// </summary>
public class tbBillBody
{
    /// <summary>
    /// Built fresh by every Fill overload, so it only ever holds the result of the latest query; it
    /// stays null until a Fill runs.
    /// </summary>
    public static List<tbBillBody> lstData;
    /// <summary>
    /// Raw rows from the latest Fill or InsertSession; both replace the field with a new table
    /// rather than adding to it.
    /// </summary>
    public static System.Data.DataTable dtData;

    [DataGUI(GUIName = "guid", Formatting = "", Visibility = true, Width = 100, ControlName = "")]
    public Guid guid { get; set; }

    [DataGUI(GUIName = "parentguid", Formatting = "", Visibility = true, Width = 100, ControlName = "")]
    public Guid parentguid { get; set; }

    [DataGUI(GUIName = "number", Formatting = "N0", Visibility = true, Width = 100, ControlName = "Txtnumber")]
    public int number { get; set; }

    [DataGUI(GUIName = "matguid", Formatting = "", Visibility = true, Width = 100, ControlName = "")]
    public Guid matguid { get; set; }

    [DataGUI(GUIName = "qty", Formatting = "N2", Visibility = true, Width = 100, ControlName = "Txtqty")]
    public float qty { get; set; }

    [DataGUI(GUIName = "price", Formatting = "N2", Visibility = true, Width = 100, ControlName = "Txtprice")]
    public float price { get; set; }

    [DataGUI(GUIName = "TaxValue", Formatting = "N2", Visibility = true, Width = 100, ControlName = "TxtTaxValue")]
    public decimal TaxValue { get; set; }

    [DataGUI(GUIName = "TaxTotal", Formatting = "N2", Visibility = true, Width = 100, ControlName = "")]
    public decimal TaxTotal { get; set; }

    [DataGUI(GUIName = "note", Formatting = "", Visibility = true, Width = 100, ControlName = "Txtnote")]
    public string note { get; set; }

    [DataGUI(GUIName = "unite", Formatting = "", Visibility = true, Width = 100, ControlName = "")]
    public string unite { get; set; }

    [DataGUI(GUIName = "disVal", Formatting = "N2", Visibility = true, Width = 100, ControlName = "")]

    public float disVal { get; set; }
    /// <summary>
    /// Does not create a command of its own and only changes the text of the shared one, so it runs
    /// on whatever connection the last command was built with.
    /// </summary>
    public void Insert()
    {
        // VALUES is positional, so the placeholder order must match the column order of
        // tbBillBody: guid, parentguid, number, matguid, qty, price, TaxValue, note, disVal,
        // TaxTotal, unite.
        DBConnectSqlite.DBCommand.CommandText = "INSERT INTO tbBillBody VALUES (@guid, @parentguid, @number, @matguid, @qty, @price, @TaxValue, @note ,@disVal,@TaxTotal,@unite)";
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@guid", this.guid);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@parentguid", this.parentguid);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@number", this.number);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@matguid", this.matguid);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@qty", this.qty);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@price", this.price);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@TaxValue", this.TaxValue);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@note", this.note);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@disVal", this.disVal);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@TaxTotal", this.TaxTotal);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@unite", this.unite);
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        // Clearing after execution keeps these named parameters from carrying over into the next
        // statement on the shared command.
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    /// <summary>
    /// Copies every row from tbBillBody into tbBillBodyNew one by one, then deletes all rows of
    /// tbBillBody. A second call right after therefore copies nothing.
    /// </summary>
    public void InsertSession()
    {
        dtData = new System.Data.DataTable();
        // Replaces the shared command; the loop below only changes this command's text, so the
        // copy inserts run on the same connection.
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM tbBillBody", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        int i = 0;
        foreach (DataRow r in dtData.Rows)
        {
            Guid guid = new Guid(r["guid"].ToString());
            Guid parentguid = new Guid(r["parentguid"].ToString());
            int number =  (int)r["number"];
            Guid matguid = new Guid(r["matguid"].ToString());
            float qty = float.Parse(r["qty"].ToString());
            float price = float.Parse(r["price"].ToString());
            float disVal = 0;
            if(r["disVal"].ToString() != null)
            {
                disVal = float.Parse(r["disVal"].ToString());
            }
            decimal TaxValue = decimal.Parse(r["TaxValue"].ToString());
            decimal TaxTotal = 0;
            // A NULL or empty TaxTotal becomes 0 instead of going to decimal.Parse, which would
            // throw on an empty string.
            if (r["TaxTotal"] != DBNull.Value && r["TaxTotal"].ToString() != "")
            {
                TaxTotal = decimal.Parse(r["TaxTotal"].ToString());
            }
            string note =  (string)r["note"];
            string unite = (string)r["unite"];
            // The adapter has already filled dtData, so the same command object can be turned into
            // an INSERT for each row while the loop walks the filled table.
            DBConnectSqlite.DBCommand.CommandText = "INSERT INTO tbBillBodyNew VALUES (@guid, @parentguid, @number, @matguid, @qty, @price, @TaxValue, @note ,@disVal,@TaxTotal,@unite)";
            DBConnectSqlite.DBCommand.Parameters.AddWithValue("@guid", guid);
            DBConnectSqlite.DBCommand.Parameters.AddWithValue("@parentguid", parentguid);
            DBConnectSqlite.DBCommand.Parameters.AddWithValue("@number", number);
            DBConnectSqlite.DBCommand.Parameters.AddWithValue("@matguid", matguid);
            DBConnectSqlite.DBCommand.Parameters.AddWithValue("@qty", qty);
            DBConnectSqlite.DBCommand.Parameters.AddWithValue("@price", price);
            DBConnectSqlite.DBCommand.Parameters.AddWithValue("@TaxValue", TaxValue);
            DBConnectSqlite.DBCommand.Parameters.AddWithValue("@note", note);
            DBConnectSqlite.DBCommand.Parameters.AddWithValue("@disVal", disVal);
            DBConnectSqlite.DBCommand.Parameters.AddWithValue("@TaxTotal", TaxTotal);
            DBConnectSqlite.DBCommand.Parameters.AddWithValue("@unite", unite);
            DBConnectSqlite.DBCommand.ExecuteNonQuery();
            DBConnectSqlite.DBCommand.Parameters.Clear();
        }
        // Runs only after every row has been copied; an exception while parsing or inserting any
        // row skips this step, so tbBillBody keeps all its rows.
        DeleteALL();
    }

    /// <summary>
    /// Matches on guid and overwrites every other column with this object's values; if no row has
    /// this guid, nothing changes.
    /// </summary>
    public void Update()
    {
        DBConnectSqlite.DBCommand.CommandText = "UPDATE tbBillBodyNew SET parentguid = @parentguid, number = @number, matguid = @matguid, qty = @qty, price = @price, TaxValue = @TaxValue, note = @note  , disVal = @disVal , TaxTotal = @TaxTotal  , unite = @unite WHERE guid = @guid";
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@parentguid", this.parentguid);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@number", this.number);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@matguid", this.matguid);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@qty", this.qty);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@price", this.price);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@disVal", this.disVal);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@TaxValue", this.TaxValue);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@note", this.note);
        // Parameters bind by name, so the order of these AddWithValue calls does not need to
        // follow the SET list.
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@guid", this.guid);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@TaxTotal", this.TaxTotal);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@unite", this.unite);
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    public void Delete()
    {
        DBConnectSqlite.DBCommand.CommandText = "DELETE FROM tbBillBodyNew WHERE guid = @guid";
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@guid", this.guid);
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    public void DeleteBy(string dbcolumn, object val)
    {
        DBConnectSqlite.DBCommand.CommandText = $"DELETE FROM tbBillBodyNew  WHERE {dbcolumn} = {"@" + dbcolumn}";
        DBConnectSqlite.DBCommand.Parameters.AddWithValue($"@{dbcolumn}", val);
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
     DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    /// <summary>
    /// Empties the source table tbBillBody, not tbBillBodyNew; InsertSession calls it after
    /// copying.
    /// </summary>
    public void DeleteALL()
    {
        DBConnectSqlite.DBCommand.CommandText = "DELETE FROM tbBillBody";
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    /// <summary>
    /// Empties tbBillBodyNew, the table that Update, Delete and all queries use.
    /// </summary>
    public void DeleteALLNew()
    {
        DBConnectSqlite.DBCommand.CommandText = "DELETE FROM tbBillBodyNew";
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    /// <summary>
    /// Loads all of tbBillBodyNew. Each value is turned into text and parsed back, so Guid, float
    /// and decimal columns come back as their .NET types whatever type the provider reports.
    /// </summary>
    public static void Fill()
    {
        lstData = new List<tbBillBody>();
        dtData = new System.Data.DataTable();
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand("SELECT * FROM tbBillBodyNew", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        // number is unboxed with a direct (int) cast, so the provider must return that column as
        // an Int32.
        foreach (System.Data.DataRow r in dtData.Rows)
        {
            tbBillBody obj = new tbBillBody();
            obj.guid = new Guid(r["guid"].ToString());
            obj.parentguid = new Guid(r["parentguid"].ToString());
            obj.number =  (int)r["number"];
            obj.matguid = new Guid(r["matguid"].ToString());
            obj.qty = float.Parse(r["qty"].ToString());
            obj.price = float.Parse(r["price"].ToString());
            obj.disVal = float.Parse(r["disVal"].ToString());
            obj.TaxValue = decimal.Parse(r["TaxValue"].ToString());
            obj.TaxTotal = decimal.Parse(r["TaxTotal"].ToString());
            obj.note =  (string)r["note"];
            obj.unite = (string)r["unite"];
            lstData.Add(obj);
        }
    }
    /// <summary>
    /// Same row mapping as Fill() but limited to rows whose guid equals the argument.
    /// </summary>
    public static void Fill(Guid guid)
    {
        lstData = new List<tbBillBody>();
        dtData = new System.Data.DataTable();
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand("SELECT * FROM tbBillBodyNew WHERE guid = @guid", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@guid", guid);
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        foreach (System.Data.DataRow r in dtData.Rows)
        {
            tbBillBody obj = new tbBillBody();
            obj.guid = new Guid(r["guid"].ToString());
            obj.parentguid = new Guid(r["parentguid"].ToString());
            obj.number =  (int)r["number"];
            obj.matguid = new Guid(r["matguid"].ToString());
            obj.qty = float.Parse(r["qty"].ToString());
            obj.price = float.Parse(r["price"].ToString());
            obj.disVal = float.Parse(r["disVal"].ToString());
            obj.TaxTotal = decimal.Parse(r["TaxTotal"].ToString());
            obj.TaxValue = decimal.Parse(r["TaxValue"].ToString());
            obj.note = (string)r["note"];
            obj.unite = (string)r["unite"];
            lstData.Add(obj);
        }
        // This command is rebuilt on the next call anyway; clearing still keeps it from being
        // reused later with a stale @guid.
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    public static void Fill(string dbcolumn, object val)
    {
        lstData = new List<tbBillBody>();
        dtData = new DataTable();
        DBConnectSqlite.DBCommand = new SQLiteCommand($"SELECT * FROM tbBillBodyNew WHERE {dbcolumn} = @val" , DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        foreach (System.Data.DataRow r in dtData.Rows)
        {
            tbBillBody obj = new tbBillBody();
            obj.guid = new Guid(r["guid"].ToString());
            obj.parentguid = new Guid(r["parentguid"].ToString());
            obj.number = (int)r["number"];
            obj.matguid = new Guid(r["matguid"].ToString());
            obj.qty = float.Parse(r["qty"].ToString());
            obj.price = float.Parse(r["price"].ToString());
            obj.disVal = float.Parse(r["disVal"].ToString());
            obj.TaxTotal = decimal.Parse(r["TaxTotal"].ToString());
            obj.TaxValue = decimal.Parse(r["TaxValue"].ToString());
            obj.note = (string)r["note"];
            obj.unite = (string)r["unite"];
            lstData.Add(obj);
        }
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    /// <summary>
    /// Chosen over the object overload whenever the second argument is typed as string, so a string
    /// value gives a LIKE search, not an exact match.
    /// </summary>
    public static void Fill(string dbcolumn, string keyword)
    {

        // Worked example: the keyword "red box" becomes "red%box" here and "%red%box%" when bound,
        // which matches "red big box" because % stands for any run of characters.
        keyword = keyword.Replace("'", "");
        keyword = keyword.Replace(" ", "%");
        lstData = new List<tbBillBody>();
        dtData = new System.Data.DataTable();
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand($"SELECT * FROM tbBillBodyNew WHERE {dbcolumn} LIKE @keyword", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@keyword", "%" + keyword + "%");
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        foreach (System.Data.DataRow r in dtData.Rows)
        {
            tbBillBody obj = new tbBillBody();
            obj.guid = new Guid(r["guid"].ToString());
            obj.parentguid = new Guid(r["parentguid"].ToString());
            obj.number =  (int)r["number"];
            obj.matguid = new Guid(r["matguid"].ToString());
            obj.qty = float.Parse(r["qty"].ToString());
            obj.disVal = float.Parse(r["disVal"].ToString());
            obj.TaxTotal = decimal.Parse(r["TaxTotal"].ToString());
            obj.price = float.Parse(r["price"].ToString());
            obj.TaxValue = decimal.Parse(r["TaxValue"].ToString());
            obj.note = (string)r["note"];
            obj.unite = (string)r["unite"];
            lstData.Add(obj);
        }
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    /// <summary>
    /// Always returns an object. With no match it keeps default values (Guid.Empty, zeros, null
    /// strings); with several matches the loop overwrites the fields each time, so the last row
    /// read wins.
    /// </summary>
    public static tbBillBody FindBy(string dbcolumn, object val)
    {
        tbBillBody obj = new tbBillBody();
        DBConnectSqlite.DBCommand = new SQLiteCommand($"SELECT * FROM tbBillBodyNew WHERE {dbcolumn} = {"@" + dbcolumn}", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue($"@{dbcolumn}", val);
        DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();
        while (DBConnectSqlite.DBReader.Read())
        {
            obj.guid = new Guid(DBConnectSqlite.DBReader["guid"].ToString());
            obj.parentguid = new Guid(DBConnectSqlite.DBReader["parentguid"].ToString());
            obj.number = (int)DBConnectSqlite.DBReader["number"];
            obj.matguid = new Guid(DBConnectSqlite.DBReader["matguid"].ToString());
            obj.qty = float.Parse(DBConnectSqlite.DBReader["qty"].ToString());
            obj.price = float.Parse(DBConnectSqlite.DBReader["price"].ToString());
            obj.disVal = float.Parse(DBConnectSqlite.DBReader["disVal"].ToString());
            obj.TaxValue = decimal.Parse(DBConnectSqlite.DBReader["TaxValue"].ToString());
            obj.TaxTotal = decimal.Parse(DBConnectSqlite.DBReader["TaxTotal"].ToString());
            obj.note = (string)DBConnectSqlite.DBReader["note"];
            obj.unite = (string)DBConnectSqlite.DBReader["unite"];
        }
        // The reader is closed before the next command runs on the shared connection.
        DBConnectSqlite.DBReader.Close();
        DBConnectSqlite.DBCommand.Parameters.Clear();
        return obj;
    }
    /// <summary>
    /// Returns true when one or more rows have the given value in dbcolumn; it uses the same
    /// column-named parameter as DeleteBy.
    /// </summary>
    public static bool IsExist(string dbcolumn, object val)
    {
        bool flag = false;
        DBConnectSqlite.DBCommand = new SQLiteCommand($"SELECT count(*) FROM tbBillBodyNew WHERE {dbcolumn} = {"@" + dbcolumn}", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue($"@{dbcolumn}", val);
        // COUNT(*) always returns a single number, so the ToString and int.Parse round trip does
        // not meet a NULL here.
        int i = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        flag = i>0?true:false;
        DBConnectSqlite.DBCommand.Parameters.Clear();
        return flag;
    }
    /// <summary>
    /// Returns the distinct values of one column in the order SQLite reads them; each value is cast
    /// to string, so this fits text columns.
    /// </summary>
    public static List<string> GetUniqueList(string dbcolumn)
    {
        List<string> list = new List<string>();
        DBConnectSqlite.DBCommand = new SQLiteCommand($"SELECT DISTINCT {dbcolumn} FROM tbBillBodyNew", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();
        while (DBConnectSqlite.DBReader.Read())
        {
            list.Add((string)DBConnectSqlite.DBReader[dbcolumn.ToString()]);
        }
        DBConnectSqlite.DBReader.Close();
        return list;
    }
    /// <summary>
    /// Returns 0 for an empty table, otherwise the largest value in dbcolumn. For example, rows
    /// numbered 1, 2 and 5 give 5.
    /// </summary>
    public static int GetMaxNumber(string dbcolumn)
    {
        DBConnectSqlite.DBCommand = new SQLiteCommand($"SELECT COUNT(*) FROM tbBillBodyNew", DBConnectSqlite.DBConnection);
        int Blid = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        // MAX over zero rows yields NULL, which would reach int.Parse as an empty string and
        // throw; checking the row count first avoids that and returns the count, 0.
        if (Blid >= 1)
        {
            DBConnectSqlite.DBCommand = new SQLiteCommand($"SELECT MAX({dbcolumn}) FROM tbBillBodyNew", DBConnectSqlite.DBConnection);
            Blid = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
            DBConnectSqlite.DBCommand.Parameters.Clear();
            return Blid;
        }
        else
            return Blid;
    }
    public static int GetCount(string dbcolumn, object val)
    {
        DBConnectSqlite.DBCommand = new SQLiteCommand($"SELECT COUNT(*) FROM tbBillBodyNew WHERE {dbcolumn} = @val", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
        int i= int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        DBConnectSqlite.DBCommand.Parameters.Clear();
        return i;
    }
    /// <summary>
    /// Counts every row of tbBillBodyNew with no filter.
    /// </summary>
    public static int GetCount()
    {
        DBConnectSqlite.DBCommand = new SQLiteCommand($"SELECT COUNT(*) FROM tbBillBodyNew" , DBConnectSqlite.DBConnection);
        int i = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        return i;
    }
}
