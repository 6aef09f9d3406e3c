/*
 * Maps rows of tbPay, the vouchers saved with a bill, to tbPay objects, and runs the insert,
 * delete, load and max-number queries against them. Every query goes through the one shared
 * DBConnectSqlite.DBCommand: Insert and DeleteBy reuse it, while Fill and GetMaxNumber replace it
 * with a new command on DBConnectSqlite.DBConnection. Each method clears the parameters after it
 * runs, so the next user of the shared command starts with none. Fill leaves its results in the
 * static lstData and dtData, which each call replaces.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

/// <summary>
/// Maps one row of the tbPay table, the payment vouchers written beside each bill.
/// </summary>
public class tbPay
{
    /// <summary>
    /// Static and shared by all callers: each Fill replaces both the list and the table, so
    /// anything kept from an earlier Fill is not updated.
    /// </summary>
    public static List<tbPay> lstData;
    public static DataTable dtData;

    public Guid GUID { get; set; }
    public int number { get; set; }
    public DateTime paydate { get; set; }
    public long paydated { get; set; }
    public Guid accountguid { get; set; }
    public double amount { get; set; }
    public string notes { get; set; }
    public types.pay paytype { get; set; }
    public Guid ParentGUID { get; set; }
    public Guid userguid { get; set; }

    public void Insert()
    {
        DBConnectSqlite.DBCommand.CommandText = "INSERT INTO tbPay (GUID, number, paydate, paydated, accountguid, amount, notes, paytype, ParentGUID, userguid) VALUES (@GUID, @number, @paydate, @paydated, @accountguid, @amount, @notes, @paytype, @ParentGUID, @userguid)";
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@GUID", GUID);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@number", number);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@paydate", paydate);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@paydated", paydated);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@accountguid", accountguid);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@amount", amount);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@notes", notes ?? string.Empty);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@paytype", (int)paytype);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@ParentGUID", ParentGUID);
        // A voucher carries the logged-in user, as its bill does.
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@userguid", FrmMain.currentuser.guid);
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        // The parameters are cleared only after a successful execute, so the shared command is
        // left empty for the next query.
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    public void DeleteBy(string dbcolumn, object val)
    {
        // The column name goes into the SQL text and also names the parameter, so it must be a
        // plain column name such as ParentGUID. Every row matching the value is deleted.
        DBConnectSqlite.DBCommand.CommandText = string.Format("DELETE FROM tbPay  WHERE {0} = {1}", dbcolumn, "@" + dbcolumn);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    public static void Fill(string dbcolumn, object val)
    {
        lstData = new List<tbPay>();
        dtData = new DataTable();

        // Only the value is bound; the column name is placed in the SQL text.
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM tbPay WHERE {0} = @val", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);

        // Each row's GUID columns are read back through ToString and new Guid, so they must hold
        // text that Guid can parse.
        foreach (DataRow dr in dtData.Rows)
        {
            tbPay lst = new tbPay();
            lst.GUID = new Guid(dr["GUID"].ToString());
            lst.number = (int)dr["number"];
            lst.paydate = (DateTime)dr["paydate"];
            lst.paydated = long.Parse(dr["paydated"].ToString());
            lst.accountguid = new Guid(dr["accountguid"].ToString());
            lst.amount = double.Parse(dr["amount"].ToString());
            lst.notes = (string)dr["notes"];
            lst.paytype = (types.pay)dr["paytype"];
            lst.ParentGUID = new Guid(dr["ParentGUID"].ToString());
            lst.userguid = new Guid(dr["userguid"].ToString());
            lstData.Add(lst);
        }

        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    /// <summary>
    /// Numbering is per payment type; with no rows of that type the result is 0.
    /// </summary>
    public static int GetMaxNumber(string dbcolumn, types.pay paytype)
    {
        // The column is formatted into MAX(); the filter is always the pay type. Worked example:
        // with receipts numbered 1 and 2 this returns 2 for receipts, while payouts are still
        // counted on their own.
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT IFNULL(MAX({0}), 0) FROM tbPay WHERE paytype = @paytype", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@paytype", (int)paytype);
        // ExecuteScalar yields an integer, or 0 through IFNULL, so the result can be parsed from
        // its text.
        int result = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        DBConnectSqlite.DBCommand.Parameters.Clear();
        return result;
    }
}
