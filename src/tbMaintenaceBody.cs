/*
 * Maps rows of the SQLite table tbMaintenaceBody to instances of this class and back, through the
 * command, adapter and reader held as static members of DBConnectSqlite. Instance methods write
 * the current object's values with insert, update and delete statements. Static methods query the
 * table and either rebuild the static lstData and dtData caches or return a single object, a
 * count, a flag or a list. Every method overwrites the shared command's text or replaces the
 * command, so calls must run one after another. Methods that add parameters clear them after
 * executing, so the next statement starts with none.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.SQLite;
using System.Xml;
using System.Runtime.InteropServices;
using ComponentFactory.Krypton.Toolkit;
using FastReport;

/// <summary>
/// Each instance holds one row, and its seven properties follow the column order that Insert binds
/// positionally.
/// </summary>
public class tbMaintenaceBody
{
    /// <summary>
    /// Every Fill overload replaces this list with a new one, so a reference taken before a later
    /// Fill keeps the older rows.
    /// </summary>
    public static List<tbMaintenaceBody> lstData;
    /// <summary>
    /// Holds the raw rows of the last Fill, in the same order as lstData, since lstData is built by
    /// walking these rows.
    /// </summary>
    public static System.Data.DataTable dtData;

    [DataGUI(GUIName = "guid", Formatting = "", Visibility = true, Width = 100, ControlName = "")]
    public System.Guid guid { get;  set; }

    [DataGUI(GUIName = "parentguid", Formatting = "", Visibility = true, Width = 100, ControlName = "")]
    public System.Guid parentguid { get;  set; }

    /// <summary>
    /// The Formatting values are .NET standard numeric format strings: N0 shows 1234 as 1,234 with
    /// no decimals, and N2, used for qty and price, shows two decimals.
    /// </summary>
    [DataGUI(GUIName = "number", Formatting = "N0", Visibility = true, Width = 100, ControlName = "Txtnumber")]
    public int number { get;  set; }

    [DataGUI(GUIName = "matguid", Formatting = "", Visibility = true, Width = 100, ControlName = "")]
    public System.Guid matguid { get;  set; }

    [DataGUI(GUIName = "qty", Formatting = "N2", Visibility = true, Width = 100, ControlName = "Txtqty")]
    public float qty { get;  set; }

    [DataGUI(GUIName = "price", Formatting = "N2", Visibility = true, Width = 100, ControlName = "Txtprice")]
    public float price { get;  set; }

    [DataGUI(GUIName = "note", Formatting = "", Visibility = true, Width = 100, ControlName = "Txtnote")]
    public string note { get;  set; }

    /// <summary>
    /// <para>INSERT INTO (...) VALUES (...)</para>
    /// </summary>
    public void Insert()
    {
        // Only the text of the existing shared command changes, so DBConnectSqlite.DBCommand must
        // already exist on an open connection, as any static query below leaves it. VALUES has no
        // column list, so the table's columns must be in exactly this order.
        DBConnectSqlite.DBCommand.CommandText = "INSERT INTO tbMaintenaceBody VALUES (@guid, @parentguid, @number, @matguid, @qty, @price, @note)";
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@guid", guid);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@parentguid", parentguid);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@number", number);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@matguid", matguid);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@qty", qty);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@price", price);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@note", note);
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        // Clearing keeps these seven parameters out of the next statement on the shared command;
        // if ExecuteNonQuery throws, this line is not reached and they stay attached.
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    /// <summary>
    /// <para>UPDATE ... SET ... WHERE ({ this.guid })</para>
    /// </summary>
    public void Update()
    {
        // Every column except guid is overwritten from this object; a guid that matches no row
        // changes nothing and raises no error, because the affected-row count is ignored.
        DBConnectSqlite.DBCommand.CommandText = "UPDATE tbMaintenaceBody SET parentguid = @parentguid, number = @number, matguid = @matguid, qty = @qty, price = @price, note = @note WHERE guid = @guid";
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@parentguid", parentguid);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@number", number);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@matguid", matguid);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@qty", qty);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@price", price);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@note", note);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@guid", guid);
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    /// <summary>
    /// <para>DELETE FROM (...) WHERE guid = { this.guid }</para>
    /// </summary>
    public void Delete()
    {
        // Removes every row whose guid equals this object's guid; the other properties play no
        // part.
        DBConnectSqlite.DBCommand.CommandText = "DELETE FROM tbMaintenaceBody WHERE guid = @guid";
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@guid", guid);
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }


    /// <summary>
    /// <para>DELETE FROM (...) WHERE { dbcolumn } = { val }</para>
    /// </summary>
    public void DeleteBy(string dbcolumn, object val)
    {
        // The column name is written into both the SQL text and the parameter name, so it must be
        // a plain identifier. For example, DeleteBy("parentguid", id) runs "DELETE FROM
        // tbMaintenaceBody  WHERE parentguid = @parentguid" and removes all body rows under that
        // parent.
        DBConnectSqlite.DBCommand.CommandText = string.Format("DELETE FROM tbMaintenaceBody  WHERE {0} = {1}", dbcolumn, "@" + dbcolumn);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    /// <summary>
    /// <para>DELETE FROM (...)</para>
    /// </summary>
    public void DeleteALL()
    {
        // There is no WHERE clause, so every row goes; the Clear below has nothing to remove
        // because no parameter was added.
        DBConnectSqlite.DBCommand.CommandText = "DELETE FROM tbMaintenaceBody";
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    //     ████████████████████████████████████████████████████████████
    //     █           Fill DataTable With Parameters                 █
    //     ████████████████████████████████████████████████████████████
    /// <summary>
    /// <para>Fill List From Database</para>
    /// </summary>
    public static void Fill()
    {
        // Both caches are replaced before the query runs, so if the query fails they are left
        // empty rather than holding the previous rows.
        lstData = new List<tbMaintenaceBody>();
        dtData = new System.Data.DataTable();

        // A new command object replaces the shared one, and the instance write methods later reuse
        // it through its CommandText.
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM tbMaintenaceBody", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBAdapter = new System.Data.SQLite.SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);

        foreach (DataRow row in dtData.Rows)
        {
            tbMaintenaceBody row2 = new tbMaintenaceBody();
            // The Guid is rebuilt from the value's string form, which works whether the provider
            // returns a Guid object or text, as long as the text is a valid Guid.
            row2.guid = new System.Guid(row["guid"].ToString());
            row2.parentguid = new System.Guid(row["parentguid"].ToString());
            // This unboxing cast works only when the DataTable column holds Int32 values; any
            // other boxed type throws InvalidCastException.
            row2.number = (int)row["number"];
            row2.matguid = new System.Guid(row["matguid"].ToString());
            // qty and price are converted through their string form with float.Parse, which reads
            // the text using the current culture's decimal separator.
            row2.qty = float.Parse(row["qty"].ToString());
            row2.price = float.Parse(row["price"].ToString());
            // A NULL note (DBNull) is read as null.
            row2.note = row["note"] as string;
            lstData.Add(row2);
        }

    }


    //     ████████████████████████████████████████████████████████████
    //     █           Fill DataTable With Parameters                 █
    //     ████████████████████████████████████████████████████████████
    /// <summary>
    /// <para>Fill List From Database Where guid = guid</para>
    /// </summary>
    public static void Fill(System.Guid guid)
    {
        lstData = new List<tbMaintenaceBody>();
        dtData = new System.Data.DataTable();
        // Same result as a column filter on guid, with the parameter bound under the name @guid.
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM tbMaintenaceBody WHERE guid = @guid", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@guid", guid);
        DBConnectSqlite.DBAdapter = new System.Data.SQLite.SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);

        foreach (DataRow row in dtData.Rows)
        {
            tbMaintenaceBody row2 = new tbMaintenaceBody();
            row2.guid = new System.Guid(row["guid"].ToString());
            row2.parentguid = new System.Guid(row["parentguid"].ToString());
            row2.number = (int)row["number"];
            row2.matguid = new System.Guid(row["matguid"].ToString());
            row2.qty = float.Parse(row["qty"].ToString());
            row2.price = float.Parse(row["price"].ToString());
            row2.note = row["note"] as string;
            lstData.Add(row2);
        }
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    /// <summary>
    /// A call whose value is a string at compile time binds to the LIKE overload below rather than
    /// this one, so an exact match on a string value needs the argument cast to object.
    /// </summary>
    public static void Fill(string dbcolumn, object val)
    {
        lstData = new List<tbMaintenaceBody>();
        dtData = new System.Data.DataTable();
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM tbMaintenaceBody WHERE {0} = @val", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
        DBConnectSqlite.DBAdapter = new System.Data.SQLite.SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);

        foreach (DataRow row in dtData.Rows)
        {
            tbMaintenaceBody row2 = new tbMaintenaceBody();
            row2.guid = new System.Guid(row["guid"].ToString());
            row2.parentguid = new System.Guid(row["parentguid"].ToString());
            row2.number = (int)row["number"];
            row2.matguid = new System.Guid(row["matguid"].ToString());
            row2.qty = float.Parse(row["qty"].ToString());
            row2.price = float.Parse(row["price"].ToString());
            row2.note = row["note"] as string;
            lstData.Add(row2);
        }
        DBConnectSqlite.DBCommand.Parameters.Clear();


    }

    public static void Fill(string dbcolumn, string keyword)
    {
        // Apostrophes are dropped and spaces become wildcards. For example, "oil filter" becomes
        // "oil%filter", and with the wrapping below the pattern is "%oil%filter%", which also
        // matches "oil and air filter". An input of "O'Ring" searches for "ORing".
        keyword = keyword.Replace("'", "");
        keyword = keyword.Replace(" ", "%");
        lstData = new List<tbMaintenaceBody>();
        dtData = new System.Data.DataTable();
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM tbMaintenaceBody WHERE {0} LIKE @keyword", dbcolumn), DBConnectSqlite.DBConnection);
        // The surrounding percent signs make this a contains match; an empty keyword becomes "%%"
        // and matches every non-NULL value in the column.
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@keyword", "%" + keyword + "%");
        DBConnectSqlite.DBAdapter = new System.Data.SQLite.SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);

        foreach (DataRow row in dtData.Rows)
        {
            tbMaintenaceBody row2 = new tbMaintenaceBody();
            row2.guid = new System.Guid(row["guid"].ToString());
            row2.parentguid = new System.Guid(row["parentguid"].ToString());
            row2.number = (int)row["number"];
            row2.matguid = new System.Guid(row["matguid"].ToString());
            row2.qty = float.Parse(row["qty"].ToString());
            row2.price = float.Parse(row["price"].ToString());
            row2.note = row["note"] as string;
            lstData.Add(row2);
        }
        DBConnectSqlite.DBCommand.Parameters.Clear();

    }

    //     ████████████████████████████████████████████████████████████
    //     █             Select By - Where Conditions                 █
    //     ████████████████████████████████████████████████████████████
    public static tbMaintenaceBody FindBy(string dbcolumn, object val)
    {
        // If no row matches, the caller gets this object with its defaults: Guid.Empty guids, zero
        // number, qty and price, and a null note. So the result is never null, and callers must
        // check it some other way, for example with IsExist.
        tbMaintenaceBody row2 = new tbMaintenaceBody();
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM tbMaintenaceBody WHERE {0} = {1}", dbcolumn, "@" + dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
        DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();
        // Each matching row overwrites the same object, so with several matches the values of the
        // last row read are returned.
        while (DBConnectSqlite.DBReader.Read())
        {
            row2.guid = new System.Guid(DBConnectSqlite.DBReader[("guid").ToString()].ToString());
            row2.parentguid = new System.Guid(DBConnectSqlite.DBReader[("parentguid").ToString()].ToString());
            row2.number = (int)DBConnectSqlite.DBReader[("number").ToString()];
            row2.matguid = new System.Guid(DBConnectSqlite.DBReader[("matguid").ToString()].ToString());
            row2.qty = float.Parse(DBConnectSqlite.DBReader[("qty").ToString()].ToString());
            row2.price = float.Parse(DBConnectSqlite.DBReader[("price").ToString()].ToString());
            // Unlike the Fill overloads, this direct cast throws InvalidCastException when note is
            // NULL.
            row2.note = (string)DBConnectSqlite.DBReader[("note").ToString()];
        }
        // If any read above throws, this line is skipped and the reader stays open in
        // DBConnectSqlite.DBReader.
        DBConnectSqlite.DBReader.Close();
        DBConnectSqlite.DBCommand.Parameters.Clear();
        return row2;
    }

    /// <summary>
    /// <para>Return (true) If Found Or (false) If Not</para>
    /// </summary>
    public static bool IsExist(string dbcolumn, object val)
    {
        bool Row = false;
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT count(*) FROM tbMaintenaceBody WHERE {0} = {1}", dbcolumn, "@" + dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
        // COUNT(*) always returns one value, so ExecuteScalar is never null here; any count from 1
        // upward gives true.
        int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        Row = (count > 0) ? true : false;
        DBConnectSqlite.DBCommand.Parameters.Clear();
        return Row;
    }

    //     ████████████████████████████████████████████████████████████
    //     █                 Distinct Select By .......               █
    //     ████████████████████████████████████████████████████████████
    /// <summary>
    /// <para>Return List Of The Distinct string Values Of A Column</para>
    /// </summary>
    public static List<string> GetUniqueList(string dbcolumn)
    {
        List<string> autolist = new List<string>();
        // The values come back in whatever order SQLite returns them, with no sorting applied.
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT DISTINCT {0} FROM tbMaintenaceBody", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();
        while (DBConnectSqlite.DBReader.Read())
        {
            // The cast needs text values: a NULL among the distinct values, or a column of another
            // type, throws InvalidCastException.
            autolist.Add((string)DBConnectSqlite.DBReader[dbcolumn.ToString()]);
        }
        DBConnectSqlite.DBReader.Close();
        return autolist;
    }

    /// <summary>
    /// <para>Return int Max(Number)</para>
    /// <para>Returns (0) If The Table Is Empty</para>
    /// </summary>
    public static int GetMaxNumber(string dbcolumn)
    {
        // first select count all
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT COUNT(*) FROM tbMaintenaceBody", DBConnectSqlite.DBConnection);
        int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        // On an empty table MAX returns NULL, whose string form cannot be parsed as an int, so the
        // row count is checked first and its value, 0, is returned.
        if (count < 1)
        {
            return count;
        }
        else
        {
            // select max
            DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT MAX({0}) FROM tbMaintenaceBody", dbcolumn), DBConnectSqlite.DBConnection);
            // For rows numbered 3, 7 and 5, MAX gives 7, so a caller adding one gets 8 as the next
            // number.
            int maxnumber = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
            DBConnectSqlite.DBCommand.Parameters.Clear();
            return maxnumber;
        }
    }

    //     ████████████████████████████████████████████████████████████
    //     █               Return | Void | [Count] {int}              █
    //     ████████████████████████████████████████████████████████████
    /// <summary>
    /// <para>Return int [Count] Where { dbcolumn } = { val }</para>
    /// </summary>
    public static int GetCount(string dbcolumn, object val)
    {
        // Unlike FindBy and IsExist, the parameter here is always named @val, whatever column is
        // filtered.
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT COUNT(*) FROM tbMaintenaceBody WHERE {0} = @val", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
        int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        DBConnectSqlite.DBCommand.Parameters.Clear();
        return count;
    }
    /// <summary>
    /// <para>Return int [Count]</para>
    /// </summary>
    public static int GetCount()
    {
        // Counts every row with no filter; no parameters are added, so none need clearing.
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT COUNT(*) FROM tbMaintenaceBody", DBConnectSqlite.DBConnection);
        int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        return count;
    }
}
